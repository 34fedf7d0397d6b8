namespace Giraffe
{
	public partial class ProcManager
	{
		private void InitializeComponent()
		{
		}
	}
}
