namespace QUATAZA
{
	// TEMPORARY: removed when the designer's InitializeComponent lands.
	public partial class geminiConfigToolForm
	{
		private void InitializeComponent()
		{
		}
	}
}
