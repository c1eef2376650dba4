using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    /// <summary>A Solar, a GallaZo C and a B unit on cables, listed once by Refresh ESNs in a main window.</summary>
    public sealed class CableUnits : IDisposable
    {
        /// <summary>
        /// Three ESNs, one per unit family. SerialListingTests reuse them to start units of the
        /// same families.
        /// </summary>
        public const uint Solar = 2370001, C = 2600001, B = 1234567;
        public readonly StandIns Units;
        public readonly geminiConfigToolForm Form;

        public CableUnits()
        {
            // The order given fixes CablePorts: Solar's port at 0, C's at 1, B's at 2.
            Units = new StandIns(new[] { Solar, C, B }, new uint[0]);
            // Solar: speed and heading on, beaconing and BLE sensor flags, beaconing 90 s, health
            // check 1500 min, custom string id "ABC". C: input trigger 0 (transition), statistics
            // 2 days. B: statistics 1 day.
            Units.Set(Solar, "cfgCE", "AA06CE010000");
            Units.Set(Solar, "cfgCC", "AA06CC220000");
            // 0x5A is 90, the beaconing interval that the read test expects in
            // beaconingIntervalNUD.
            Units.Set(Solar, "cfgDC", "AA06DC5A0000");
            // 0x05DC is 1500 minutes, which the form splits into 1 day, 1 hour and 0 minutes (1440
            // + 60 + 0).
            Units.Set(Solar, "cfgF2", "AA07F205DC0000");
            // The second byte counts the whole frame, here 0x11 = 17 bytes for the 34 hex digits.
            // 41 42 43 are the ASCII codes of "ABC", and zeros pad the field after them.
            Units.Set(Solar, "cfgCA", "AA11CA0003414243000000000000000000");
            Units.Set(C, "cfg51", "AA0651000000");
            // Only the interval differs from B's frame below. 0x0B40 is 2880 minutes, so 2 days,
            // while B's 0x05A0 is 1440 minutes, so 1 day.
            Units.Set(C, "cfg45", "AA16450000" + "0B40" + "05A0000000003005" + "05C800C8010000");
            Units.Set(B, "cfg45", "AA16450000" + "05A0" + "05A0000000003005" + "05C800C8010000");
            Form = Ui.OpenMainWindow();
            // Listed once here, so the facts only select rows and never refresh.
            Ui.RefreshESNs(Form, "serialPortRadioButton");
        }

        public void Dispose()
        {
            Ui.Run(() => Form.Dispose());
            Units.Dispose();
        }
    }

    /// <summary>Read Configuration From Device and Load Statistical Information over the cable.</summary>
    public class SerialReadTests : IClassFixture<CableUnits>
    {
        private readonly CableUnits cable;

        /// <summary>
        /// xUnit hands the same fixture to every fact of this class.
        /// </summary>
        public SerialReadTests(CableUnits cable)
        {
            this.cable = cable;
        }

        [Fact]
        public void ReadConfigurationFillsTheFormWithWhatEachUnitHolds()
        {
            // The units are read one after another into the same form, so each assertion also
            // shows that the read overwrote what the previous unit left.
            geminiConfigToolForm form = cable.Form;

            // Speed and heading on: the form warns with a message box while it loads the value.
            Assert.Equal(new[] { "Warning!" }, ReadConfiguration(form, CableUnits.Solar));
            Assert.True(Checked(form, "speedAndHeadingCheckbox"));
            Assert.True(Checked(form, "checkBoxBeaconingEnabled"));
            Assert.True(Checked(form, "bluetoothSensorCheckBox"));
            Assert.True(Checked(form, "esnVerify"));
            Assert.False(Checked(form, "sensorKeyCheckBox"));
            Assert.Equal(90m, Value(form, "beaconingIntervalNUD"));
            Assert.Equal("ABC", Ui.Run(() => Ui.Get<Control>(form, "String_ID_Value").Text));
            // The 1500 minutes of Solar's cfgF2, split into days, hours and minutes.
            Assert.Equal(new[] { 1m, 1m, 0m }, new[] { Value(form, "healthCheckIntervalDaysNUD"), Value(form, "healthCheckIntervalHoursNUD"), Value(form, "healthCheckIntervalMinsNUD") });
            Assert.Equal(30m, Value(form, "statisticsIntervalDaysNUD"));

            // C's read raises no message box, and its values replace Solar's flags on the form.
            Assert.Empty(ReadConfiguration(form, CableUnits.C));
            Assert.True(Checked(form, "transitionMessage"));
            Assert.False(Checked(form, "speedAndHeadingCheckbox"));
            Assert.False(Checked(form, "bluetoothSensorCheckBox"));
            Assert.Equal(2m, Value(form, "statisticsIntervalDaysNUD"));

            Assert.Empty(ReadConfiguration(form, CableUnits.B));
            Assert.Equal(1m, Value(form, "statisticsIntervalDaysNUD"));

            // With no unit selected there is nothing to read, and afterwards the form still warns
            // about the user's edits (an inside-area interval of 0 days falls under the position
            // check).
            System.Threading.Tasks.Task read = Ui.StartClick(form, "readConfigurationFromDeviceToolStripMenuItem");
            myMessageBox selectFirst = Ui.WaitForForm<myMessageBox>(box => box.myMessageBoxLabel.Text.StartsWith("Please Select an ESN"));
            Ui.Run(() => selectFirst.Close());
            Assert.True(read.Wait(20000));
            Ui.Click(form, "changeOfLocationModeRadioButton");
            Ui.Run(() => Ui.Get<NumericUpDown>(form, "intervalInsideCOLDaysNUD").Value = 0);
            // The warning must come within 1000 ms of the edit, with no read in between.
            myMessageBox warning = Ui.WaitForForm<myMessageBox>(box => box.myMessageBoxLabel.Text.StartsWith("It is invalid to have the Position Check Interval larger"), 1000);
            Ui.Run(() => warning.Close());
        }

        [Fact]
        public void LoadStatisticalInformationShowsTheUnitsCounters()
        {
            cable.Units.Set(CableUnits.C, "wake", 300);
            cable.Units.Set(CableUnits.C, "gpsfail", 2);
            cable.Units.Set(CableUnits.C, "transmissions", 321);
            cable.Units.Set(CableUnits.C, "c1count", 7);
            cable.Units.Set(CableUnits.C, "contact", 3);

            string[] values = LoadStatisticalInformation(cable.Form, CableUnits.C,
                "ESN", "Expected Wake Time", "GPS Fail Counter", "Number of Transmissions", "Input 1 Count", "Contact Status", "Vibration Accum");

            Assert.Equal(new[] { "2600001", "300", "2", "321", "7", "3", "0" }, values);
        }

        /// <summary>Selects the unit's row, clicks Load Statistical Information and returns the named values of the state window, then closes it with OK.</summary>
        internal static string[] LoadStatisticalInformation(geminiConfigToolForm form, uint esn, params string[] names)
        {
            Select(form, esn);
            // Started, not run: the handler stays blocked until the statistics window it opens is
            // closed with OK.
            System.Threading.Tasks.Task handler = Ui.Start(() => Ui.Get<ToolStripMenuItem>(form, "loadStatisticalInformationToolStripMenuItem").PerformClick());
            // Up to two minutes, since the window opens only after the serial reads behind it
            // finish.
            statsForm stats = Ui.WaitForForm<statsForm>(null, 120000);
            // The values are read before OK closes the window and its controls go away.
            string[] values = Ui.Run(() => names.Select(name => stats.Controls[name].Text).ToArray());
            Ui.Run(() => ((Button)stats.Controls["okButton"]).PerformClick());
            Ui.Finish(handler);
            return values;
        }

        /// <summary>Selects the unit's row, clicks Read Configuration From Device and returns the titles of the message boxes it showed.</summary>
        internal static string[] ReadConfiguration(geminiConfigToolForm form, uint esn)
        {
            Select(form, esn);
            return Ui.Finish(Ui.Start(() => Ui.Get<ToolStripMenuItem>(form, "readConfigurationFromDeviceToolStripMenuItem").PerformClick()));
        }

        internal static void Select(geminiConfigToolForm form, uint esn)
        {
            ListView list = Ui.Get<ListView>(form, "firmwareESNListView");
            // First throws if no listed row has this ESN as its text, so selecting an unlisted
            // unit fails the test.
            Ui.Run(() => list.Items.Cast<ListViewItem>().First(item => item.Text == esn.ToString()).Selected = true);
        }

        internal static bool Checked(geminiConfigToolForm form, string name)
        {
            Control control = Ui.Get<Control>(form, name);
            // Any control that is not a CheckBox is cast to RadioButton, so another type throws.
            return Ui.Run(() => control is CheckBox ? ((CheckBox)control).Checked : ((RadioButton)control).Checked);
        }

        internal static decimal Value(geminiConfigToolForm form, string name)
        {
            return Ui.Run(() => Ui.Get<NumericUpDown>(form, name).Value);
        }
    }

    /// <summary>Refresh ESNs and reads of a unit listed alone.</summary>
    public class SerialListingTests
    {
        [Fact]
        public void RefreshAfterAFirmwareChangeListsTheUnitAgainAndItsReadsFollowTheNewFirmware()
        {
            using (StandIns units = new StandIns(new[] { CableUnits.Solar }, new uint[0]))
            {
                // Beaconing and BLE sensor flags, beaconing 90 s: read only from firmware 2 on.
                units.Set(CableUnits.Solar, "cfgCC", "AA06CC220000");
                units.Set(CableUnits.Solar, "cfgDC", "AA06DC5A0000");
                units.Set(CableUnits.Solar, "fw", "1.2.1.9.0.5");
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    Assert.Equal(new[] { "2370001|1.9.0.5" }, Rows(form));
                    SerialReadTests.ReadConfiguration(form, CableUnits.Solar);
                    // Below firmware 2 the 5A set in cfgDC is not read, so the form shows 60
                    // instead of 90.
                    Assert.Equal(60m, SerialReadTests.Value(form, "beaconingIntervalNUD"));

                    units.Set(CableUnits.Solar, "fw", "1.2.2.1.0.5");
                    // The firmware change shows only after a new Refresh ESNs, and the next read
                    // follows the new value.
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    Assert.Equal(new[] { "2370001|2.1.0.5" }, Rows(form));
                    SerialReadTests.ReadConfiguration(form, CableUnits.Solar);
                    Assert.Equal(90m, SerialReadTests.Value(form, "beaconingIntervalNUD"));
                }
                finally
                {
                    Ui.Run(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void TheOnlyListedUnitIsReadAndOnceUnpluggedIsNoLongerConnected()
        {
            // The second unit answers its ESN but no firmware reply the program knows (5 bytes),
            // so it is not listed.
            using (StandIns units = new StandIns(new[] { CableUnits.C, CableUnits.B }, new uint[0]))
            {
                // A five-field firmware reply, the 5-byte reply that keeps B off the list.
                units.Set(CableUnits.B, "fw", "1.4.1.2.0");
                units.Set(CableUnits.C, "cfg45", "AA16450000" + "0B40" + "05A0000000003005" + "05C800C8010000");
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    Assert.Equal(new[] { "2600001|213" }, Rows(form));

                    SerialReadTests.ReadConfiguration(form, CableUnits.C);
                    Assert.Equal(2m, SerialReadTests.Value(form, "statisticsIntervalDaysNUD"));

                    // With C given first, port 0 is C's, and deleting its link unplugs it.
                    File.Delete(units.CablePorts[0]);
                    SerialReadTests.ReadConfiguration(form, CableUnits.C);
                    Ui.WaitForForm<myMessageBox>(box => box.myMessageBoxLabel.Text == "ESN is no longer connected. Please connect the GallaZo and try again.", 1000);
                }
                finally
                {
                    Ui.Run(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void AUnitThatAnswersOnlyInARetryRoundIsListedAndTheGpsGroupStaysLocked()
        {
            using (StandIns units = new StandIns(new[] { CableUnits.C }, new uint[0]))
            {
                // Continuous GPS mode on (bit 6 of the first operational byte): without the
                // activation code the read locks the GPS group.
                string operational = units.Get(CableUnits.C)["cfg42"], firmware = units.Get(CableUnits.C)["fw"];
                // Characters 6 and 7 are frame byte 3, the first operational byte. 0x41 has bit 6
                // set.
                units.Set(CableUnits.C, "cfg42", operational.Substring(0, 6) + "41" + operational.Substring(8));
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    Assert.Contains("Warning", SerialReadTests.ReadConfiguration(form, CableUnits.C));
                    GroupBox gps = Ui.Get<GroupBox>(form, "groupBox3");
                    Ui.Run(() => Ui.Reveal(gps));
                    Assert.False(Ui.Run(() => gps.Enabled));

                    // A firmware reply the program does not know fails the first pass; the unit
                    // answers again in time for the retry round.
                    units.Set(CableUnits.C, "fw", "1.4.1.2.0");
                    string log = Path.GetFullPath("C:/Taltevia/Files/Error.Log2");
                    // Lines already in the log are counted so that only lines written by this
                    // refresh are searched.
                    int logged = File.ReadAllLines(log).Length;
                    Ui.Click(form, "refreshESNButton");
                    DateTime end = DateTime.Now.AddSeconds(60);
                    // A "Command Error" line ending in C's port marks the failed first pass. Only
                    // after it is the known firmware put back, so the retry round gets a reply it
                    // can list.
                    while (!File.ReadAllLines(log).Skip(logged).Any(line => line.Contains("Command Error") && line.EndsWith(units.CablePorts[0])) && DateTime.Now < end)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    units.Set(CableUnits.C, "fw", firmware);
                    RadioButton serial = Ui.Get<RadioButton>(form, "serialPortRadioButton");
                    // The serial radio button comes back on when the scan ends. Both waits share
                    // the same 60 s deadline.
                    while (!Ui.Run(() => serial.Enabled) && DateTime.Now < end)
                    {
                        System.Threading.Thread.Sleep(200);
                    }

                    Assert.Equal(new[] { "2600001|213" }, Rows(form));
                    // The refresh leaves the GPS group locked from the earlier read.
                    Assert.False(Ui.Run(() => gps.Enabled));
                }
                finally
                {
                    Ui.Run(() => form.Dispose());
                }
            }
        }

        private static string[] Rows(geminiConfigToolForm form)
        {
            ListView list = Ui.Get<ListView>(form, "firmwareESNListView");
            // Each row as "ESN|firmware", from the row text and its second column.
            return Ui.Run(() => list.Items.Cast<ListViewItem>().Select(item => item.Text + "|" + item.SubItems[1].Text).ToArray());
        }
    }
}
