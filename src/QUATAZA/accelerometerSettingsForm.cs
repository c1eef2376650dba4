using System.Windows.Forms;

namespace QUATAZA
{
	// Placeholder: the members the main window uses; the dialog itself comes with its issue.
	public class accelerometerSettingsForm : Form
	{
		public string vibrationSensorMotion;
		public string gallaZoCSensorMotion;
		public decimal oneAxisSetting;
		public decimal twoAxesSetting;
		public decimal stateOfLackingVibrationMotion;
		public decimal stateOfVibrationMotion;
		public accelerometerSettingsForm(bool anyQuataZa, bool anyGallaZoC, string vibSensorMotion, string gallaZoCMotion, decimal oneAxisInt, decimal oneAxisDec, decimal twoAxesInt, decimal twoAxesDec, decimal lackingVibMotion, decimal vibMotion)
		{
		}
	}
}
