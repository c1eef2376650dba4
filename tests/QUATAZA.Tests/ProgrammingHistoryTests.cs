/*
 * Checks Open Programming History end to end. Two cable runs program the same unit, first with
 * hysteresis 7 and then 11, and each adds a line to the history file. The main window's
 * hysteresis, beaconing interval and ESN verification are then changed, so any value that comes
 * back can only come from the chosen history line. Choosing the second line must restore that
 * run's settings and must not raise a new mixed-products alert.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    public class ProgrammingHistoryTests
    {
        /// <summary>How many mixed-products alerts are shown.</summary>
        private static int Alerts(geminiConfigToolForm form)
        {
            // The alert title is read from the form's own field and counted among the visible
            // myMessageBox windows; the test compares the count before and after loading a line.
            string title = Ui.Get<string>(form, "mixedProductsWithMotionTitle");
            return Ui.Run(() => Application.OpenForms.OfType<myMessageBox>().Count(f => f.Visible && f.Text == title));
        }

        [Fact]
        public async Task HistoryListsTheLinesAndLoadsTheChosenOneIntoTheForm()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                // Two runs program a Solar with a hysteresis of 7, then 11, both with a beaconing
                // interval of 90 s and ESN verification; a blank line comes first in the file, so
                // the chosen row must still name its own line of the file.
                NumericUpDown beaconingNUD = Ui.Get<NumericUpDown>(form, "beaconingIntervalNUD");
                CheckBox esnVerify = Ui.Get<CheckBox>(form, "esnVerify");
                Ui.Run(() => { Ui.Get<CheckBox>(form, "bluetoothSensorCheckBox").Checked = Ui.Get<CheckBox>(form, "checkBoxBeaconingEnabled").Checked = true; });
                Ui.Run(() => { beaconingNUD.Value = 90; esnVerify.Checked = true; });
                // The file starts as a single blank line, so the two runs' lines land after it and
                // the listed rows no longer match file positions one to one.
                File.WriteAllText(ProgrammingTests.HistoryFile, "\r\n");
                using (StandIns units = new StandIns(new uint[] { 2370001 }, new uint[0]))
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                    foreach (int hysteresis in new[] { 7, 11 })
                    {
                        programmingGeminisForm dialog = ProgrammingTests.OpenProgramming(form, hysteresis);
                        Assert.Equal(new[] { "2370001 Programmed" }, ProgrammingTests.Program(dialog));
                        Ui.Run(() => dialog.Close());
                        // The next run opens the programming dialog again, so it waits until the
                        // main window has given its menus back and the programming status is
                        // cleared.
                        ProgrammingTests.MenusComeBack(form);
                    }
                }
                // A GallaZo C listed beside the Solar, no B: no mixed-products alert is due.
                using (StandIns units = new StandIns(new uint[] { 2370001, 2600001 }, new uint[0]))
                {
                    Ui.RefreshESNs(form, "serialPortRadioButton");
                }
                NumericUpDown hysteresisNUD = Ui.Get<NumericUpDown>(form, "hysteresisNUD");
                // Values that differ from the second run's (11, 90, checked), so each assertion
                // after loading proves the history line set them.
                Ui.Run(() => { hysteresisNUD.Value = 3; beaconingNUD.Value = 60; esnVerify.Checked = false; });
                int alertsBefore = Alerts(form);

                // The click is started as a task because its handler shows the history dialog and
                // only returns after OK is pressed.
                Task opened = Ui.StartClick(form, "openProgrammingHistoryToolStripMenuItem");
                programmingHistoryForm history = Ui.WaitForForm<programmingHistoryForm>();
                ListView rows = Ui.Get<ListView>(history, "historyListView");
                Assert.Equal(new[] { "2370001", "2370001" }, Ui.Run(() => rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text).ToArray()));
                Ui.Run(() => rows.Items[1].Selected = true);
                Ui.Run(() => Ui.Get<Button>(history, "okButton").PerformClick());
                // Task.WhenAny returning the click's own task rather than the 20 s delay means the
                // menu handler finished.
                Assert.Same(opened, await Task.WhenAny(opened, Task.Delay(20000)));

                Assert.Equal(2, Ui.Run(() => history.selectedLine));
                Assert.Equal(11, Ui.Run(() => hysteresisNUD.Value));
                Assert.Equal(new[] { "90", "True" }, Ui.Run(() => new[] { beaconingNUD.Value.ToString(), esnVerify.Checked.ToString() }));
                Assert.Equal(alertsBefore, Alerts(form));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }
    }
}
