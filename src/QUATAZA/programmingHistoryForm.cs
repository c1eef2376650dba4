using System.IO;
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// Lists the lines of the programming history (date, ESN, master ESN, product type, product ID);
	/// on OK, selectedLine is the chosen line's index in the file, split on '\n' as the caller splits it.
	/// </summary>
	public partial class programmingHistoryForm : Form
	{
		public int selectedLine;

		public programmingHistoryForm()
		{
			InitializeComponent();
			// The caller creates the file and keeps it open for reading while this dialog is shown.
			string[] lines = File.ReadAllText("C:/Taltevia/Files/History.thist2").Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string[] fields = lines[i].Split(',');
				if (fields.Length < 6)
				{
					continue;
				}
				ListViewItem row = new ListViewItem(new string[] { fields[0], fields[1], fields[2], fields[3], fields[4] });
				row.Tag = i;
				historyListView.Items.Add(row);
			}
		}

		private void historyListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = historyListView.SelectedItems.Count == 1;
			if (okButton.Enabled)
			{
				selectedLine = (int)historyListView.SelectedItems[0].Tag;
			}
		}
	}
}
