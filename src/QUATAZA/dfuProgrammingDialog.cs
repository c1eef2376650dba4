/*
 * Lists the units, then on Start runs BluetoothCommand.uploadFirmware on a background thread,
 * subscribed to its progress and error events for that run only. Progress steps add up into the
 * bar. When the run ends, dfuDone on the UI thread reports the first error, or else the number of
 * units switched, found by subtracting the scan's seconds from the step count. While busy, Start
 * and Close are disabled and closing is refused; closing gives back the main window's controls,
 * including the connection buttons Start turned off.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using QUATAZA.Bluetooth.EventArgs;

using Bluetooth;

namespace QUATAZA
{
	/// <summary>
	/// Starts the firmware update over Bluetooth: BluetoothCommand.uploadFirmware switches the units
	/// in range to their bootloader. On closing the main window gets its controls back.
	/// </summary>
	public class dfuProgrammingDialog : Form
	{
		private geminiConfigToolForm main;
		private BluetoothCommand bluetoothCommand = BluetoothCommand.getInstance();
		private bool busy = false;
		private int progressSteps;
		private string errorText;

		public dfuProgrammingDialog(geminiConfigToolForm main, ArrayList esns)
		{
			this.main = main;
			InitializeComponent();
			deviceTestingForm.listUnits(unitListView, esns, unitListView.Columns.Count);
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			setBusy(true);
			main.setConnectByBluetoothRadioButton(false);
			main.setConnectBySerialRadioButton(false);
			progressSteps = 0;
			errorText = null;
			progressBar.Value = 0;
			statusLabel.Text = "Switching the units to their bootloader...";

			// Attached before the thread starts so no early event is missed, and detached on the
			// worker after uploadFirmware returns, before dfuDone runs.
			bluetoothCommand.updateProgressBarEvent += updateProgress;
			bluetoothCommand.errorOccurredEvent += showError;
			Thread dfuThread = new Thread(() =>
			{
				bluetoothCommand.uploadFirmware();
				bluetoothCommand.updateProgressBarEvent -= updateProgress;
				bluetoothCommand.errorOccurredEvent -= showError;
				Invoke((Action)dfuDone);
			});
			dfuThread.IsBackground = true;
			dfuThread.Start();
		}

		private void updateProgress(object sender, ProgressBarUpdatedEventArgs e)
		{
			// (0, 0) stops the bar; each other step is a second of scanning or a unit sent to DFU.
			if (e.total == 0)
			{
				return;
			}
			progressSteps += e.increment;
			Invoke((Action)(() =>
			{
				// Maximum is raised to at least the running count, since setting Value above
				// Maximum throws ArgumentOutOfRangeException.
				progressBar.Maximum = Math.Max(e.total, progressSteps);
				progressBar.Value = progressSteps;
			}));
		}

		private void showError(object sender, BluetoothCommandErrorEventArgs e)
		{
			// A failed scan is followed by more errors; the first one tells the cause.
			errorText = errorText ?? e.errorMsg;
		}

		private void dfuDone()
		{
			// Every scan second adds a step, so with a scan interval of S seconds and 3 units
			// switched, progressSteps is S + 3 and units is 3; Math.Max keeps a shortened scan at
			// 0.
			int units = Math.Max(0, progressSteps - BluetoothCommand.ScanIntervalInSeconds);
			if (errorText != null)
			{
				statusLabel.Text = errorText;
			}
			else if (units == 0)
			{
				statusLabel.Text = "No unit in range could be switched to its bootloader.";
			}
			else
			{
				statusLabel.Text = units + " unit(s) switched to their bootloader. Refresh ESNs to update the list.";
			}
			progressBar.Value = progressBar.Maximum;
			setBusy(false);
		}

		private void setBusy(bool value)
		{
			busy = value;
			startButton.Enabled = !value;
			closeButton.Enabled = !value;
		}

		private void dfuProgrammingDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The update runs until uploadFirmware returns.
			e.Cancel = busy;
		}

		private void dfuProgrammingDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			main.enableProgramButton();
			main.enableDfuButton();
			main.setConnectByBluetoothRadioButton(true);
			main.setConnectBySerialRadioButton(true);
			main.setRefreshButtonVisibility(true);
		}

		private void InitializeComponent()
		{
			this.unitListView = new System.Windows.Forms.ListView();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.startButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// unitListView
			// 
			this.unitListView.Columns.Add("ESN", 90);
			this.unitListView.Columns.Add("FW Version", 80);
			this.unitListView.Columns.Add("COM Port", 90);
			this.unitListView.Columns.Add("Status", 100);
			this.unitListView.FullRowSelect = true;
			this.unitListView.Location = new System.Drawing.Point(12, 12);
			this.unitListView.Name = "unitListView";
			this.unitListView.Size = new System.Drawing.Size(440, 180);
			this.unitListView.View = System.Windows.Forms.View.Details;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 200);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(440, 16);
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(12, 222);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(440, 32);
			this.statusLabel.Text = "Start switches the Bluetooth units in range to their bootloader for the firmware update.";
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(12, 262);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(75, 23);
			this.startButton.Text = "Start";
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(377, 262);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			// 
			// dfuProgrammingDialog
			// 
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(464, 297);
			this.Controls.Add(this.unitListView);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dfuProgrammingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Firmware Update";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dfuProgrammingDialog_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.dfuProgrammingDialog_FormClosed);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView unitListView;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Button closeButton;
	}
}
