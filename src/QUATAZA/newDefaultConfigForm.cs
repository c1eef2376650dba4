/*
 * A Yes/No dialog that confirms restoring default settings and brings itself to the front when it
 * loads.
 */
using System;
using System.Windows.Forms;

namespace QUATAZA
{
	public partial class newDefaultConfigForm : Form
	{
		public newDefaultConfigForm()
		{
			InitializeComponent();
		}

		private void newDefaultConfigForm_Load(object sender, EventArgs e)
		{
			Activate();
		}
	}
}
