using System.Windows.Forms;

namespace QUATAZA
{
	// Placeholder: the members the main window uses; the dialog itself comes with its issue.
	public class vibrationSettingsForm : Form
	{
		public string vibrationSensorMotion;
		public decimal stateOfLackingVibrationMotion;
		public decimal stateOfVibrationMotion;
		public vibrationSettingsForm(string sensorMotion, decimal lackingVibMotion, decimal vibMotion)
		{
		}
	}
}
