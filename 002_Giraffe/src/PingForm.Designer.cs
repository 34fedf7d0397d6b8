namespace Giraffe
{
	public partial class PingForm
	{
		private void InitializeComponent()
		{
		}
	}
}
