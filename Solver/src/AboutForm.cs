/*
 * The About dialog opened by the main form's About button: the program's name over the About
 * background, and a button that closes it.
 */
using System;
using System.Windows.Forms;

namespace Solver
{
	public partial class AboutForm: Form
	{
		public AboutForm()
		{
			InitializeComponent();
		}
		
		void okButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
