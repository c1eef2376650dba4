using Bluetooth;
using QUATAZA.Bluetooth.EventArgs;
using QUATAZA.Bluetooth.Events.UIEvents;
using QUATAZA.Bluetooth.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// Programs the units listed when Program was pressed with the frames sendConfigurationParameters
	/// built in ProgrammingData: over the cable one unit after another, or over Bluetooth in one
	/// programConfiguration run. Each unit's result is shown in its row, each programmed unit gets a
	/// line in the programming history, and ProgrammingStatus is set once the work ends (or when the
	/// dialog is closed before it started) so that the main window gets its menus back.
	/// </summary>
	public partial class programmingGeminisForm : Form
	{
		private const string historyFile = "C:/Taltevia/Files/History.thist2";
		// The commit that makes the unit keep the frames written before it.
		private static readonly byte[] programCommand = new byte[5] { 0xAA, 0x05, 0xD1, 0xDD, 0x03 };

		private class Unit
		{
			public uint esn;
			public string port;
			public string productID;
			public ListViewItem row;
			public List<byte[]> frames;
			public bool programmed;
		}

		private geminiConfigToolForm main;
		private bool bluetooth;
		private List<Unit> units = new List<Unit>();
		private Thread worker;
		private volatile bool stopRequested;
		private string errorText = "";

		public programmingGeminisForm(geminiConfigToolForm main)
		{
			InitializeComponent();
			this.main = main;
			bluetooth = main.getBluetoothRadioButton().Checked;
			BluetoothCommand bc = BluetoothCommand.getInstance();
			bool bleSensors = bluetooth && main.getBluetoothSensorCheckBox().Checked;

			ListViewItem[] rows = ProgrammingData.Get().unitRows;
			deviceTestingForm.listUnits(unitListView, rows, 3);
			for (int i = 0; i < rows.Length; i++)
			{
				ListViewItem item = rows[i];
				Unit unit = new Unit();
				unit.esn = Convert.ToUInt32(item.SubItems[0].Text);
				unit.port = item.SubItems[2].Text;
				// Cable rows carry the HW SKU ID (or "N/A") in their fifth column.
				unit.productID = (!bluetooth && item.SubItems.Count > 4) ? item.SubItems[4].Text : "N/A";
				unit.row = unitListView.Items[i];
				// BLE Sensors mode needs the latest firmware, so older units start unticked.
				unit.row.Checked = !bleSensors || (bc.fimwareListByESN.ContainsKey((int)unit.esn) && bc.fimwareListByESN[(int)unit.esn]);
				units.Add(unit);
			}
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			List<Unit> targets = new List<Unit>();
			foreach (Unit unit in units)
			{
				if (unit.row.Checked)
				{
					targets.Add(unit);
					unit.row.SubItems[3].Text = "Waiting";
				}
				else
				{
					unit.row.SubItems[3].Text = "Skipped";
				}
			}
			if (targets.Count == 0)
			{
				statusLabel.Text = "No GALLAZO is ticked.";
				return;
			}
			startButton.Enabled = false;
			int steps = 0;
			ConfigurationBytes configuration = null;
			if (bluetooth)
			{
				configuration = new ConfigurationBytes(ProgrammingData.gemOpCfg, ProgrammingData.motCfgC, ProgrammingData.accumCountConfig, ProgrammingData.AccConfig, ProgrammingData.SpeedAndHeadingConfig, ProgrammingData.PowerOnOffConfig, ProgrammingData.bluetoothSensorStringIDConfig, ProgrammingData.esnVerificationConfig, ProgrammingData.beaconingIntCfg, ProgrammingData.healthCheckIntCfg, ProgrammingData.sensorKeyConfig, BluetoothCommand.getInstance().getLatestReleaseBLE());
				// One step a second of the scan, then one per acknowledged write (the queue's first
				// item, the notification switch, gets none).
				steps = BluetoothCommand.ScanIntervalInSeconds + targets.Count * (CommandQueueUtil.getProgramConfigurationCommands(new ConnectionProperties(0, 0, 0, 0), configuration).Count - 1);
			}
			else
			{
				foreach (Unit unit in targets)
				{
					unit.frames = framesFor(unit.esn);
					steps += unit.frames.Count + 1;
				}
			}
			programmingProgressBar.Maximum = steps;
			programmingProgressBar.Value = 0;
			statusLabel.Text = "Programming " + targets.Count + " GALLAZO(s). Please wait.";
			ProgrammingStatus.SetHasStarted(true);

			worker = new Thread(() =>
			{
				if (bluetooth)
				{
					programOverBluetooth(targets, configuration);
				}
				else
				{
					programOverCable(targets);
				}
			});
			worker.IsBackground = true;
			worker.Start();
		}

		/// <summary>
		/// The frames a unit of this ESN's family takes, in the order of the Bluetooth queue; which
		/// blocks apply follows what the read path reads back from each family.
		/// </summary>
		private List<byte[]> framesFor(uint esn)
		{
			List<byte[]> frames = new List<byte[]>();
			bool solar = main.isGallaZoSolar(esn);
			bool gallaZoC = main.isGallaZoC(esn);
			frames.Add(ProgrammingData.gemOpCfg);
			frames.Add((solar || gallaZoC) ? ProgrammingData.motCfgC : ProgrammingData.motCfg);
			frames.Add(ProgrammingData.accumCountConfig);
			frames.Add(ProgrammingData.AccConfig);
			if (solar)
			{
				BitArray flags = new BitArray(new byte[1] { ProgrammingData.PowerOnOffConfig[3] });
				// The firmware list holds the Solar units found in the first scan pass; any other
				// unit was let through Program's check of the whole scan.
				bool latest = main.fimwareListByESNSerial.ContainsKey((int)esn) ? main.getFimmwareListSerial((int)esn) : main.getLatestRelease();
				frames.Add(ProgrammingData.SpeedAndHeadingConfig);
				frames.Add(ProgrammingData.PowerOnOffConfig);
				if (flags.Get(5) && latest)
				{
					frames.Add(ProgrammingData.bluetoothSensorStringIDConfig);
					frames.Add(ProgrammingData.esnVerificationConfig);
					frames.Add(ProgrammingData.sensorKeyConfig);
				}
				if (flags.Get(5) && flags.Get(1) && latest)
				{
					frames.Add(ProgrammingData.beaconingIntCfg);
				}
				frames.Add(ProgrammingData.healthCheckIntCfg);
			}
			else if (gallaZoC)
			{
				frames.Add(ProgrammingData.inputTrigger);
			}
			frames.Add(programCommand);
			return frames;
		}

		private void programOverCable(List<Unit> targets)
		{
			foreach (Unit unit in targets)
			{
				if (stopRequested)
				{
					setStatus(unit, "Stopped");
					continue;
				}
				setStatus(unit, "Programming...");
				string failure = programUnit(unit);
				if (failure == null)
				{
					appendHistory(unit, targets[0].esn);
				}
				else
				{
					setStatus(unit, failure);
				}
			}
			finish(targets);
		}

		/// <summary>
		/// Returns null once every frame and the commit were acknowledged, else what went wrong.
		/// </summary>
		private string programUnit(Unit unit)
		{
			bool connected;
			try
			{
				connected = main.isEsnStillConnected((int)unit.esn, unit.port);
			}
			catch (Exception)
			{
				connected = false;
			}
			step();
			if (!connected)
			{
				return "Not connected";
			}
			foreach (byte[] frame in unit.frames)
			{
				if (stopRequested)
				{
					return "Stopped";
				}
				byte[] reply = QUATAZA.Serial.SerialUtil.runSerialCommand(frame, unit.port, 4, 2000, "Programming command 0x" + frame[2].ToString("X2") + ".", false);
				if (reply == null || reply[0] == 0)
				{
					return "Failed (command 0x" + frame[2].ToString("X2") + ")";
				}
				step();
			}
			return null;
		}

		private void programOverBluetooth(List<Unit> targets, ConfigurationBytes configuration)
		{
			BluetoothCommand bc = BluetoothCommand.getInstance();
			List<uint> esns = new List<uint>();
			foreach (Unit unit in targets)
			{
				esns.Add(unit.esn);
				setStatus(unit, "Programming...");
			}
			DeviceSuccessfullyProgrammedEvent programmed = (sender, e) =>
			{
				appendHistory(targets.Find(u => u.esn == (uint)e.esn), targets[0].esn);
			};
			SaveConfigProgressBarUpdatedEvent progress = (sender, e) => step();
			ErrorEvent error = (sender, e) => errorText = e.errorMsg;
			bc.deviceProgrammedEvent += programmed;
			bc.updateSaveConfigProgressBarEvent += progress;
			bc.errorOccurredEvent += error;
			bc.programConfiguration(esns, configuration);
			bc.deviceProgrammedEvent -= programmed;
			bc.updateSaveConfigProgressBarEvent -= progress;
			bc.errorOccurredEvent -= error;
			// Units missing from the scan or failing are only logged by programConfiguration.
			foreach (Unit unit in targets)
			{
				if (!unit.programmed)
				{
					setStatus(unit, "Not programmed");
				}
			}
			finish(targets);
		}

		private void finish(List<Unit> targets)
		{
			int done = targets.FindAll(u => u.programmed).Count;
			onUi(() =>
			{
				programmingProgressBar.Value = programmingProgressBar.Maximum;
				statusLabel.Text = "Programmed " + done + " of " + targets.Count + " GALLAZO(s). " + errorText;
			});
			ProgrammingStatus.SetProgrammingStatus(true);
		}

		private void programmingGeminisForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// A run under way stops after the current frame (Bluetooth runs to its end) and sets
			// the status itself when it ends.
			stopRequested = true;
			if (worker == null)
			{
				ProgrammingStatus.SetProgrammingStatus(true);
			}
		}

		/// <summary>
		/// Marks the unit programmed and appends its line to the history, as
		/// openProgrammingHistoryToolStripMenuItem_Click reads it back:
		/// date,esn,masterESN,productType,productID,profile as contiguous hex. The master ESN is the
		/// first unit of the run, so the lines of one run share it.
		/// </summary>
		private void appendHistory(Unit unit, uint masterESN)
		{
			unit.programmed = true;
			string productType = main.isGallaZoSolar(unit.esn) ? "GallaZo Solar" : (main.isGallaZoC(unit.esn) ? "GallaZo C" : "GallaZo B");
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "," + unit.esn + "," + masterESN + "," + productType + "," + unit.productID + "," + BitConverter.ToString(programmedProfile()).Replace("-", "");
			File.AppendAllText(historyFile, line + Environment.NewLine);
			setStatus(unit, "Programmed");
		}

		/// <summary>
		/// The programmed configuration in the 128-byte layout of a profile file (updateFileWriteBuffer),
		/// built from ProgrammingData, with its CRC24 in the last three bytes, low byte first.
		/// </summary>
		private static byte[] programmedProfile()
		{
			myProgrammingInfo info = ProgrammingData.Get();
			byte[] profile = new byte[128];
			profile[0] = 0xAC;
			Array.ConstrainedCopy(ProgrammingData.gemOpCfg, 3, profile, 1, 36);
			Array.ConstrainedCopy(ProgrammingData.motCfg, 3, profile, 37, 17);
			Array.ConstrainedCopy(ProgrammingData.motCfgC, 3, profile, 54, 17);
			Array.ConstrainedCopy(ProgrammingData.accumCountConfig, 3, profile, 71, 17);
			Array.ConstrainedCopy(ProgrammingData.AccConfig, 3, profile, 88, 4);
			Array.ConstrainedCopy(ProgrammingData.bluetoothSensorStringIDConfig, 3, profile, 92, 12);
			profile[104] = info.SpeedAndHeadingParameter.Enabled;
			profile[105] = info.PowerOnOffParameter.Enabled;
			profile[106] = info.esnVerificationStatusParamenter.Enabled;
			profile[107] = Convert.ToByte(info.BeaconingIntervalParameters.beaconingIntervalhex);
			profile[108] = info.gallazoSensorKeyParameter.Enabled;
			profile[109] = info.userConfigurationParameters.NumberOfChecks;
			profile[110] = info.inputTriggerParameters.InputMessage;
			Array.ConstrainedCopy(ProgrammingData.healthCheckIntCfg, 3, profile, 111, 2);
			ProgrammingData.updateReservedBlockConfig();
			Array.ConstrainedCopy(ProgrammingData.reservedBlock, 0, profile, 113, 12);
			uint crc = CRCFunctions.CalcCRC24(profile, 125);
			profile[125] = Convert.ToByte(crc & 0xFF);
			profile[126] = Convert.ToByte((crc >> 8) & 0xFF);
			profile[127] = Convert.ToByte((crc >> 16) & 0xFF);
			return profile;
		}

		private void setStatus(Unit unit, string text)
		{
			onUi(() => unit.row.SubItems[3].Text = text);
		}

		private void step()
		{
			onUi(() => programmingProgressBar.Value = Math.Min(programmingProgressBar.Value + 1, programmingProgressBar.Maximum));
		}

		/// <summary>
		/// Runs on the UI thread through the main window, which outlives this dialog.
		/// </summary>
		private void onUi(Action action)
		{
			main.BeginInvoke(action);
		}
	}
}
