/*
 * Lists the units with the sensitivity the main window holds for each, and on Query Status asks
 * every unit in turn for its vibration sensor status on a background thread.
 * deviceTestingForm.sendToUnit carries each request over Bluetooth or the cable, as the main
 * window's radio button chose when the button was pressed. A unit's row then shows the hex status
 * bytes, or the error text. The busy flag disables both buttons and blocks closing until the
 * worker has finished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Bluetooth;

namespace QUATAZA
{
	/// <summary>
	/// Tools > Test Vibration Sensor Sensitivity: queries each listed unit's vibration sensor status
	/// over the connection in use and shows it beside the sensitivity set in the main window.
	/// </summary>
	public class vibSensorTestingForm : Form
	{
		// Vibration sensor status request; the unit answers with command 0x4B and the status bytes.
		private static readonly byte[] queryVibrationFrame = { 0xAA, 0x05, 0x4B, 0x0E, 0x38 };

		private geminiConfigToolForm main;
		/// <summary>
		/// True from Query Status until the worker's last UI update; FormClosing refuses to close
		/// while it is set.
		/// </summary>
		private bool busy = false;

		public vibSensorTestingForm(ListViewItem[] esnList, geminiConfigToolForm main)
		{
			this.main = main;
			InitializeComponent();
			deviceTestingForm.listUnits(unitListView, esnList, 3);
			foreach (ListViewItem item in unitListView.Items)
			{
				// The GallaZo C takes its own motion sensitivity (as the configuration does).
				item.SubItems[3].Text = main.isGallaZoC(Convert.ToUInt32(item.SubItems[0].Text)) ? main.myGemFormS1CMotion : main.myGemFormVibSensorMotion;
			}
		}

		private void queryButton_Click(object sender, EventArgs e)
		{
			bool bluetooth = main.getBluetoothRadioButton().Checked;
			List<ListViewItem> units = new List<ListViewItem>();
			foreach (ListViewItem item in unitListView.Items)
			{
				units.Add(item);
				item.SubItems[4].Text = "Querying...";
			}
			// ESN and port texts are read here on the UI thread, so the worker never touches
			// ListView items.
			List<string[]> addresses = units.ConvertAll(item => new[] { item.SubItems[0].Text, item.SubItems[2].Text });

			setBusy(true);
			Thread queryThread = new Thread(() =>
			{
				for (int i = 0; i < units.Count; i++)
				{
					byte[] reply;
					string error = deviceTestingForm.sendToUnit(bluetooth, addresses[i][0], addresses[i][1], BluetoothCommandType.QueryVibrationSensitivity, queryVibrationFrame, out reply);
					// A null error means reply holds the answer; otherwise the error text itself
					// becomes the row's status.
					string status = error;
					if (error == null)
					{
						// The status bytes lie between the 3-byte header and the CRC of the reply frame.
						byte[] data = new byte[Math.Min(reply[1], reply.Length) - 5];
						// Example: reply[1] = 9 in a 9-byte reply gives 4 status bytes, copied
						// from index 3.
						Array.Copy(reply, 3, data, 0, data.Length);
						status = main.ByteArrayToHexString(data).Trim();
					}
					// A fresh local per pass, so each Invoke writes to its own row.
					ListViewItem unit = units[i];
					Invoke((Action)(() => unit.SubItems[4].Text = status));
				}
				Invoke((Action)(() => setBusy(false)));
			});
			queryThread.IsBackground = true;
			queryThread.Start();
		}

		private void setBusy(bool value)
		{
			busy = value;
			queryButton.Enabled = !value;
			closeButton.Enabled = !value;
		}

		private void vibSensorTestingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The worker writes its results into this form until it ends.
			e.Cancel = busy;
		}

		private void InitializeComponent()
		{
			this.unitListView = new System.Windows.Forms.ListView();
			this.queryButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// unitListView
			// 
			this.unitListView.Columns.Add("ESN", 90);
			this.unitListView.Columns.Add("FW Version", 80);
			this.unitListView.Columns.Add("COM Port", 90);
			this.unitListView.Columns.Add("Sensitivity Set", 90);
			this.unitListView.Columns.Add("Vibration Sensor Status", 180);
			this.unitListView.FullRowSelect = true;
			this.unitListView.Location = new System.Drawing.Point(12, 12);
			this.unitListView.Name = "unitListView";
			this.unitListView.Size = new System.Drawing.Size(540, 220);
			this.unitListView.View = System.Windows.Forms.View.Details;
			// 
			// queryButton
			// 
			this.queryButton.Location = new System.Drawing.Point(12, 242);
			this.queryButton.Name = "queryButton";
			this.queryButton.Size = new System.Drawing.Size(110, 23);
			this.queryButton.Text = "Query Status";
			this.queryButton.Click += new System.EventHandler(this.queryButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(477, 242);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			// 
			// vibSensorTestingForm
			// 
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(564, 277);
			this.Controls.Add(this.unitListView);
			this.Controls.Add(this.queryButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vibSensorTestingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Test Vibration Sensor Sensitivity";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vibSensorTestingForm_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView unitListView;
		private System.Windows.Forms.Button queryButton;
		private System.Windows.Forms.Button closeButton;
	}
}
