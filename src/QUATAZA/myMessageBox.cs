/*
 * A message dialog that sizes itself from its label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUATAZA
{
	public partial class myMessageBox : Form
	{
		public myMessageBox(string message, string title, bool buttonShow)
		{
			InitializeComponent();
			StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			myMessageBoxLabel.Text = message;
			// The form starts 100 pixels taller than the label. On activation it shrinks to the
			// label's exact size.
			this.Width = myMessageBoxLabel.Width;
			this.Height = myMessageBoxLabel.Height + 100;
			OKButton.Visible = buttonShow;
			this.Refresh();
		}

		public myMessageBox(string message, string title, bool buttonShow, int textAlignment)
		{
			InitializeComponent();
			StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			myMessageBoxLabel.Text = message;
			this.Width = myMessageBoxLabel.Width;
			this.Height = myMessageBoxLabel.Height + 100;
			// Only the value 1 switches to TopLeft. Any other value keeps the designer's
			// alignment.
			if (textAlignment == 1)
			{
				myMessageBoxLabel.TextAlign = ContentAlignment.TopLeft;
			}
			OKButton.Visible = buttonShow;
			this.Refresh();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Clicking OK disposes the whole form.
			base.Dispose();
		}

		private void myMessageBox_Load(object sender, EventArgs e)
		{
			Activate();
		}

		private void myMessageBox_Activated(object sender, EventArgs e)
		{
			this.Width = myMessageBoxLabel.Width;
			this.Height = myMessageBoxLabel.Height;
		}
	}
}
