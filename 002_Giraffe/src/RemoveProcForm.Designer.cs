namespace Giraffe
{
	public partial class RemoveProcForm
	{
		private void InitializeComponent()
		{
		}
	}
}
