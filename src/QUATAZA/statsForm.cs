using System;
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
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			TableLayoutPanel table = new TableLayoutPanel();
			table.ColumnCount = 2;
			table.AutoSize = true;
			table.Padding = new Padding(10);
			addRow(table, "ESN", esn);
			addRow(table, "Mode", response.Mode);
			addRow(table, "Expected Wake Time", response.ExpectedWakeTime);
			addRow(table, "Input 1 Accum Residual", response.Contact1AccumResidual);
			addRow(table, "Input 2 Accum Residual", response.Contact2AccumResidual);
			addRow(table, "Mean Search", response.MeanSearch);
			addRow(table, "GPS Fail Counter", response.GPSFailCntr);
			addRow(table, "Number of Transmissions", response.NumberOfTransmissions);
			addRow(table, "Input 1 Accum", response.Contact1Accum);
			addRow(table, "Input 2 Accum", response.Contact2Accum);
			addRow(table, "Vibration Accum", response.VibAccum);
			addRow(table, "Input 1 Count", response.Contact1Count);
			addRow(table, "Input 2 Count", response.Contact2Count);
			addRow(table, "Contact Status", response.ContactStatus);

			okButton = new Button();
			okButton.Name = "okButton";
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Anchor = AnchorStyles.Right;
			table.Controls.Add(okButton, 1, table.RowCount);
			AcceptButton = okButton;
			CancelButton = okButton;
			Controls.Add(table);
		}

		/// <summary>
		/// One row: the value's name, and the value in a read-only box named after it.
		/// </summary>
		private static void addRow(TableLayoutPanel table, string name, object value)
		{
			Label label = new Label();
			label.Text = name;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			TextBox box = new TextBox();
			box.Name = name;
			box.Text = Convert.ToString(value);
			box.ReadOnly = true;
			box.Width = 120;
			table.Controls.Add(label, 0, table.RowCount);
			table.Controls.Add(box, 1, table.RowCount);
			table.RowCount++;
		}

		public Button okButton;
	}
}
