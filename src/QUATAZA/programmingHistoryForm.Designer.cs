namespace QUATAZA
{
	partial class programmingHistoryForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.historyListView = new System.Windows.Forms.ListView();
			this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.esnColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.masterEsnColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.productTypeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.productIdColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// historyListView
			// 
			this.historyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.dateColumnHeader,
			this.esnColumnHeader,
			this.masterEsnColumnHeader,
			this.productTypeColumnHeader,
			this.productIdColumnHeader});
			this.historyListView.FullRowSelect = true;
			this.historyListView.HideSelection = false;
			this.historyListView.Location = new System.Drawing.Point(12, 12);
			this.historyListView.MultiSelect = false;
			this.historyListView.Name = "historyListView";
			this.historyListView.Size = new System.Drawing.Size(520, 260);
			this.historyListView.UseCompatibleStateImageBehavior = false;
			this.historyListView.View = System.Windows.Forms.View.Details;
			this.historyListView.SelectedIndexChanged += new System.EventHandler(this.historyListView_SelectedIndexChanged);
			// 
			// dateColumnHeader
			// 
			this.dateColumnHeader.Text = "Date";
			this.dateColumnHeader.Width = 130;
			// 
			// esnColumnHeader
			// 
			this.esnColumnHeader.Text = "ESN";
			this.esnColumnHeader.Width = 90;
			// 
			// masterEsnColumnHeader
			// 
			this.masterEsnColumnHeader.Text = "Master ESN";
			this.masterEsnColumnHeader.Width = 90;
			// 
			// productTypeColumnHeader
			// 
			this.productTypeColumnHeader.Text = "Product Type";
			this.productTypeColumnHeader.Width = 110;
			// 
			// productIdColumnHeader
			// 
			this.productIdColumnHeader.Text = "Product ID";
			this.productIdColumnHeader.Width = 80;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(376, 282);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(457, 282);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// programmingHistoryForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(544, 317);
			this.Controls.Add(this.historyListView);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "programmingHistoryForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Programming History";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView historyListView;
		private System.Windows.Forms.ColumnHeader dateColumnHeader;
		private System.Windows.Forms.ColumnHeader esnColumnHeader;
		private System.Windows.Forms.ColumnHeader masterEsnColumnHeader;
		private System.Windows.Forms.ColumnHeader productTypeColumnHeader;
		private System.Windows.Forms.ColumnHeader productIdColumnHeader;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
