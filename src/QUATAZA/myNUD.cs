using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// The NumericUpDown of the main window; it adds nothing to the standard control.
	/// </summary>
	public class myNUD : NumericUpDown
	{
	}
}
