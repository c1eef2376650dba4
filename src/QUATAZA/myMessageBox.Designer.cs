namespace QUATAZA
{
	partial class myMessageBox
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(myMessageBox));
			this.OKButton = new System.Windows.Forms.Button();
			this.myMessageBoxLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OKButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.OKButton.FlatAppearance.BorderSize = 0;
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// myMessageBoxLabel
			// 
			resources.ApplyResources(this.myMessageBoxLabel, "myMessageBoxLabel");
			this.myMessageBoxLabel.Name = "myMessageBoxLabel";
			// 
			// myMessageBox
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.OKButton;
			this.ControlBox = false;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.myMessageBoxLabel);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "myMessageBox";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.myMessageBox_Activated);
			this.Load += new System.EventHandler(this.myMessageBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Label myMessageBoxLabel;
	}
}
