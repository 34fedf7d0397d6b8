namespace Giraffe
{
	public partial class RemoveNodeForm
	{
		private void InitializeComponent()
		{
		}
	}
}
