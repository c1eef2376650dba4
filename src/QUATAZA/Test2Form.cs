/*
 * Shows the given unit rows in a list filling the window; each row keeps up to five cells, with
 * blanks for missing ones.
 */
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// Tools > Test2 (engineering build only): lists the units it is given.
	/// </summary>
	public class Test2Form : Form
	{
		public Test2Form(ListViewItem[] esnList)
		{
			InitializeComponent();
			deviceTestingForm.listUnits(unitListView, esnList, unitListView.Columns.Count);
		}

		private void InitializeComponent()
		{
			this.unitListView = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// unitListView
			// 
			this.unitListView.Columns.Add("ESN", 90);
			this.unitListView.Columns.Add("FW Version", 80);
			this.unitListView.Columns.Add("COM Port", 90);
			this.unitListView.Columns.Add("Status", 90);
			this.unitListView.Columns.Add("HW SKU ID", 80);
			this.unitListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.unitListView.FullRowSelect = true;
			this.unitListView.Name = "unitListView";
			this.unitListView.View = System.Windows.Forms.View.Details;
			// 
			// Test2Form
			// 
			this.ClientSize = new System.Drawing.Size(460, 240);
			this.Controls.Add(this.unitListView);
			this.Name = "Test2Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Test2";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView unitListView;
	}
}
