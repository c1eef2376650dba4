using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    public class ProgrammingTests
    {
        private const string HistoryFile = "C:/Taltevia/Files/History.thist2";

        /// <summary>Lists the units in the main window as a scan does, changes the hysteresis and presses Program.</summary>
        private static programmingGeminisForm OpenProgramming(geminiConfigToolForm form, string[][] rows, bool bluetooth)
        {
            ListView list = Ui.Get<ListView>(form, "firmwareESNListView");
            Ui.Run(() =>
            {
                Ui.Get<RadioButton>(form, bluetooth ? "bluetoothRadioButton" : "serialPortRadioButton").Checked = true;
                foreach (string[] row in rows)
                {
                    list.Items.Add(new ListViewItem(row));
                }
                Ui.Get<NumericUpDown>(form, "hysteresisNUD").Value = 9;
            });
            File.WriteAllText(HistoryFile, "");
            Ui.Start(() => Ui.Call(form, "programButton_Click", null, EventArgs.Empty));
            return Ui.WaitForForm<programmingGeminisForm>();
        }

        /// <summary>Presses the dialog's Program and waits for the work to end; gives each row's status.</summary>
        private static string[] Program(programmingGeminisForm dialog)
        {
            Ui.Run(() => Ui.Get<Button>(dialog, "startButton").PerformClick());
            Ui.Get<Thread>(dialog, "worker").Join();
            ListView rows = Ui.Get<ListView>(dialog, "unitListView");
            return Ui.Run(() => rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[3].Text).ToArray());
        }

        /// <summary>The ESN of each history line.</summary>
        private static string[] HistoryEsns()
        {
            return File.ReadAllLines(HistoryFile).Select(line => line.Split(',')[1]).ToArray();
        }

        /// <summary>The hysteresis byte of the unit's operational configuration (frame byte 8).</summary>
        private static string Hysteresis(StandIns units, uint esn)
        {
            return units.Get(esn)["cfg42"].Substring(16, 2);
        }

        private static void MenusComeBack(geminiConfigToolForm form)
        {
            ToolStripMenuItem read = Ui.Get<ToolStripMenuItem>(form, "readConfigurationFromDeviceToolStripMenuItem");
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!Ui.Run(() => read.Enabled) && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            Assert.True(Ui.Run(() => read.Enabled));
        }

        [Fact]
        public void CableProgrammingWritesEachConnectedUnitAndReportsTheUnpluggedOne()
        {
            using (StandIns units = new StandIns(new uint[] { 2370001, 2600001, 2370003 }, new uint[0]))
            {
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    string[][] rows = units.CablePorts.Select((port, i) => new[] { new[] { "2370001", "2600001", "2370003" }[i], "2.1.0.5", port, "9600", "N/A" }).ToArray();
                    programmingGeminisForm dialog = OpenProgramming(form, rows, false);
                    // The third unit's cable is pulled out before programming starts.
                    File.Delete(units.CablePorts[2]);

                    Assert.Equal(new[] { "Programmed", "Programmed", "Not connected" }, Program(dialog));
                    Assert.Equal(new[] { "24", "24", "14" }, new uint[] { 2370001, 2600001, 2370003 }.Select(esn => Hysteresis(units, esn)));
                    Assert.Equal(new[] { "1", "1", "0" }, new uint[] { 2370001, 2600001, 2370003 }.Select(esn => units.Get(esn)["commits"]));
                    Assert.Equal(new[] { "2370001", "2600001" }, HistoryEsns());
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
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                programmingGeminisForm dialog = OpenProgramming(form, new[] { new[] { "2370001", "2.1.0.5", "/dev/ttyUSB-absent", "9600", "N/A" } }, false);
                Assert.False(Ui.Run(() => Ui.Get<ToolStripMenuItem>(form, "readConfigurationFromDeviceToolStripMenuItem").Enabled));
                Ui.Run(() => Ui.Get<Button>(dialog, "closeButton").PerformClick());
                MenusComeBack(form);
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void BluetoothProgrammingWritesTheUnitInRangeAndReportsTheOneOutOfRange()
        {
            using (StandIns units = new StandIns(new uint[0], new uint[] { 2370002 }))
            {
                geminiConfigToolForm form = Ui.OpenMainWindow();
                try
                {
                    string[][] rows = { new[] { "2370002", "2.1.0.5", units.DonglePort, "CONNECTABLE" }, new[] { "2370009", "2.1.0.5", units.DonglePort, "CONNECTABLE" } };
                    programmingGeminisForm dialog = OpenProgramming(form, rows, true);

                    Assert.Equal(new[] { "Programmed", "Not programmed" }, Program(dialog));
                    Assert.Equal("24", Hysteresis(units, 2370002));
                    Assert.Equal("1", units.Get(2370002)["commits"]);
                    Assert.Equal(new[] { "2370002" }, HistoryEsns());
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
