using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bluegiga.BLE.Events.ATTClient;
using Bluegiga.BLE.Events.GAP;
using Bluetooth;
using Xunit;

namespace QUATAZA.Tests
{
    /// <summary>A Solar and a GallaZo C unit in range of the dongle, listed once by Refresh ESNs in a main window.</summary>
    public sealed class UnitsInRange : IDisposable
    {
        public const uint Solar = 2370002, C = 4300001;
        public readonly StandIns Units;
        public readonly geminiConfigToolForm Form;

        public UnitsInRange()
        {
            Units = new StandIns(new uint[0], new[] { Solar, C });
            // Solar: beaconing and BLE sensor flags, beaconing 90 s, health check 1500 min.
            // C: with-motion flags (vibration setting 5), last motion byte 2, statistics 2 days, Interval4 261 (0x0105:
            // the second 20-byte piece of its reply has 0x05 at byte 2).
            Units.Set(Solar, "cfgCC", "AA06CC220000");
            Units.Set(Solar, "cfgDC", "AA06DC5A0000");
            Units.Set(Solar, "cfgF2", "AA07F205DC0000");
            Units.Set(C, "cfg45", "AA16450000" + "0B40" + "05A0000000009405" + "05C800C8020000");
            Units.Set(C, "cfg42", "AA2942" + "01033C780A14000000000000" + "05A0" + "0000" + "0000" + "0105" + new string('0', 32) + "0000");
            Form = Ui.OpenMainWindow();
            Ui.RefreshESNs(Form, "bluetoothRadioButton");
        }

        public void Dispose()
        {
            Ui.Call(Form, "unsubscribeBluetoothEvent");
            Ui.Run(() => Form.Dispose());
            Units.Dispose();
        }
    }

    /// <summary>Read Configuration From Device and Load Statistical Information through the dongle.</summary>
    public class BluetoothReadTests : IClassFixture<UnitsInRange>
    {
        private readonly UnitsInRange range;

        public BluetoothReadTests(UnitsInRange range)
        {
            this.range = range;
        }

        [Fact]
        public void ReadConfigurationFillsTheFormWithWhatEachUnitHolds()
        {
            geminiConfigToolForm form = range.Form;

            Assert.Empty(SerialReadTests.ReadConfiguration(form, UnitsInRange.Solar));
            Assert.True(SerialReadTests.Checked(form, "checkBoxBeaconingEnabled"));
            Assert.True(SerialReadTests.Checked(form, "bluetoothSensorCheckBox"));
            Assert.True(SerialReadTests.Checked(form, "esnVerify"));
            Assert.Equal(90m, SerialReadTests.Value(form, "beaconingIntervalNUD"));
            Assert.Equal(new[] { 1m, 1m }, new[] { SerialReadTests.Value(form, "healthCheckIntervalDaysNUD"), SerialReadTests.Value(form, "healthCheckIntervalHoursNUD") });

            Assert.Empty(SerialReadTests.ReadConfiguration(form, UnitsInRange.C));
            Assert.False(SerialReadTests.Checked(form, "bluetoothSensorCheckBox"));
            Assert.True(SerialReadTests.Checked(form, "wMotionReportingRadioButton"));
            Assert.Equal(2m, SerialReadTests.Value(form, "statisticsIntervalDaysNUD"));
            // The vibration sensor setting a GallaZo C gets, its last motion byte and Interval4.
            Assert.Equal("12", Ui.Get<string>(form, "myGemFormVibSensorMotion"));
            Assert.Equal((byte)2, Ui.Get<cMotionCOLParameters>(form, "geminiMotionCOLParameters").TXTimesHighPriority);
            Assert.Equal((ushort)261, Ui.Get<cGeminiConfigParameters>(form, "geminiOperationalConfigParameters").Interval4);
        }

        [Fact]
        public void LoadStatisticalInformationShowsTheUnitsCounters()
        {
            // Input 2 count 1: the 14-byte second piece of the reply has 0x01 at byte 2.
            range.Units.Set(UnitsInRange.C, "transmissions", 321);
            range.Units.Set(UnitsInRange.C, "c1count", 7);
            range.Units.Set(UnitsInRange.C, "c2count", 1);
            range.Units.Set(UnitsInRange.C, "contact", 3);

            string[] values = SerialReadTests.LoadStatisticalInformation(range.Form, UnitsInRange.C,
                "ESN", "Number of Transmissions", "Input 1 Count", "Input 2 Count", "Contact Status");

            Assert.Equal(new[] { "4300001", "321", "7", "1", "3" }, values);
        }
    }

    /// <summary>Refresh ESNs over Bluetooth: Abort, and no dongle.</summary>
    public class BluetoothScanTests
    {
        [Fact]
        public void AbortDuringRefreshStopsTheScanAndTheWindowIsUsableAgain()
        {
            using (StandIns units = new StandIns(new uint[0], new[] { UnitsInRange.Solar }))
            {
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.Run(() => Ui.Get<RadioButton>(form, "bluetoothRadioButton").Checked = true);
                    Ui.Run(() => Ui.Get<Button>(form, "refreshESNButton").PerformClick());
                    Thread.Sleep(3000);
                    Thread scan = Ui.Get<Thread>(form, "bluetoothScanThread");
                    Assert.True(Ui.Run(() => Ui.Get<Button>(form, "abortSearchButton").Visible));

                    Ui.Run(() => Ui.Get<Button>(form, "abortSearchButton").PerformClick());

                    Assert.True(scan.Join(5000));
                    Assert.True(Ui.Run(() => Ui.Get<Button>(form, "refreshESNButton").Visible && Ui.Get<RadioButton>(form, "serialPortRadioButton").Enabled));
                    Assert.Equal(0, Ui.Run(() => Ui.Get<ListView>(form, "firmwareESNListView").Items.Count));
                    Ui.RefreshESNs(form, "bluetoothRadioButton");
                    Assert.Equal(new[] { "2370002" }, Ui.Run(() => Ui.Get<ListView>(form, "firmwareESNListView").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray()));
                }
                finally
                {
                    Ui.Call(form, "unsubscribeBluetoothEvent");
                    Ui.Run(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void RefreshWithoutADongleSaysSo()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                Ui.RefreshESNs(form, "bluetoothRadioButton");

                Ui.WaitForForm<myMessageBox>(box => box.myMessageBoxLabel.Text == "Failed to Open Bluegiga BLE Dongle COM Port, please try again");
                Assert.True(Ui.Run(() => Ui.Get<Button>(form, "refreshESNButton").Visible && Ui.Get<RadioButton>(form, "serialPortRadioButton").Enabled));
            }
            finally
            {
                Ui.Call(form, "unsubscribeBluetoothEvent");
                Ui.Run(() => form.Dispose());
            }
        }
    }

    /// <summary>The rules the Bluetooth jobs rest on: what scan data gives, and how replies are matched.</summary>
    public class BluetoothReplyTests : IDisposable
    {
        private static readonly byte[] Address = { 0x51, 0x2A, 0x09, 0x01, 0xBB, 0x04 };

        // The program talks to units once its main window has made its log folder.
        private readonly geminiConfigToolForm main = Ui.OpenMainWindow();

        public void Dispose()
        {
            Ui.Run(() => main.Dispose());
        }

        /// <summary>
        /// An advertisement naming the ESN, then the scan response: company 0x0576, flags at byte 10,
        /// firmware in the last 4 bytes. A unit before firmware 2 marks the scan as not on the latest
        /// release, until the next scan. Units are told apart by their whole address.
        /// </summary>
        [Fact]
        public void ScanDataGivesEsnFirmwareAndMode()
        {
            BluetoothCommand command = BluetoothCommand.getInstance();
            Assert.Equal(new[] { "1.9.0.5", "BEACONING" }, Scan(command, 0x01, new byte[] { 1, 9, 0, 5 }));
            Assert.False(command.getFimmwareList(2370002));
            Assert.False(command.latestReleaseBLE);

            Assert.Equal(new[] { "2.1.0.5", "CONNECTABLE" }, Scan(command, 0x00, new byte[] { 2, 1, 0, 5 }));
            Assert.True(command.getFimmwareList(2370002));
            Assert.True(command.latestReleaseBLE);
            byte[] other = { 0x51, 0x2A, 0x09, 0x01, 0xBC, 0x04 };
            Report(command, other, (byte)'3', 0x00, new byte[] { 2, 1, 0, 5 });
            System.Collections.Generic.Dictionary<int, ScanResponseEventArgs> found = Ui.Get<System.Collections.Generic.Dictionary<int, ScanResponseEventArgs>>(command, "discoveredDevicesDictionary");
            Assert.Same(Address, found[2370002].sender);
            Assert.Same(other, found[2370003].sender);
        }

        /// <summary>Starts a scan as every command does and gives what the unit's scan data says of ESN 2370002.</summary>
        private static System.Collections.Generic.List<string> Scan(BluetoothCommand command, byte flags, byte[] firmware)
        {
            Ui.Call(command, "init");
            Report(command, Address, (byte)'2', flags, firmware);
            return Ui.Get<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>>(command, "esnFirmwareDictionary")[2370002];
        }

        /// <summary>A unit at the address advertises ESN 237000 and the last digit, then sends its scan response.</summary>
        private static void Report(BluetoothCommand command, byte[] address, byte last, byte flags, byte[] firmware)
        {
            byte[] name = { 2, 0x01, 0x06, 10, 0x09, (byte)'0', (byte)'-', (byte)'2', (byte)'3', (byte)'7', (byte)'0', (byte)'0', (byte)'0', last };
            byte[] scanResponse = new byte[] { 14, 0xFF, 0x76, 0x05, 0x00, 0x24, 0x29, 0xD2, 0, 0, flags }.Concat(firmware).ToArray();
            Ui.Call(command, "GAPScanResponseEvent", command, new ScanResponseEventArgs(0, address, 0, name));
            Ui.Call(command, "GAPScanResponseEvent", command, new ScanResponseEventArgs(4, address, 0, scanResponse));
        }

        /// <summary>
        /// Before the latest firmware the power/flags reply (0xCD) ends a configuration read. Its
        /// odd bytes are 0x05 and its even ones 0x01, the firmware and ESN replies' command bytes:
        /// it is matched by its length and command byte alone.
        /// </summary>
        [Fact]
        public void ThePowerFlagsReplyEndsAReadBeforeTheLatestFirmware()
        {
            BluetoothCommand command = BluetoothCommand.getInstance();
            Ui.Call(command, "init");
            command.setIsESNLatestFirmware(false);
            byte[] reply = Enumerable.Range(0, 6).Select(i => (byte)(i % 2 == 0 ? 0x01 : 0x05)).ToArray();
            reply[0] = 0xAA;
            reply[1] = 6;
            reply[2] = 0xCD;

            Ui.Call(command, "ATTClientAttributeValueEvent", command, new AttributeValueEventArgs(reply));

            Assert.Equal(reply, Ui.Get<byte[]>(command, "powerOnOffConfig"));
            Assert.True(Ui.Get<bool>(command, "success"));
            Assert.Equal(0u, Ui.Get<uint>(command, "connectedDeviceESN"));
            Assert.Equal("?", Ui.Get<string>(command, "connectedDeviceFirmwareVersion"));
        }
    }
}
