namespace Giraffe
{
	public partial class NodeManager
	{
		private void InitializeComponent()
		{
		}
	}
}
