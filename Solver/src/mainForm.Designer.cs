using System.Windows.Forms;

namespace Solver
{
	partial class mainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Solver.mainForm));
            this.solverBrowser = new System.Windows.Forms.WebBrowser();
            this.maxThinkTimeTrackBar = new System.Windows.Forms.TrackBar();
            this.minValidGenTrackBar = new System.Windows.Forms.TrackBar();
            this.maxThinkTimeLabel = new System.Windows.Forms.Label();
            this.thinkingLabel = new System.Windows.Forms.Label();
            this.thinkProgressBar = new System.Windows.Forms.ProgressBar();
            this.aboutButton = new System.Windows.Forms.Button();
            this.minValidGenLabel = new System.Windows.Forms.Label();
            this.numValidGenLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.maxThinkTimeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minValidGenTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // solverBrowser
            // 
            this.solverBrowser.AllowNavigation = false;
            this.solverBrowser.AllowWebBrowserDrop = false;
            this.solverBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solverBrowser.IsWebBrowserContextMenuEnabled = false;
            this.solverBrowser.Location = new System.Drawing.Point(0, 0);
            this.solverBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.solverBrowser.Name = "solverBrowser";
            this.solverBrowser.ScrollBarsEnabled = false;
            this.solverBrowser.Size = new System.Drawing.Size(996, 621);
            this.solverBrowser.TabIndex = 0;
            this.solverBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // maxThinkTimeTrackBar
            // 
            this.maxThinkTimeTrackBar.AutoSize = false;
            this.maxThinkTimeTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(227)))));
            this.maxThinkTimeTrackBar.LargeChange = 10;
            this.maxThinkTimeTrackBar.Location = new System.Drawing.Point(241, 591);
            this.maxThinkTimeTrackBar.Maximum = 300;
            this.maxThinkTimeTrackBar.Minimum = 1;
            this.maxThinkTimeTrackBar.Name = "maxThinkTimeTrackBar";
            this.maxThinkTimeTrackBar.Size = new System.Drawing.Size(143, 18);
            this.maxThinkTimeTrackBar.TabIndex = 16;
            this.maxThinkTimeTrackBar.TickFrequency = 5;
            this.maxThinkTimeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.maxThinkTimeTrackBar.Value = 80;
            this.maxThinkTimeTrackBar.ValueChanged += new System.EventHandler(this.maxThinkTimeTrackBar_ValueChanged);
            // 
            // minValidGenTrackBar
            // 
            this.minValidGenTrackBar.AutoSize = false;
            this.minValidGenTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(170)))), ((int)(((byte)(227)))));
            this.minValidGenTrackBar.LargeChange = 50000;
            this.minValidGenTrackBar.Location = new System.Drawing.Point(241, 568);
            this.minValidGenTrackBar.Maximum = 300000;
            this.minValidGenTrackBar.Minimum = 5000;
            this.minValidGenTrackBar.Name = "minValidGenTrackBar";
            this.minValidGenTrackBar.Size = new System.Drawing.Size(143, 18);
            this.minValidGenTrackBar.SmallChange = 5000;
            this.minValidGenTrackBar.TabIndex = 15;
            this.minValidGenTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.minValidGenTrackBar.Value = 50000;
            this.minValidGenTrackBar.ValueChanged += new System.EventHandler(this.minValidGenTrackBar_ValueChanged);
            // 
            // maxThinkTimeLabel
            // 
            this.maxThinkTimeLabel.AutoSize = true;
            this.maxThinkTimeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(227)))));
            this.maxThinkTimeLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.maxThinkTimeLabel.Location = new System.Drawing.Point(14, 593);
            this.maxThinkTimeLabel.Name = "maxThinkTimeLabel";
            this.maxThinkTimeLabel.Size = new System.Drawing.Size(200, 13);
            this.maxThinkTimeLabel.TabIndex = 14;
            this.maxThinkTimeLabel.Text = "Maximum time of thinking (seconds): 8.0";
            // 
            // thinkingLabel
            // 
            this.thinkingLabel.AutoSize = true;
            this.thinkingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(170)))), ((int)(((byte)(227)))));
            this.thinkingLabel.Location = new System.Drawing.Point(413, 570);
            this.thinkingLabel.Name = "thinkingLabel";
            this.thinkingLabel.Size = new System.Drawing.Size(83, 13);
            this.thinkingLabel.TabIndex = 18;
            this.thinkingLabel.Text = "[o] is thinking...";
            this.thinkingLabel.Visible = false;
            // 
            // thinkProgressBar
            // 
            this.thinkProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(220)))));
            this.thinkProgressBar.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.thinkProgressBar.Location = new System.Drawing.Point(502, 573);
            this.thinkProgressBar.Name = "thinkProgressBar";
            this.thinkProgressBar.Size = new System.Drawing.Size(250, 10);
            this.thinkProgressBar.TabIndex = 17;
            this.thinkProgressBar.Visible = false;
            // 
            // aboutButton
            // 
            this.aboutButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(226)))));
            this.aboutButton.FlatAppearance.BorderSize = 0;
            this.aboutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.aboutButton.Image = global::Solver.Properties.Resources.AboutButtonIcon;
            this.aboutButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.aboutButton.Location = new System.Drawing.Point(966, 556);
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(24, 24);
            this.aboutButton.TabIndex = 12;
            this.toolTip.SetToolTip(this.aboutButton, "About MineSwee++ 2: Solver");
            this.aboutButton.UseVisualStyleBackColor = false;
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // minValidGenLabel
            // 
            this.minValidGenLabel.AutoSize = true;
            this.minValidGenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(170)))), ((int)(((byte)(227)))));
            this.minValidGenLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.minValidGenLabel.Location = new System.Drawing.Point(14, 570);
            this.minValidGenLabel.Name = "minValidGenLabel";
            this.minValidGenLabel.Size = new System.Drawing.Size(221, 13);
            this.minValidGenLabel.TabIndex = 13;
            this.minValidGenLabel.Text = "Minimum number of valid generations: 50000";
            // 
            // numValidGenLabel
            // 
            this.numValidGenLabel.AutoSize = true;
            this.numValidGenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(227)))));
            this.numValidGenLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.numValidGenLabel.Location = new System.Drawing.Point(413, 593);
            this.numValidGenLabel.Name = "numValidGenLabel";
            this.numValidGenLabel.Size = new System.Drawing.Size(149, 13);
            this.numValidGenLabel.TabIndex = 14;
            this.numValidGenLabel.Text = "Number of valid generations: ";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Solver.Properties.Resources.SolverBackground;
            this.ClientSize = new System.Drawing.Size(996, 621);
            this.Controls.Add(this.maxThinkTimeTrackBar);
            this.Controls.Add(this.minValidGenTrackBar);
            this.Controls.Add(this.numValidGenLabel);
            this.Controls.Add(this.maxThinkTimeLabel);
            this.Controls.Add(this.thinkingLabel);
            this.Controls.Add(this.thinkProgressBar);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.minValidGenLabel);
            this.Controls.Add(this.solverBrowser);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ForeColor = System.Drawing.Color.DarkBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MineSwee++ 2: Solver";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mainForm_FormClosed);
            this.Load += new System.EventHandler(this.mainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.maxThinkTimeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minValidGenTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.Windows.Forms.WebBrowser solverBrowser;
		public TrackBar maxThinkTimeTrackBar;
		public TrackBar minValidGenTrackBar;
		private Label maxThinkTimeLabel;
		internal Label thinkingLabel;
		internal ProgressBar thinkProgressBar;
		private Button aboutButton;
		private Label minValidGenLabel;
		private Label numValidGenLabel;
		private ToolTip toolTip;
	}
}
