namespace Giraffe
{
	public partial class ChangeDirForm
	{
		private void InitializeComponent()
		{
		}
	}
}
