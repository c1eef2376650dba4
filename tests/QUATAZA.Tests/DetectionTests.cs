using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    /// <summary>Refresh ESNs against the device stand-ins, once per connection type.</summary>
    public class DetectionTests
    {
        [Fact]
        public void RefreshWithSerialListsEachCableUnit()
        {
            // A GallaZo Solar, a GallaZo C and a B unit: each family answers the firmware and
            // hardware queries in its own frame lengths.
            using (StandIns units = new StandIns(new uint[] { 2370001, 2600001, 1234567 }, new uint[0]))
            {
                string[][] rows = Refresh("serialPortRadioButton");

                Assert.Equal(new[]
                {
                    new[] { "2370001", "2.1.0.5", units.CablePorts[0] },
                    new[] { "2600001", "213", units.CablePorts[1] },
                    new[] { "1234567", "1412", units.CablePorts[2] },
                }, rows.Select(row => row.Take(3).ToArray()));
            }
        }

        [Fact]
        public void RefreshWithBluetoothListsEachUnitInRange()
        {
            using (StandIns units = new StandIns(new uint[0], new uint[] { 2370002, 4300001 }))
            {
                // Beaconing: bit 1 of the unit's power/flags block.
                units.Set(4300001, "cfgCC", "AA06CC020000");

                string[][] rows = Refresh("bluetoothRadioButton");

                Assert.Equal(new[]
                {
                    new[] { "2370002", "2.1.0.5", units.DonglePort, "CONNECTABLE" },
                    new[] { "4300001", "2.1.3.0", units.DonglePort, "BEACONING" },
                }, rows.OrderBy(row => row[0]));
            }
        }

        /// <summary>Opens the main window, picks the connection, clicks Refresh ESNs and returns the listed rows once the scan is over.</summary>
        private static string[][] Refresh(string connection)
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                RadioButton radioButton = Ui.Get<RadioButton>(form, connection);
                Ui.Run(() => radioButton.Checked = true);
                Ui.Run(() => Ui.Get<Button>(form, "refreshESNButton").PerformClick());
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!Ui.Run(() => radioButton.Enabled) && DateTime.Now < end)
                {
                    System.Threading.Thread.Sleep(200);
                }
                ListView list = Ui.Get<ListView>(form, "firmwareESNListView");
                return Ui.Run(() => list.Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray());
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }
    }
}
