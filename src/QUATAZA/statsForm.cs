using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// Shows the state values one unit returned to the query state request (0x44), raw as the
	/// unit sent them, in read-only fields. OK, Enter and Esc close it.
	/// </summary>
	public class statsForm : Form
	{
		public statsForm(cQueryStateResponse response, string esn)
		{
			Text = "GALLAZO Diagnostic Information - ESN " + esn;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			addRow("ESN", esn);
			addRow("Mode", response.Mode);
			addRow("Expected Wake Time", response.ExpectedWakeTime);
			addRow("Input 1 Accum Residual", response.Contact1AccumResidual);
			addRow("Input 2 Accum Residual", response.Contact2AccumResidual);
			addRow("Mean Search", response.MeanSearch);
			addRow("GPS Fail Counter", response.GPSFailCntr);
			addRow("Number of Transmissions", response.NumberOfTransmissions);
			addRow("Input 1 Accum", response.Contact1Accum);
			addRow("Input 2 Accum", response.Contact2Accum);
			addRow("Vibration Accum", response.VibAccum);
			addRow("Input 1 Count", response.Contact1Count);
			addRow("Input 2 Count", response.Contact2Count);
			addRow("Contact Status", response.ContactStatus);

			okButton = new Button();
			okButton.Name = "okButton";
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(215, rowTop + 8);
			Controls.Add(okButton);
			AcceptButton = okButton;
			CancelButton = okButton;
			ClientSize = new Size(305, okButton.Bottom + 12);
		}

		/// <summary>
		/// One row: the value's name, and the value in a read-only box named after it.
		/// </summary>
		private void addRow(string name, object value)
		{
			Label label = new Label();
			label.Text = name;
			label.AutoSize = true;
			label.Location = new Point(12, rowTop + 3);
			TextBox box = new TextBox();
			box.Name = name;
			box.Text = Convert.ToString(value);
			box.ReadOnly = true;
			box.Location = new Point(170, rowTop);
			box.Width = 120;
			Controls.Add(label);
			Controls.Add(box);
			rowTop += 26;
		}

		private int rowTop = 12;

		private Button okButton;
	}
}
