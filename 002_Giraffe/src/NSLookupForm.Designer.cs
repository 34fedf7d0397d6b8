namespace Giraffe
{
	public partial class NSLookupForm
	{
		private void InitializeComponent()
		{
		}
	}
}
