using System.Windows.Forms;

namespace QUATAZA
{
	// Placeholder: the members the main window uses; the dialog itself comes with its issue.
	public class Test2Form : Form
	{
		public Test2Form(ListViewItem[] esnList)
		{
		}
	}
}
