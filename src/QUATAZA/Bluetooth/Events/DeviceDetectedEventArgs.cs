using System.Windows.Forms;

namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Carries the list view row of a detected device.
    /// </summary>
    public class DeviceDetectedEventArgs : global::System.EventArgs
    {
        public ListViewItem item;

        public DeviceDetectedEventArgs(ListViewItem item)
        {
            this.item = item;
        }
    }
}
