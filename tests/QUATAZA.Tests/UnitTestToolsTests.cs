using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
	/// <summary>
	/// Tools > Device Testing, Test Vibration Sensor Sensitivity and Test2, each opened through its
	/// menu item on a main window that listed the units with Refresh ESNs, against the unit stand-ins.
	/// </summary>
	public class UnitTestToolsTests
	{
		private const uint CableEsn = 2370001, BleEsn = 2370002;

		/// <summary>Opens a main window and lists the units that Refresh ESNs finds over Bluetooth or the cables.</summary>
		internal static geminiConfigToolForm ListUnits(bool bluetooth)
		{
			geminiConfigToolForm main = Ui.OpenMainWindow();
			Ui.RefreshESNs(main, bluetooth ? "bluetoothRadioButton" : "serialPortRadioButton");
			return main;
		}

		/// <summary>Clicks the main window's menu item or button and returns the dialog it opens.</summary>
		internal static T OpenDialog<T>(geminiConfigToolForm main, string control) where T : Form
		{
			handlerDone = Ui.StartClick(main, control);
			return Ui.WaitForForm<T>();
		}

		private static Task handlerDone;

		/// <summary>Closes the dialog and waits until the click that opened it has ended.</summary>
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
				geminiConfigToolForm main = ListUnits(bluetooth);
				deviceTestingForm dialog = OpenDialog<deviceTestingForm>(main, "deviceTestingToolStripMenuItem");
				Ui.Run(() => Ui.Get<ComboBox>(dialog, "messageTypeComboBox").SelectedItem = "Diagnostic");
				ClickAndWait(dialog, "sendButton");

				Assert.Equal("Diagnostic message acknowledged", Cell(dialog, 0, 3));
				Assert.Equal("1", units.Get(esn)["transmissions"]);
				CloseDialog(dialog);
				Ui.Run(() => main.Dispose());
			}
		}

		[Fact]
		public void DeviceTestingShowsTheFailureOfAUnitThatDoesNotAnswer()
		{
			using (StandIns units = new StandIns(new[] { CableEsn }, new uint[0]))
			{
				geminiConfigToolForm main = ListUnits(false);
				// Listed, then silent.
				units.Set(CableEsn, "bootloader", 1);
				deviceTestingForm dialog = OpenDialog<deviceTestingForm>(main, "deviceTestingToolStripMenuItem");
				ClickAndWait(dialog, "sendButton");

				Assert.Equal("Standard message failed: No answer from the unit on " + units.CablePorts[0], Cell(dialog, 0, 3));
				CloseDialog(dialog);
				Ui.Run(() => main.Dispose());
			}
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
				geminiConfigToolForm main = ListUnits(bluetooth);
				vibSensorTestingForm dialog = OpenDialog<vibSensorTestingForm>(main, "testVibrationSensorSensitivityToolStripMenuItem");
				ClickAndWait(dialog, "queryButton");

				Assert.Equal("12", Cell(dialog, 0, 3));
				Assert.Equal("01 01 2c", Cell(dialog, 0, 4));
				CloseDialog(dialog);
				Ui.Run(() => main.Dispose());
			}
		}

		[Fact]
		public void Test2ListsTheUnitsItIsGiven()
		{
			using (StandIns units = new StandIns(new uint[] { CableEsn, 2600001 }, new uint[0]))
			{
				geminiConfigToolForm main = ListUnits(false);
				Test2Form dialog = OpenDialog<Test2Form>(main, "test2ToolStripMenuItem");

				Assert.Equal("2370001", Cell(dialog, 0, 0));
				Assert.Equal("2600001", Cell(dialog, 1, 0));
				Assert.Equal(units.CablePorts[1], Cell(dialog, 1, 2));
				CloseDialog(dialog);
				Ui.Run(() => main.Dispose());
			}
		}
	}
}
