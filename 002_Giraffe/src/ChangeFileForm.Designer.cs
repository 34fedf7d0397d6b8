namespace Giraffe
{
	public partial class ChangeFileForm
	{
		private void InitializeComponent()
		{
		}
	}
}
