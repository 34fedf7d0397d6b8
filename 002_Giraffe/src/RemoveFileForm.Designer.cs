namespace Giraffe
{
	public partial class RemoveFileForm
	{
		private void InitializeComponent()
		{
		}
	}
}
