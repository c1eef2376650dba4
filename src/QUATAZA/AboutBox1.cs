using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace QUATAZA
{
	/// <summary>
	/// Help > About: the program's name, version and copyright, taken from the assembly.
	/// </summary>
	public class AboutBox1 : Form
	{
		public AboutBox1()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			string productName = product != null ? product.Product : assembly.GetName().Name;

			addLabel(productName, 15);
			addLabel("Version " + assembly.GetName().Version.ToString(), 40);
			addLabel(copyright != null ? copyright.Copyright : "", 65);

			Button okButton = new Button();
			okButton.DialogResult = DialogResult.OK;
			okButton.Name = "okButton";
			okButton.Text = "&OK";
			okButton.Location = new Point(205, 100);
			Controls.Add(okButton);

			AcceptButton = okButton;
			// Escape presses the same button, so closing by keyboard always returns OK.
			CancelButton = okButton;
			Text = "About " + productName;
			ClientSize = new Size(290, 135);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Each label sizes itself to its text at x 12, and y is its top edge in client
		/// coordinates.
		/// </summary>
		private void addLabel(string text, int y)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(12, y);
			label.Text = text;
			Controls.Add(label);
		}
	}
}
