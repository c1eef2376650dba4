using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// GallaZo B vibration-sensor settings. The three public fields hold the values passed in
	/// until OK copies the edited ones into them; the caller reads them unless the result is Cancel.
	/// </summary>
	public class vibrationSettingsForm : Form
	{
		public string vibrationSensorMotion;
		public decimal stateOfLackingVibrationMotion;
		public decimal stateOfVibrationMotion;

		// Sensitivity goes into bits 2-6 of the motion flags (1-31); the counts are sent as bytes
		// and 0 is refused by parameterChecking (1-255).
		private NumericUpDown sensitivityNUD;
		private NumericUpDown vibMotionNUD;
		private NumericUpDown lackingVibMotionNUD;

		public vibrationSettingsForm(string sensorMotion, decimal lackingVibMotion, decimal vibMotion)
		{
			vibrationSensorMotion = sensorMotion;
			stateOfLackingVibrationMotion = lackingVibMotion;
			stateOfVibrationMotion = vibMotion;

			sensitivityNUD = addRow(this, "Vibration sensor sensitivity (1-31):", 15, 1, 31, Convert.ToDecimal(sensorMotion));
			vibMotionNUD = addRow(this, "State of vibration motion (1-255):", 45, 1, 255, vibMotion);
			lackingVibMotionNUD = addRow(this, "State of lacking vibration motion (1-255):", 75, 1, 255, lackingVibMotion);

			Button okButton = addButtons(this, 190, 115);
			okButton.Click += new EventHandler(okButton_Click);

			Text = "Vibration Sensor Settings";
			ClientSize = new Size(360, 150);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			vibrationSensorMotion = Convert.ToString((int)sensitivityNUD.Value);
			stateOfVibrationMotion = vibMotionNUD.Value;
			stateOfLackingVibrationMotion = lackingVibMotionNUD.Value;
		}

		/// <summary>
		/// Adds a label and a whole-number NumericUpDown on one line of the container; a value
		/// outside the range is brought to the nearest end.
		/// </summary>
		internal static NumericUpDown addRow(Control container, string text, int y, decimal minimum, decimal maximum, decimal value)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(12, y + 2);
			label.Text = text;
			container.Controls.Add(label);

			NumericUpDown nud = new NumericUpDown();
			nud.Location = new Point(260, y);
			nud.Size = new Size(70, 20);
			nud.Minimum = minimum;
			nud.Maximum = maximum;
			nud.Value = Math.Min(maximum, Math.Max(minimum, value));
			container.Controls.Add(nud);
			return nud;
		}

		/// <summary>
		/// Adds OK and Cancel at the given height, makes them the Enter and Esc buttons and returns OK.
		/// </summary>
		internal static Button addButtons(Form form, int x, int y)
		{
			Button okButton = new Button();
			okButton.DialogResult = DialogResult.OK;
			okButton.Name = "okButton";
			okButton.Text = "&OK";
			okButton.Location = new Point(x, y);
			form.Controls.Add(okButton);

			Button cancelButton = new Button();
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Name = "cancelButton";
			cancelButton.Text = "&Cancel";
			cancelButton.Location = new Point(okButton.Left + 85, y);
			form.Controls.Add(cancelButton);

			form.AcceptButton = okButton;
			form.CancelButton = cancelButton;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
			return okButton;
		}
	}
}
