using System;
using System.Windows.Forms;

namespace MineSwee___2
{
	// The About dialog opened by the main form's About button: the game's name over the About
	// background, and a button that closes it

	public partial class AboutForm : System.Windows.Forms.Form
	{
		public AboutForm()
		{
			this.InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}
	}
}
