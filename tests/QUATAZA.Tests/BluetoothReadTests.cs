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
            Assert.Equal(90m, SerialReadTests.Value(form, "myNUD1"));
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
    public class BluetoothReplyTests
    {
        private static readonly byte[] Address = { 0x51, 0x2A, 0x09, 0x01, 0xBB, 0x04 };

        /// <summary>An advertisement naming the ESN, then the scan response: company 0x0576, flags at byte 10, firmware in the last 4 bytes.</summary>
        [Theory]
        [InlineData(0x00, new byte[] { 2, 1, 0, 5 }, "2.1.0.5", "CONNECTABLE", true)]
        [InlineData(0x01, new byte[] { 1, 9, 0, 5 }, "1.9.0.5", "BEACONING", false)]
        public void ScanDataGivesEsnFirmwareAndMode(byte flags, byte[] firmware, string version, string mode, bool latest)
        {
            BluetoothCommand command = BluetoothCommand.getInstance();
            Ui.Call(command, "init");
            byte[] name = { 2, 0x01, 0x06, 10, 0x09, (byte)'0', (byte)'-', (byte)'2', (byte)'3', (byte)'7', (byte)'0', (byte)'0', (byte)'0', (byte)'2' };
            byte[] scanResponse = new byte[] { 14, 0xFF, 0x76, 0x05, 0x00, 0x24, 0x29, 0xD2, 0, 0, flags }.Concat(firmware).ToArray();

            command.latestReleaseBLE = true;
            Ui.Call(command, "GAPScanResponseEvent", command, new ScanResponseEventArgs(0, Address, 0, name));
            Ui.Call(command, "GAPScanResponseEvent", command, new ScanResponseEventArgs(4, Address, 0, scanResponse));

            Assert.Equal(new[] { version, mode }, Ui.Get<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>>(command, "esnFirmwareDictionary")[2370002]);
            Assert.Equal(latest, command.getFimmwareList(2370002));
            Assert.Equal(latest, command.latestReleaseBLE);
            Assert.Same(Address, Ui.Get<System.Collections.Generic.Dictionary<int, ScanResponseEventArgs>>(command, "discoveredDevicesDictionary")[2370002].sender);
        }

        /// <summary>
        /// A reply is matched by its length and command byte; the pieces after the first piece of
        /// a longer reply are matched to it whatever their own byte 2 holds.
        /// </summary>
        [Theory]
        [InlineData("deviceGeneralConfiguration", 0x43, new[] { 20, 20, 1 }, 41, false)]
        [InlineData("stateInformation", 0x44, new[] { 20, 14 }, 24, true)]
        [InlineData("accelerometerSensitivity", 0x24, new[] { 9 }, 9, false)]
        [InlineData("powerOnOffConfig", 0xCD, new[] { 6 }, 6, true)]
        public void ReplyPiecesAreMatchedByLengthAndCommandByte(string buffer, byte id, int[] pieces, int kept, bool done)
        {
            BluetoothCommand command = BluetoothCommand.getInstance();
            Ui.Call(command, "init");
            // Not on the latest firmware: the power/flags reply ends a configuration read. Odd
            // bytes 0x05, even ones 0x01: the ESN and firmware replies' command bytes.
            command.setIsESNLatestFirmware(false);
            byte[] reply = Enumerable.Range(0, pieces.Sum()).Select(i => (byte)(i % 2 == 0 ? 0x01 : 0x05)).ToArray();
            reply[0] = 0xAA;
            reply[1] = (byte)reply.Length;
            reply[2] = id;

            int offset = 0;
            foreach (int length in pieces)
            {
                Ui.Call(command, "ATTClientAttributeValueEvent", command, new AttributeValueEventArgs(reply.Skip(offset).Take(length).ToArray()));
                offset += length;
            }

            Assert.Equal(reply.Take(kept), Ui.Get<byte[]>(command, buffer).Take(kept));
            Assert.Equal(done, Ui.Get<bool>(command, "success"));
            Assert.Equal(0u, Ui.Get<uint>(command, "connectedDeviceESN"));
            Assert.Equal("?", Ui.Get<string>(command, "connectedDeviceFirmwareVersion"));
        }
    }
}
