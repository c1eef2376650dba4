namespace QUATAZA
{
	partial class programmingGeminisForm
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
			this.unitListView = new System.Windows.Forms.ListView();
			this.esnColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.firmwareColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.portColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.statusColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.programmingProgressBar = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.startButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// unitListView
			// 
			this.unitListView.CheckBoxes = true;
			this.unitListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.esnColumnHeader,
			this.firmwareColumnHeader,
			this.portColumnHeader,
			this.statusColumnHeader});
			this.unitListView.FullRowSelect = true;
			this.unitListView.Location = new System.Drawing.Point(12, 12);
			this.unitListView.Name = "unitListView";
			this.unitListView.Size = new System.Drawing.Size(460, 200);
			this.unitListView.UseCompatibleStateImageBehavior = false;
			this.unitListView.View = System.Windows.Forms.View.Details;
			// 
			// esnColumnHeader
			// 
			this.esnColumnHeader.Text = "ESN";
			this.esnColumnHeader.Width = 90;
			// 
			// firmwareColumnHeader
			// 
			this.firmwareColumnHeader.Text = "Firmware";
			this.firmwareColumnHeader.Width = 90;
			// 
			// portColumnHeader
			// 
			this.portColumnHeader.Text = "Port";
			this.portColumnHeader.Width = 100;
			// 
			// statusColumnHeader
			// 
			this.statusColumnHeader.Text = "Status";
			this.statusColumnHeader.Width = 170;
			// 
			// programmingProgressBar
			// 
			this.programmingProgressBar.Location = new System.Drawing.Point(12, 222);
			this.programmingProgressBar.Name = "programmingProgressBar";
			this.programmingProgressBar.Size = new System.Drawing.Size(460, 20);
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(12, 250);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(460, 36);
			this.statusLabel.Text = "Tick the GALLAZOs to program and press Program.";
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(316, 292);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(75, 23);
			this.startButton.Text = "Program";
			this.startButton.UseVisualStyleBackColor = true;
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(397, 292);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// programmingGeminisForm
			// 
			this.AcceptButton = this.startButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(484, 327);
			this.Controls.Add(this.unitListView);
			this.Controls.Add(this.programmingProgressBar);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "programmingGeminisForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Programming GALLAZOs";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.programmingGeminisForm_FormClosed);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView unitListView;
		private System.Windows.Forms.ColumnHeader esnColumnHeader;
		private System.Windows.Forms.ColumnHeader firmwareColumnHeader;
		private System.Windows.Forms.ColumnHeader portColumnHeader;
		private System.Windows.Forms.ColumnHeader statusColumnHeader;
		private System.Windows.Forms.ProgressBar programmingProgressBar;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Button closeButton;
	}
}
