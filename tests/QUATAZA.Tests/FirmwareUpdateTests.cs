using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
	/// <summary>The DFU button's dialog switches the Bluetooth units to their bootloader.</summary>
	public class FirmwareUpdateTests
	{
		[Fact]
		public void DfuSwitchesTheUnitsToTheirBootloaderAndGivesTheMainWindowBack()
		{
			using (StandIns units = new StandIns(new uint[0], new uint[] { 2370002, 4300001 }))
			{
				geminiConfigToolForm main = UnitTestToolsTests.ListUnits(true);
				dfuProgrammingDialog dialog = UnitTestToolsTests.OpenDialog<dfuProgrammingDialog>(main, "dfuButton");
				UnitTestToolsTests.ClickAndWait(dialog, "startButton");

				Assert.StartsWith("2 unit(s) switched to their bootloader", Ui.Run(() => Ui.Get<Label>(dialog, "statusLabel").Text));
				Assert.Equal("1", units.Get(2370002)["bootloader"]);
				Assert.Equal("1", units.Get(4300001)["bootloader"]);
				// The main window stays locked while the DFU dialog is still open; the next
				// assertions show it is given back only by closing the dialog.
				Assert.False(Ui.Run(() => main.getSerialPortRadioButton().Enabled));
				UnitTestToolsTests.CloseDialog(dialog);
				Assert.True(Ui.Run(() => main.getSerialPortRadioButton().Enabled && main.getBluetoothRadioButton().Enabled));
				Ui.Run(() => main.Dispose());
			}
		}

		[Fact]
		public void DfuWithoutTheDongleShowsWhy()
		{
			// No StandIns are created here, so there is no dongle port for the dialog to open.
			geminiConfigToolForm main = Ui.OpenMainWindow();
			Ui.Run(() => main.getBluetoothRadioButton().Checked = true);
			dfuProgrammingDialog dialog = UnitTestToolsTests.OpenDialog<dfuProgrammingDialog>(main, "dfuButton");
			UnitTestToolsTests.ClickAndWait(dialog, "startButton");

			Assert.Equal("Failed to Open Bluegiga BLE Dongle COM Port, please try again", Ui.Run(() => Ui.Get<Label>(dialog, "statusLabel").Text));
			UnitTestToolsTests.CloseDialog(dialog);
			Ui.Run(() => main.Dispose());
		}
	}
}
