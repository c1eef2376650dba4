using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// Motion-detection settings for the units listed: the GallaZo B vibration-sensor section is
	/// enabled when any QuataZa is listed, the GallaZo C / Solar accelerometer section when any
	/// GallaZo C is; with neither listed both are. The public members hold the values passed in
	/// until OK copies the edited ones into them.
	/// </summary>
	public class accelerometerSettingsForm : Form
	{
		public string vibrationSensorMotion;
		public string gallaZoCSensorMotion;
		public decimal oneAxisSetting;
		public decimal twoAxesSetting;
		public decimal stateOfLackingVibrationMotion;
		public decimal stateOfVibrationMotion;

		private NumericUpDown vibSensorMotionNUD;
		private NumericUpDown gallaZoCMotionNUD;
		private NumericUpDown oneAxisNUD;
		private NumericUpDown twoAxesNUD;
		private NumericUpDown vibMotionNUD;
		private NumericUpDown lackingVibMotionNUD;

		public accelerometerSettingsForm(bool anyQuataZa, bool anyGallaZoC, string vibSensorMotion, string gallaZoCMotion, decimal oneAxisInt, decimal oneAxisDec, decimal twoAxesInt, decimal twoAxesDec, decimal lackingVibMotion, decimal vibMotion)
		{
			vibrationSensorMotion = vibSensorMotion;
			gallaZoCSensorMotion = gallaZoCMotion;
			// The caller keeps each threshold as its whole part and its tenths.
			oneAxisSetting = oneAxisInt + oneAxisDec / 10;
			twoAxesSetting = twoAxesInt + twoAxesDec / 10;
			stateOfLackingVibrationMotion = lackingVibMotion;
			stateOfVibrationMotion = vibMotion;

			GroupBox quataZaGroupBox = addGroupBox("GallaZo B Vibration Sensor", 10, 50, anyQuataZa || !anyGallaZoC);
			vibSensorMotionNUD = vibrationSettingsForm.addRow(quataZaGroupBox, "Vibration sensor sensitivity (1-31):", 20, 1, 31, Convert.ToDecimal(vibSensorMotion));

			GroupBox gallaZoCGroupBox = addGroupBox("GallaZo C / Solar Accelerometer", 65, 110, anyGallaZoC || !anyQuataZa);
			gallaZoCMotionNUD = vibrationSettingsForm.addRow(gallaZoCGroupBox, "Motion sensitivity (1-31):", 20, 1, 31, Convert.ToDecimal(gallaZoCMotion));
			// 0.1 to 0.9 would make an invalid accelerometer block and 256 overflows its byte.
			oneAxisNUD = vibrationSettingsForm.addRow(gallaZoCGroupBox, "One-axis threshold (1.0-255.9):", 50, 1, 255.9m, oneAxisSetting);
			twoAxesNUD = vibrationSettingsForm.addRow(gallaZoCGroupBox, "Two-axes threshold (1.0-255.9):", 80, 1, 255.9m, twoAxesSetting);
			oneAxisNUD.DecimalPlaces = 1;
			oneAxisNUD.Increment = 0.1m;
			twoAxesNUD.DecimalPlaces = 1;
			twoAxesNUD.Increment = 0.1m;

			// Attack and decay go to both families.
			GroupBox stateGroupBox = addGroupBox("Motion State", 180, 80, true);
			vibMotionNUD = vibrationSettingsForm.addRow(stateGroupBox, "State of vibration motion (1-255):", 20, 1, 255, vibMotion);
			lackingVibMotionNUD = vibrationSettingsForm.addRow(stateGroupBox, "State of lacking vibration motion (1-255):", 50, 1, 255, lackingVibMotion);

			Button okButton = vibrationSettingsForm.addButtons(this, 190, 270);
			okButton.Click += new EventHandler(okButton_Click);

			Text = "Motion Detection Settings";
			ClientSize = new Size(360, 305);
		}

		private GroupBox addGroupBox(string text, int y, int height, bool enabled)
		{
			GroupBox groupBox = new GroupBox();
			groupBox.Text = text;
			groupBox.Location = new Point(5, y);
			groupBox.Size = new Size(345, height);
			groupBox.Enabled = enabled;
			Controls.Add(groupBox);
			return groupBox;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			vibrationSensorMotion = Convert.ToString((int)vibSensorMotionNUD.Value);
			gallaZoCSensorMotion = Convert.ToString((int)gallaZoCMotionNUD.Value);
			oneAxisSetting = oneAxisNUD.Value;
			twoAxesSetting = twoAxesNUD.Value;
			stateOfVibrationMotion = vibMotionNUD.Value;
			stateOfLackingVibrationMotion = lackingVibMotionNUD.Value;
		}
	}
}
