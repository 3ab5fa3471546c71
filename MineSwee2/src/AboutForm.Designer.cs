using System.Drawing;
using System.Windows.Forms;

namespace MineSwee___2
{
	public partial class AboutForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label nameLabel;

		private System.Windows.Forms.Button okButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.nameLabel.AutoSize = true;
			this.nameLabel.BackColor = Color.Transparent;
			this.nameLabel.Font = new Font("Tahoma", 14.25f, FontStyle.Bold);
			this.nameLabel.ForeColor = Color.MidnightBlue;
			this.nameLabel.Location = new Point(20, 20);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "MineSwee++ 2";
			this.okButton.BackColor = Color.FromArgb(173, 173, 226);
			this.okButton.FlatStyle = FlatStyle.Flat;
			this.okButton.Location = new Point(305, 262);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(80, 24);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += okButton_Click;
			base.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Properties.Resources.AboutBackground;
			base.ClientSize = new Size(400, 300);
			base.Controls.Add(this.nameLabel);
			base.Controls.Add(this.okButton);
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ForeColor = Color.DarkBlue;
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AboutForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "MineSwee++ 2";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
