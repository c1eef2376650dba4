using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using QUATAZA.Bluetooth.Utils;
using Xunit;

namespace QUATAZA.Tests
{
    public class ProgrammingTests
    {
        internal const string HistoryFile = "C:/Taltevia/Files/History.thist2";

        public ProgrammingTests()
        {
            // As at the program's start, no programming run has ended. (After a run over Bluetooth
            // nothing takes the status back: Refresh ESNs stopped the main window's timer.)
            ProgrammingStatus.SetProgrammingStatus(false);
        }

        /// <summary>Sets the hysteresis and presses Program on a window that listed its units; returns the programming dialog.</summary>
        internal static programmingGeminisForm OpenProgramming(geminiConfigToolForm form, int hysteresis)
        {
            Ui.Run(() => Ui.Get<NumericUpDown>(form, "hysteresisNUD").Value = hysteresis);
            Ui.StartClick(form, "programButton");
            return Ui.WaitForForm<programmingGeminisForm>();
        }

        /// <summary>Presses the dialog's Program and waits for the work to end; gives each row's ESN and status, by ESN.</summary>
        internal static string[] Program(programmingGeminisForm dialog)
        {
            Ui.Run(() => Ui.Get<Button>(dialog, "startButton").PerformClick());
            Ui.Get<Thread>(dialog, "worker").Join();
            ListView rows = Ui.Get<ListView>(dialog, "unitListView");
            return Ui.Run(() => rows.Items.Cast<ListViewItem>().Select(r => r.Text + " " + r.SubItems[3].Text).OrderBy(row => row).ToArray());
        }

        /// <summary>The fields of each history line.</summary>
        private static string[][] History()
        {
            return File.ReadAllLines(HistoryFile).Select(line => line.Split(',')).ToArray();
        }

        /// <summary>The hysteresis byte of the unit's operational configuration (frame byte 8).</summary>
        private static string Hysteresis(StandIns units, uint esn)
        {
            return units.Get(esn)["cfg42"].Substring(16, 2);
        }

        /// <summary>Waits until the main window's timer has taken the finished run back and given the menus back.</summary>
        internal static void MenusComeBack(geminiConfigToolForm form)
        {
            ToolStripMenuItem read = Ui.Get<ToolStripMenuItem>(form, "readConfigurationFromDeviceToolStripMenuItem");
            DateTime end = DateTime.Now.AddSeconds(15);
            while ((!Ui.Run(() => read.Enabled) || ProgrammingStatus.GetProgrammingStatus()) && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            Assert.True(Ui.Run(() => read.Enabled));
            Assert.False(ProgrammingStatus.GetProgrammingStatus());
        }

        [Fact]
        public void CableProgrammingWritesEachConnectedUnitAndReportsTheUnpluggedOne()
        {
            using (StandIns units = new StandIns(new uint[] { 2370001, 2600001, 2370003 }, new uint[0]))
            {
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    File.WriteAllText(HistoryFile, "");
                    programmingGeminisForm dialog = OpenProgramming(form, 9);
                    // The third unit's cable is pulled out before programming starts.
                    File.Delete(units.CablePorts[2]);

                    Assert.Equal(new[] { "2370001 Programmed", "2370003 Not connected", "2600001 Programmed" }, Program(dialog));
                    Assert.Equal(new[] { "24", "24", "14" }, new uint[] { 2370001, 2600001, 2370003 }.Select(esn => Hysteresis(units, esn)));
                    Assert.Equal(new[] { "1", "1", "0" }, new uint[] { 2370001, 2600001, 2370003 }.Select(esn => units.Get(esn)["commits"]));
                    // date,esn,masterESN,productType,productID,profile: the master ESN is the run's first unit.
                    string[][] history = History();
                    Assert.Equal(new[] { "2370001", "2370001", "GallaZo Solar", "N/A" }, history[0].Skip(1).Take(4));
                    Assert.Equal(new[] { "2600001", "2370001", "GallaZo C" }, history[1].Skip(1).Take(3));
                    Assert.Equal(2, history.Length);
                    Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$"), history[0][0]);
                    // The profile, as hex, in the layout of a profile file with its CRC24. Profile
                    // byte n holds the frames' payload byte n + 2: hysteresis (op frame [8]) at 6,
                    // the motion frames from 37 and 54, the health check from 111.
                    byte[] profile = ByteUtil.StringToByteArray(history[0][5]);
                    Assert.Equal(128, profile.Length);
                    Assert.Equal(0xAC, profile[0]);
                    Assert.True(CRCFunctions.Check24CRC(profile, 128));
                    Assert.Equal(9 << 2, profile[6]);
                    Assert.Equal(ProgrammingData.motCfg.Skip(3).Take(17), profile.Skip(37).Take(17));
                    Assert.Equal(ProgrammingData.motCfgC.Skip(3).Take(17), profile.Skip(54).Take(17));
                    Assert.Equal(ProgrammingData.healthCheckIntCfg.Skip(3).Take(2), profile.Skip(111).Take(2));
                    Ui.Run(() => dialog.Close());
                    MenusComeBack(form);
                }
                finally
                {
                    Ui.Run(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void ClosingBeforeProgrammingGivesTheMainWindowItsMenusBack()
        {
            using (StandIns units = new StandIns(new uint[] { 2370001 }, new uint[0]))
            {
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    programmingGeminisForm dialog = OpenProgramming(form, 9);
                    // The menus stay off while the dialog is open, past the timer's ticks (500 ms).
                    Thread.Sleep(1500);
                    Assert.False(Ui.Run(() => Ui.Get<ToolStripMenuItem>(form, "readConfigurationFromDeviceToolStripMenuItem").Enabled));
                    Ui.Run(() => Ui.Get<Button>(dialog, "closeButton").PerformClick());
                    MenusComeBack(form);
                }
                finally
                {
                    Ui.Run(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void BluetoothProgrammingWritesTheUnitInRangeAndReportsTheOneOutOfRange()
        {
            using (StandIns units = new StandIns(new uint[0], new uint[] { 2370002, 2370009 }))
            {
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    Ui.RefreshESNs(form, "bluetoothRadioButton");
                    File.WriteAllText(HistoryFile, "");
                    programmingGeminisForm dialog = OpenProgramming(form, 9);
                    // The second unit, listed by the scan, is out of range (silent) when programming starts.
                    units.Set(2370009, "bootloader", 1);

                    Assert.Equal(new[] { "2370002 Programmed", "2370009 Not programmed" }, Program(dialog));
                    Assert.Equal("24", Hysteresis(units, 2370002));
                    Assert.Equal("1", units.Get(2370002)["commits"]);
                    Assert.Equal(new[] { "2370002" }, History().Select(line => line[1]));
                    Ui.Run(() => dialog.Close());
                }
                finally
                {
                    Ui.Run(() => form.Dispose());
                }
            }
        }
    }
}
