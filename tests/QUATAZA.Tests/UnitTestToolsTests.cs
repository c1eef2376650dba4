using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
	/// <summary>
	/// Issue 10: Tools > Device Testing, Test Vibration Sensor Sensitivity and Test2, each opened
	/// through its menu handler on the main window listing a unit, against the unit stand-ins.
	/// </summary>
	public class UnitTestToolsTests
	{
		private const uint CableEsn = 2370001, BleEsn = 2370002;

		/// <summary>
		/// Opens the main window with the transport chosen and the units (on the port given) listed as a
		/// Refresh lists them, then starts the handler that opens the dialog and returns the dialog.
		/// </summary>
		internal static T OpenDialog<T>(bool bluetooth, string port, string handler, params uint[] esns) where T : Form
		{
			geminiConfigToolForm main = Ui.OpenMainWindow();
			Ui.Run(() =>
			{
				(bluetooth ? main.getBluetoothRadioButton() : main.getSerialPortRadioButton()).Checked = true;
				ListView list = Ui.Get<ListView>(main, "firmwareESNListView");
				for (int i = 0; i < esns.Length; i++)
				{
					list.Items.Add(bluetooth
						? new ListViewItem(new[] { esns[i].ToString(), "2.1.0.5", port, "CONNECTABLE" })
						: new ListViewItem(new[] { esns[i].ToString(), "2.1.0.5", port, "9600", "N/A" }));
				}
			});
			handlerDone = Ui.Start(() => Ui.Call(main, handler, main, EventArgs.Empty));
			return Ui.WaitForForm<T>();
		}

		private static Task handlerDone;

		/// <summary>Closes the dialog and waits until the handler that opened it has ended.</summary>
		internal static void CloseDialog(Form dialog)
		{
			Ui.Run(() => dialog.Close());
			handlerDone.Wait(10000);
		}

		/// <summary>Clicks the button and waits until it is enabled again (the worker has ended).</summary>
		internal static void ClickAndWait(Form dialog, string button)
		{
			Button control = Ui.Get<Button>(dialog, button);
			Ui.Run(() => control.PerformClick());
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!Ui.Run(() => control.Enabled) && DateTime.Now < end)
			{
				Thread.Sleep(100);
			}
		}

		internal static string Cell(Form dialog, int row, int column)
		{
			return Ui.Run(() => Ui.Get<ListView>(dialog, "unitListView").Items[row].SubItems[column].Text);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void DeviceTestingSendsTheChosenMessageAndShowsTheAcknowledgement(bool bluetooth)
		{
			uint esn = bluetooth ? BleEsn : CableEsn;
			using (StandIns units = new StandIns(new[] { CableEsn }, new[] { BleEsn }))
			{
				deviceTestingForm dialog = OpenDialog<deviceTestingForm>(bluetooth, bluetooth ? units.DonglePort : units.CablePorts[0], "deviceTestingToolStripMenuItem_Click", esn);
				Ui.Run(() => Ui.Get<ComboBox>(dialog, "messageTypeComboBox").SelectedItem = "Diagnostic");
				ClickAndWait(dialog, "sendButton");

				Assert.Equal("Diagnostic message acknowledged", Cell(dialog, 0, 3));
				Assert.Equal("1", units.Get(esn)["transmissions"]);
				CloseDialog(dialog);
				Ui.Run(() => Ui.Get<geminiConfigToolForm>(dialog, "main").Dispose());
			}
		}

		[Fact]
		public void DeviceTestingShowsTheFailureOfAUnitThatDoesNotAnswer()
		{
			deviceTestingForm dialog = OpenDialog<deviceTestingForm>(false, "/dev/ttyQUATAZA-absent", "deviceTestingToolStripMenuItem_Click", CableEsn);
			ClickAndWait(dialog, "sendButton");

			Assert.Equal("Standard message failed: No answer from the unit on /dev/ttyQUATAZA-absent", Cell(dialog, 0, 3));
			CloseDialog(dialog);
			Ui.Run(() => Ui.Get<geminiConfigToolForm>(dialog, "main").Dispose());
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void VibrationSensorTestShowsTheUnitsStatusBesideTheSensitivitySet(bool bluetooth)
		{
			uint esn = bluetooth ? BleEsn : CableEsn;
			using (StandIns units = new StandIns(new[] { CableEsn }, new[] { BleEsn }))
			{
				units.Set(esn, "vibrating", 1);
				units.Set(esn, "vibaccum", 300);
				vibSensorTestingForm dialog = OpenDialog<vibSensorTestingForm>(bluetooth, bluetooth ? units.DonglePort : units.CablePorts[0], "testVibrationSensorSensitivityToolStripMenuItem_Click", esn);
				ClickAndWait(dialog, "queryButton");

				Assert.Equal("12", Cell(dialog, 0, 3));
				Assert.Equal("01 01 2c", Cell(dialog, 0, 4));
				CloseDialog(dialog);
				Ui.Run(() => Ui.Get<geminiConfigToolForm>(dialog, "main").Dispose());
			}
		}

		[Fact]
		public void Test2ListsTheUnitsItIsGiven()
		{
			geminiConfigToolForm main = Ui.OpenMainWindow();
			Ui.Run(() =>
			{
				ListView list = Ui.Get<ListView>(main, "firmwareESNListView");
				list.Items.Add(new ListViewItem(new[] { "2370001", "2.1.0.5", "/dev/ttyUSB0", "9600", "N/A" }));
				list.Items.Add(new ListViewItem(new[] { "2600001", "213", "/dev/ttyUSB1", "9600", "1" }));
			});
			handlerDone = Ui.Start(() => Ui.Call(main, "test2ToolStripMenuItem_Click", main, EventArgs.Empty));
			Test2Form dialog = Ui.WaitForForm<Test2Form>();

			Assert.Equal("2370001", Cell(dialog, 0, 0));
			Assert.Equal("2600001", Cell(dialog, 1, 0));
			Assert.Equal("/dev/ttyUSB1", Cell(dialog, 1, 2));
			CloseDialog(dialog);
			Ui.Run(() => main.Dispose());
		}
	}
}
