using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using QUATAZA.Bluetooth.Utils;
using Xunit;

namespace QUATAZA.Tests
{
    public class ProgrammingHistoryTests
    {
        private const string HistoryFile = "C:/Taltevia/Files/History.thist2";

        /// <summary>The history line of the configuration the form would program now, with this hysteresis.</summary>
        private static string LineWithHysteresis(geminiConfigToolForm form, int hysteresis, uint esn)
        {
            NumericUpDown hysteresisNUD = Ui.Get<NumericUpDown>(form, "hysteresisNUD");
            Ui.Run(() => hysteresisNUD.Value = hysteresis);
            Ui.Call(form, "sendConfigurationParameters");
            return programmingGeminisForm.historyLine(new DateTime(2024, 5, 6, 7, 8, 9), esn, 2370001, "GallaZo Solar", "N/A", programmingGeminisForm.programmedProfile());
        }

        /// <summary>How many mixed-products alerts are shown.</summary>
        private static int Alerts(geminiConfigToolForm form)
        {
            string title = Ui.Get<string>(form, "mixedProductsWithMotionTitle");
            return Ui.Run(() => Application.OpenForms.OfType<myMessageBox>().Count(f => f.Visible && f.Text == title));
        }

        [Fact]
        public void HistoryLineHoldsTheUnitAndTheProgrammedProfileAsHexWithItsCrc24()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                string[] fields = LineWithHysteresis(form, 9, 2370002).Split(',');
                Assert.Equal(new[] { "2024-05-06 07:08:09", "2370002", "2370001", "GallaZo Solar", "N/A" }, fields.Take(5));
                Assert.Equal(6, fields.Length);
                byte[] profile = ByteUtil.StringToByteArray(fields[5]);
                Assert.Equal(128, profile.Length);
                Assert.Equal(0xAC, profile[0]);
                Assert.True(CRCFunctions.Check24CRC(profile, 128));
                // Profile byte n holds the frames' payload byte n + 2: hysteresis (op frame [8]) at 6,
                // the motion frames from 37 and 54, the health check from 111.
                Assert.Equal(9 << 2, profile[6]);
                Assert.Equal(ProgrammingData.motCfg.Skip(3).Take(17), profile.Skip(37).Take(17));
                Assert.Equal(ProgrammingData.motCfgC.Skip(3).Take(17), profile.Skip(54).Take(17));
                Assert.Equal(ProgrammingData.healthCheckIntCfg.Skip(3).Take(2), profile.Skip(111).Take(2));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        [Fact]
        public async Task HistoryListsTheLinesAndLoadsTheChosenOneIntoTheForm()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                // A blank line first: the chosen row must still name its own line of the file.
                File.WriteAllText(HistoryFile, "\r\n" + LineWithHysteresis(form, 7, 2370002) + "\r\n" + LineWithHysteresis(form, 11, 2370003) + "\r\n");
                NumericUpDown hysteresisNUD = Ui.Get<NumericUpDown>(form, "hysteresisNUD");
                Ui.Run(() => hysteresisNUD.Value = 3);
                // GallaZo Cs and Solars listed, no B: no mixed-products alert is due.
                form._areAnyGallaZoC = true;
                int alertsBefore = Alerts(form);

                var opened = Ui.Start(() => Ui.Call(form, "openProgrammingHistoryToolStripMenuItem_Click", null, EventArgs.Empty));
                programmingHistoryForm history = Ui.WaitForForm<programmingHistoryForm>();
                ListView rows = Ui.Get<ListView>(history, "historyListView");
                Assert.Equal(new[] { "2370002", "2370003" }, Ui.Run(() => rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text).ToArray()));
                Ui.Run(() => rows.Items[1].Selected = true);
                Ui.Run(() => Ui.Get<Button>(history, "okButton").PerformClick());
                Assert.Same(opened, await Task.WhenAny(opened, Task.Delay(20000)));

                Assert.Equal(2, Ui.Run(() => history.count));
                Assert.Equal(11, Ui.Run(() => hysteresisNUD.Value));
                Assert.Equal(alertsBefore, Alerts(form));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }
    }
}
