using System.Windows.Forms;

namespace QUATAZA
{
	// Placeholder: the members the main window uses; the dialog itself comes with its issue.
	public class vibSensorTestingForm : Form
	{
		public vibSensorTestingForm(ListViewItem[] esnList, geminiConfigToolForm main)
		{
		}
	}
}
