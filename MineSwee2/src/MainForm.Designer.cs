using System.Drawing;
using System.Windows.Forms;

namespace MineSwee___2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button aboutButton;

		private System.Windows.Forms.Button soundButton;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.Label cptitleLabel;

		private System.Windows.Forms.Panel cpPanel;

		private System.Windows.Forms.Label overallDifficultyLabel;

		private System.Windows.Forms.CheckBox cpUserBombCheckBox;

		public System.Windows.Forms.TrackBar cpDifficultyMaxThinkTimeTrackBar;

		public System.Windows.Forms.TrackBar cpDifficultyMinValidGenTrackBar;

		private System.Windows.Forms.Label cpDifficultyMaxThinkTimeLabel;

		private System.Windows.Forms.Label cpDifficultyMinValidGenLabel;

		public System.Windows.Forms.RadioButton cpDifficultyMediumRadioButton;

		public System.Windows.Forms.RadioButton cpDifficultyEasyRadioButton;

		public System.Windows.Forms.RadioButton cpDifficultyHardRadioButton;

		public System.Windows.Forms.RadioButton cpDifficultyCustomRadioButton;

		public System.Windows.Forms.Panel backPanel;

		private System.Windows.Forms.Label bluenameLabel;

		private System.Windows.Forms.Label bluetitleLabel;

		private System.Windows.Forms.Label redtitleLabel;

		private System.Windows.Forms.Label rednameLabel;

		private System.Windows.Forms.Label newgameLabel;

		public System.Windows.Forms.PictureBox redbombPictureBox;

		public System.Windows.Forms.PictureBox bluebombPictureBox;

		public System.Windows.Forms.PictureBox redarrowPictureBox;

		public System.Windows.Forms.PictureBox bluearrowPictureBox;

		public System.Windows.Forms.PictureBox messagePictureBox;

		public System.Windows.Forms.Label msgbuttonLabel;

		public System.Windows.Forms.PictureBox redarrowshadowPictureBox;

		public System.Windows.Forms.PictureBox bluearrowshadowPictureBox;

		public System.Windows.Forms.Label mineleftLabel;

		public System.Windows.Forms.Label redstatusLabel;

		public System.Windows.Forms.Label bluestatusLabel;

		public System.Windows.Forms.Label redscoreLabel;

		public System.Windows.Forms.Label bluescoreLabel;

		public System.Windows.Forms.LinkLabel benchmarkLinkLabel;

		internal Label thinkingLabel;

		internal ProgressBar thinkProgressBar;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.soundButton = new System.Windows.Forms.Button();
			this.aboutButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cptitleLabel = new System.Windows.Forms.Label();
			this.cpPanel = new System.Windows.Forms.Panel();
			this.benchmarkLinkLabel = new System.Windows.Forms.LinkLabel();
			this.cpDifficultyMaxThinkTimeTrackBar = new System.Windows.Forms.TrackBar();
			this.cpDifficultyMinValidGenTrackBar = new System.Windows.Forms.TrackBar();
			this.cpDifficultyMaxThinkTimeLabel = new System.Windows.Forms.Label();
			this.cpDifficultyMinValidGenLabel = new System.Windows.Forms.Label();
			this.cpDifficultyCustomRadioButton = new System.Windows.Forms.RadioButton();
			this.cpDifficultyHardRadioButton = new System.Windows.Forms.RadioButton();
			this.cpDifficultyMediumRadioButton = new System.Windows.Forms.RadioButton();
			this.cpDifficultyEasyRadioButton = new System.Windows.Forms.RadioButton();
			this.cpUserBombCheckBox = new System.Windows.Forms.CheckBox();
			this.overallDifficultyLabel = new System.Windows.Forms.Label();
			this.thinkProgressBar = new System.Windows.Forms.ProgressBar();
			this.backPanel = new System.Windows.Forms.Panel();
			this.bluearrowshadowPictureBox = new System.Windows.Forms.PictureBox();
			this.redarrowshadowPictureBox = new System.Windows.Forms.PictureBox();
			this.bluearrowPictureBox = new System.Windows.Forms.PictureBox();
			this.redarrowPictureBox = new System.Windows.Forms.PictureBox();
			this.msgbuttonLabel = new System.Windows.Forms.Label();
			this.messagePictureBox = new System.Windows.Forms.PictureBox();
			this.newgameLabel = new System.Windows.Forms.Label();
			this.mineleftLabel = new System.Windows.Forms.Label();
			this.bluebombPictureBox = new System.Windows.Forms.PictureBox();
			this.redbombPictureBox = new System.Windows.Forms.PictureBox();
			this.bluescoreLabel = new System.Windows.Forms.Label();
			this.redscoreLabel = new System.Windows.Forms.Label();
			this.bluestatusLabel = new System.Windows.Forms.Label();
			this.redstatusLabel = new System.Windows.Forms.Label();
			this.rednameLabel = new System.Windows.Forms.Label();
			this.bluenameLabel = new System.Windows.Forms.Label();
			this.bluetitleLabel = new System.Windows.Forms.Label();
			this.redtitleLabel = new System.Windows.Forms.Label();
			this.thinkingLabel = new Label();
			this.cpPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.cpDifficultyMaxThinkTimeTrackBar).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cpDifficultyMinValidGenTrackBar).BeginInit();
			this.backPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.bluearrowshadowPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.redarrowshadowPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bluearrowPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.redarrowPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.messagePictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bluebombPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.redbombPictureBox).BeginInit();
			base.SuspendLayout();
			this.soundButton.BackColor = Color.Transparent;
			this.soundButton.FlatAppearance.BorderSize = 0;
			this.soundButton.FlatStyle = FlatStyle.Flat;
			this.soundButton.Image = Properties.Resources.SoundOnIcon;
			this.soundButton.Location = new Point(343, 338);
			this.soundButton.Name = "soundButton";
			this.soundButton.Size = new Size(24, 24);
			this.soundButton.TabIndex = 3;
			this.toolTip.SetToolTip(this.soundButton, "Turn sounds off");
			this.soundButton.UseVisualStyleBackColor = false;
			this.soundButton.Click += soundButton_Click;
			this.aboutButton.BackColor = Color.Transparent;
			this.aboutButton.FlatAppearance.BorderSize = 0;
			this.aboutButton.FlatStyle = FlatStyle.Flat;
			this.aboutButton.Image = Properties.Resources.AboutButtonIcon;
			this.aboutButton.ImageAlign = ContentAlignment.BottomRight;
			this.aboutButton.Location = new Point(373, 339);
			this.aboutButton.Name = "aboutButton";
			this.aboutButton.Size = new Size(24, 24);
			this.aboutButton.TabIndex = 2;
			this.toolTip.SetToolTip(this.aboutButton, "About MineSwee++ 2");
			this.aboutButton.UseVisualStyleBackColor = false;
			this.aboutButton.Click += aboutButton_Click;
			this.cptitleLabel.AutoSize = true;
			this.cptitleLabel.BackColor = Color.Transparent;
			this.cptitleLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cptitleLabel.ForeColor = Color.MidnightBlue;
			this.cptitleLabel.Location = new Point(4, 359);
			this.cptitleLabel.Name = "cptitleLabel";
			this.cptitleLabel.Size = new Size(113, 13);
			this.cptitleLabel.TabIndex = 0;
			this.cptitleLabel.Text = "C[o]re Parameters";
			this.cpPanel.BackColor = Color.FromArgb(96, 192, 192, 208);
			this.cpPanel.BorderStyle = BorderStyle.FixedSingle;
			this.cpPanel.Controls.Add(this.benchmarkLinkLabel);
			this.cpPanel.Controls.Add(this.cpDifficultyMaxThinkTimeTrackBar);
			this.cpPanel.Controls.Add(this.cpDifficultyMinValidGenTrackBar);
			this.cpPanel.Controls.Add(this.cpDifficultyMaxThinkTimeLabel);
			this.cpPanel.Controls.Add(this.cpDifficultyMinValidGenLabel);
			this.cpPanel.Controls.Add(this.cpDifficultyCustomRadioButton);
			this.cpPanel.Controls.Add(this.cpDifficultyHardRadioButton);
			this.cpPanel.Controls.Add(this.cpDifficultyMediumRadioButton);
			this.cpPanel.Controls.Add(this.cpDifficultyEasyRadioButton);
			this.cpPanel.Controls.Add(this.cpUserBombCheckBox);
			this.cpPanel.Controls.Add(this.overallDifficultyLabel);
			this.cpPanel.Location = new Point(6, 376);
			this.cpPanel.Name = "cpPanel";
			this.cpPanel.Size = new Size(386, 121);
			this.cpPanel.TabIndex = 6;
			this.benchmarkLinkLabel.ActiveLinkColor = Color.CornflowerBlue;
			this.benchmarkLinkLabel.AutoSize = true;
			this.benchmarkLinkLabel.BackColor = Color.Transparent;
			this.benchmarkLinkLabel.DisabledLinkColor = Color.FromArgb(224, 224, 224);
			this.benchmarkLinkLabel.ForeColor = Color.RoyalBlue;
			this.benchmarkLinkLabel.LinkColor = Color.RoyalBlue;
			this.benchmarkLinkLabel.Location = new Point(5, 98);
			this.benchmarkLinkLabel.Name = "benchmarkLinkLabel";
			this.benchmarkLinkLabel.Size = new Size(261, 13);
			this.benchmarkLinkLabel.TabIndex = 7;
			this.benchmarkLinkLabel.TabStop = true;
			this.benchmarkLinkLabel.Text = "Benchmark my system to obtain difficulty parameters";
			this.benchmarkLinkLabel.VisitedLinkColor = Color.RoyalBlue;
			this.benchmarkLinkLabel.LinkClicked += benchmarkLinkLabel_LinkClicked;
			this.cpDifficultyMaxThinkTimeTrackBar.AutoSize = false;
			this.cpDifficultyMaxThinkTimeTrackBar.BackColor = Color.FromArgb(198, 199, 219);
			this.cpDifficultyMaxThinkTimeTrackBar.LargeChange = 10;
			this.cpDifficultyMaxThinkTimeTrackBar.Location = new Point(237, 70);
			this.cpDifficultyMaxThinkTimeTrackBar.Maximum = 300;
			this.cpDifficultyMaxThinkTimeTrackBar.Minimum = 1;
			this.cpDifficultyMaxThinkTimeTrackBar.Name = "cpDifficultyMaxThinkTimeTrackBar";
			this.cpDifficultyMaxThinkTimeTrackBar.Size = new Size(143, 18);
			this.cpDifficultyMaxThinkTimeTrackBar.TabIndex = 5;
			this.cpDifficultyMaxThinkTimeTrackBar.TickFrequency = 5;
			this.cpDifficultyMaxThinkTimeTrackBar.TickStyle = TickStyle.None;
			this.cpDifficultyMaxThinkTimeTrackBar.Value = 50;
			this.cpDifficultyMaxThinkTimeTrackBar.ValueChanged += cpDifficultyMaxThinkTimeTrackBar_ValueChanged;
			this.cpDifficultyMinValidGenTrackBar.AutoSize = false;
			this.cpDifficultyMinValidGenTrackBar.BackColor = Color.FromArgb(199, 199, 219);
			this.cpDifficultyMinValidGenTrackBar.LargeChange = 50000;
			this.cpDifficultyMinValidGenTrackBar.Location = new Point(237, 51);
			this.cpDifficultyMinValidGenTrackBar.Maximum = 300000;
			this.cpDifficultyMinValidGenTrackBar.Minimum = 5000;
			this.cpDifficultyMinValidGenTrackBar.Name = "cpDifficultyMinValidGenTrackBar";
			this.cpDifficultyMinValidGenTrackBar.Size = new Size(143, 18);
			this.cpDifficultyMinValidGenTrackBar.SmallChange = 5000;
			this.cpDifficultyMinValidGenTrackBar.TabIndex = 5;
			this.cpDifficultyMinValidGenTrackBar.TickStyle = TickStyle.None;
			this.cpDifficultyMinValidGenTrackBar.Value = 50000;
			this.cpDifficultyMinValidGenTrackBar.ValueChanged += cpDifficultyMinValidGenTrackBar_ValueChanged;
			this.cpDifficultyMaxThinkTimeLabel.AutoSize = true;
			this.cpDifficultyMaxThinkTimeLabel.BackColor = Color.Transparent;
			this.cpDifficultyMaxThinkTimeLabel.ForeColor = Color.MidnightBlue;
			this.cpDifficultyMaxThinkTimeLabel.Location = new Point(4, 71);
			this.cpDifficultyMaxThinkTimeLabel.Name = "cpDifficultyMaxThinkTimeLabel";
			this.cpDifficultyMaxThinkTimeLabel.Size = new Size(200, 13);
			this.cpDifficultyMaxThinkTimeLabel.TabIndex = 4;
			this.cpDifficultyMaxThinkTimeLabel.Text = "Maximum time of thinking (seconds): 8.0";
			this.cpDifficultyMinValidGenLabel.AutoSize = true;
			this.cpDifficultyMinValidGenLabel.BackColor = Color.Transparent;
			this.cpDifficultyMinValidGenLabel.ForeColor = Color.MidnightBlue;
			this.cpDifficultyMinValidGenLabel.Location = new Point(4, 52);
			this.cpDifficultyMinValidGenLabel.Name = "cpDifficultyMinValidGenLabel";
			this.cpDifficultyMinValidGenLabel.Size = new Size(221, 13);
			this.cpDifficultyMinValidGenLabel.TabIndex = 3;
			this.cpDifficultyMinValidGenLabel.Text = "Minimum number of valid generations: 50000";
			this.cpDifficultyCustomRadioButton.AutoSize = true;
			this.cpDifficultyCustomRadioButton.BackColor = Color.Transparent;
			this.cpDifficultyCustomRadioButton.Location = new Point(319, 30);
			this.cpDifficultyCustomRadioButton.Name = "cpDifficultyCustomRadioButton";
			this.cpDifficultyCustomRadioButton.Size = new Size(61, 17);
			this.cpDifficultyCustomRadioButton.TabIndex = 2;
			this.cpDifficultyCustomRadioButton.TabStop = true;
			this.cpDifficultyCustomRadioButton.Text = "Custom";
			this.cpDifficultyCustomRadioButton.UseVisualStyleBackColor = false;
			this.cpDifficultyCustomRadioButton.Click += cpDifficultyCustomRadioButton_Click;
			this.cpDifficultyHardRadioButton.AutoSize = true;
			this.cpDifficultyHardRadioButton.BackColor = Color.Transparent;
			this.cpDifficultyHardRadioButton.Location = new Point(228, 30);
			this.cpDifficultyHardRadioButton.Name = "cpDifficultyHardRadioButton";
			this.cpDifficultyHardRadioButton.Size = new Size(87, 17);
			this.cpDifficultyHardRadioButton.TabIndex = 2;
			this.cpDifficultyHardRadioButton.TabStop = true;
			this.cpDifficultyHardRadioButton.Text = "Intermediate";
			this.cpDifficultyHardRadioButton.UseVisualStyleBackColor = false;
			this.cpDifficultyHardRadioButton.Click += cpDifficultyHardRadioButton_Click;
			this.cpDifficultyMediumRadioButton.AutoSize = true;
			this.cpDifficultyMediumRadioButton.BackColor = Color.Transparent;
			this.cpDifficultyMediumRadioButton.Location = new Point(168, 30);
			this.cpDifficultyMediumRadioButton.Name = "cpDifficultyMediumRadioButton";
			this.cpDifficultyMediumRadioButton.Size = new Size(57, 17);
			this.cpDifficultyMediumRadioButton.TabIndex = 2;
			this.cpDifficultyMediumRadioButton.TabStop = true;
			this.cpDifficultyMediumRadioButton.Text = "Novice";
			this.cpDifficultyMediumRadioButton.UseVisualStyleBackColor = false;
			this.cpDifficultyMediumRadioButton.Click += cpDifficultyMediumRadioButton_Click;
			this.cpDifficultyEasyRadioButton.AutoSize = true;
			this.cpDifficultyEasyRadioButton.BackColor = Color.Transparent;
			this.cpDifficultyEasyRadioButton.Location = new Point(99, 30);
			this.cpDifficultyEasyRadioButton.Name = "cpDifficultyEasyRadioButton";
			this.cpDifficultyEasyRadioButton.Size = new Size(67, 17);
			this.cpDifficultyEasyRadioButton.TabIndex = 2;
			this.cpDifficultyEasyRadioButton.TabStop = true;
			this.cpDifficultyEasyRadioButton.Text = "Beginner";
			this.cpDifficultyEasyRadioButton.UseVisualStyleBackColor = false;
			this.cpDifficultyEasyRadioButton.Click += cpDifficultyEasyRadioButton_Click;
			this.cpUserBombCheckBox.AutoSize = true;
			this.cpUserBombCheckBox.BackColor = Color.Transparent;
			this.cpUserBombCheckBox.Location = new Point(6, 7);
			this.cpUserBombCheckBox.Name = "cpUserBombCheckBox";
			this.cpUserBombCheckBox.Size = new Size(114, 17);
			this.cpUserBombCheckBox.TabIndex = 1;
			this.cpUserBombCheckBox.Text = "[o] can use bombs";
			this.cpUserBombCheckBox.UseVisualStyleBackColor = false;
			this.cpUserBombCheckBox.CheckedChanged += cpUserBombCheckBox_CheckedChanged;
			this.overallDifficultyLabel.AutoSize = true;
			this.overallDifficultyLabel.BackColor = Color.Transparent;
			this.overallDifficultyLabel.ForeColor = Color.MidnightBlue;
			this.overallDifficultyLabel.Location = new Point(4, 32);
			this.overallDifficultyLabel.Name = "overallDifficultyLabel";
			this.overallDifficultyLabel.Size = new Size(89, 13);
			this.overallDifficultyLabel.TabIndex = 0;
			this.overallDifficultyLabel.Text = "Overall difficulty:";
			this.thinkProgressBar.BackColor = Color.FromArgb(197, 197, 220);
			this.thinkProgressBar.ForeColor = Color.CornflowerBlue;
			this.thinkProgressBar.Location = new Point(90, 343);
			this.thinkProgressBar.Name = "thinkProgressBar";
			this.thinkProgressBar.Size = new Size(250, 10);
			this.thinkProgressBar.TabIndex = 6;
			this.thinkProgressBar.Visible = false;
			this.backPanel.BackColor = Color.Transparent;
			this.backPanel.BackgroundImage = Properties.Resources.panelback;
			this.backPanel.Controls.Add(this.bluearrowshadowPictureBox);
			this.backPanel.Controls.Add(this.redarrowshadowPictureBox);
			this.backPanel.Controls.Add(this.bluearrowPictureBox);
			this.backPanel.Controls.Add(this.redarrowPictureBox);
			this.backPanel.Controls.Add(this.msgbuttonLabel);
			this.backPanel.Controls.Add(this.messagePictureBox);
			this.backPanel.Controls.Add(this.newgameLabel);
			this.backPanel.Controls.Add(this.mineleftLabel);
			this.backPanel.Controls.Add(this.bluebombPictureBox);
			this.backPanel.Controls.Add(this.redbombPictureBox);
			this.backPanel.Controls.Add(this.bluescoreLabel);
			this.backPanel.Controls.Add(this.redscoreLabel);
			this.backPanel.Controls.Add(this.bluestatusLabel);
			this.backPanel.Controls.Add(this.redstatusLabel);
			this.backPanel.Controls.Add(this.rednameLabel);
			this.backPanel.Controls.Add(this.bluenameLabel);
			this.backPanel.Controls.Add(this.bluetitleLabel);
			this.backPanel.Controls.Add(this.redtitleLabel);
			this.backPanel.Location = new Point(0, 0);
			this.backPanel.Name = "backPanel";
			this.backPanel.Size = new Size(400, 333);
			this.backPanel.TabIndex = 10;
			this.backPanel.MouseLeave += backPanel_MouseLeave;
			this.backPanel.MouseDown += backPanel_MouseDown;
			this.backPanel.MouseMove += backPanel_MouseMove;
			this.backPanel.Paint += backPanel_Paint;
			this.bluearrowshadowPictureBox.Image = (Image)resources.GetObject("bluearrowshadowPictureBox.Image");
			this.bluearrowshadowPictureBox.Location = new Point(6, 203);
			this.bluearrowshadowPictureBox.Name = "bluearrowshadowPictureBox";
			this.bluearrowshadowPictureBox.Size = new Size(18, 9);
			this.bluearrowshadowPictureBox.TabIndex = 22;
			this.bluearrowshadowPictureBox.TabStop = false;
			this.bluearrowshadowPictureBox.Visible = false;
			this.redarrowshadowPictureBox.Image = (Image)resources.GetObject("redarrowshadowPictureBox.Image");
			this.redarrowshadowPictureBox.Location = new Point(7, 45);
			this.redarrowshadowPictureBox.Name = "redarrowshadowPictureBox";
			this.redarrowshadowPictureBox.Size = new Size(18, 9);
			this.redarrowshadowPictureBox.TabIndex = 22;
			this.redarrowshadowPictureBox.TabStop = false;
			this.redarrowshadowPictureBox.Visible = false;
			this.bluearrowPictureBox.Image = Properties.Resources.arrow_blue;
			this.bluearrowPictureBox.Location = new Point(5, 177);
			this.bluearrowPictureBox.Name = "bluearrowPictureBox";
			this.bluearrowPictureBox.Size = new Size(23, 20);
			this.bluearrowPictureBox.TabIndex = 21;
			this.bluearrowPictureBox.TabStop = false;
			this.bluearrowPictureBox.Visible = false;
			this.redarrowPictureBox.Image = Properties.Resources.arrow_red;
			this.redarrowPictureBox.Location = new Point(5, 18);
			this.redarrowPictureBox.Name = "redarrowPictureBox";
			this.redarrowPictureBox.Size = new Size(23, 20);
			this.redarrowPictureBox.TabIndex = 21;
			this.redarrowPictureBox.TabStop = false;
			this.redarrowPictureBox.Visible = false;
			this.msgbuttonLabel.BackColor = Color.FromArgb(179, 214, 240);
			this.msgbuttonLabel.Cursor = Cursors.Hand;
			this.msgbuttonLabel.Font = new Font("Arial Black", 8.75f, FontStyle.Bold);
			this.msgbuttonLabel.ForeColor = Color.White;
			this.msgbuttonLabel.Image = Properties.Resources.symbol_25_26_27;
			this.msgbuttonLabel.Location = new Point(192, 191);
			this.msgbuttonLabel.Name = "msgbuttonLabel";
			this.msgbuttonLabel.Size = new Size(94, 34);
			this.msgbuttonLabel.TabIndex = 20;
			this.msgbuttonLabel.Text = "CONTINUE";
			this.msgbuttonLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.msgbuttonLabel.Visible = false;
			this.msgbuttonLabel.MouseLeave += msgbuttonLabel_MouseLeave;
			this.msgbuttonLabel.Click += msgbuttonLabel_Click;
			this.msgbuttonLabel.MouseDown += msgbuttonLabel_MouseDown;
			this.msgbuttonLabel.MouseEnter += msgbuttonLabel_MouseEnter;
			this.msgbuttonLabel.MouseUp += msgbuttonLabel_MouseUp;
			this.messagePictureBox.Cursor = Cursors.Default;
			this.messagePictureBox.Image = Properties.Resources.symbol_21_22;
			this.messagePictureBox.Location = new Point(131, 99);
			this.messagePictureBox.Name = "messagePictureBox";
			this.messagePictureBox.Size = new Size(216, 134);
			this.messagePictureBox.TabIndex = 19;
			this.messagePictureBox.TabStop = false;
			this.messagePictureBox.Visible = false;
			this.messagePictureBox.Paint += messagePictureBox_Paint;
			this.newgameLabel.Cursor = Cursors.Hand;
			this.newgameLabel.Font = new Font("Arial Black", 6.75f, FontStyle.Bold);
			this.newgameLabel.ForeColor = Color.White;
			this.newgameLabel.Image = Properties.Resources.symbol_18;
			this.newgameLabel.Location = new Point(3, 302);
			this.newgameLabel.Name = "newgameLabel";
			this.newgameLabel.Size = new Size(70, 28);
			this.newgameLabel.TabIndex = 18;
			this.newgameLabel.Text = "New Game";
			this.newgameLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.newgameLabel.MouseLeave += newgameLabel_MouseLeave;
			this.newgameLabel.Click += newgameLabel_Click;
			this.newgameLabel.MouseDown += newgameLabel_MouseDown;
			this.newgameLabel.MouseEnter += newgameLabel_MouseEnter;
			this.newgameLabel.MouseUp += newgameLabel_MouseUp;
			this.mineleftLabel.Font = new Font("Arial Black", 8f);
			this.mineleftLabel.ForeColor = Color.White;
			this.mineleftLabel.Image = Properties.Resources.symbol_20;
			this.mineleftLabel.Location = new Point(27, 141);
			this.mineleftLabel.Name = "mineleftLabel";
			this.mineleftLabel.Size = new Size(23, 23);
			this.mineleftLabel.TabIndex = 17;
			this.mineleftLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.bluebombPictureBox.BackgroundImage = Properties.Resources.bomb_red_cantuse;
			this.bluebombPictureBox.Cursor = Cursors.Hand;
			this.bluebombPictureBox.Enabled = false;
			this.bluebombPictureBox.Image = Properties.Resources.bomb_blue_cantuse;
			this.bluebombPictureBox.Location = new Point(41, 276);
			this.bluebombPictureBox.Name = "bluebombPictureBox";
			this.bluebombPictureBox.Size = new Size(28, 20);
			this.bluebombPictureBox.TabIndex = 16;
			this.bluebombPictureBox.TabStop = false;
			this.bluebombPictureBox.MouseLeave += bluebombPictureBox_MouseLeave;
			this.bluebombPictureBox.Click += bluebombPictureBox_Click;
			this.bluebombPictureBox.MouseDown += bluebombPictureBox_MouseDown;
			this.bluebombPictureBox.MouseUp += bluebombPictureBox_MouseUp;
			this.bluebombPictureBox.MouseEnter += bluebombPictureBox_MouseEnter;
			this.redbombPictureBox.BackgroundImage = Properties.Resources.bomb_red_cantuse;
			this.redbombPictureBox.Enabled = false;
			this.redbombPictureBox.Location = new Point(41, 118);
			this.redbombPictureBox.Name = "redbombPictureBox";
			this.redbombPictureBox.Size = new Size(28, 20);
			this.redbombPictureBox.TabIndex = 16;
			this.redbombPictureBox.TabStop = false;
			this.bluescoreLabel.AutoSize = true;
			this.bluescoreLabel.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.bluescoreLabel.ForeColor = Color.FromArgb(0, 51, 102);
			this.bluescoreLabel.Location = new Point(17, 278);
			this.bluescoreLabel.Name = "bluescoreLabel";
			this.bluescoreLabel.Size = new Size(18, 16);
			this.bluescoreLabel.TabIndex = 15;
			this.bluescoreLabel.Text = "--";
			this.redscoreLabel.AutoSize = true;
			this.redscoreLabel.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.redscoreLabel.ForeColor = Color.Red;
			this.redscoreLabel.Location = new Point(17, 120);
			this.redscoreLabel.Name = "redscoreLabel";
			this.redscoreLabel.Size = new Size(18, 16);
			this.redscoreLabel.TabIndex = 15;
			this.redscoreLabel.Text = "--";
			this.bluestatusLabel.AutoEllipsis = true;
			this.bluestatusLabel.Font = new Font("Tahoma", 7.5f);
			this.bluestatusLabel.ForeColor = Color.FromArgb(0, 51, 102);
			this.bluestatusLabel.Location = new Point(6, 237);
			this.bluestatusLabel.Name = "bluestatusLabel";
			this.bluestatusLabel.Size = new Size(64, 41);
			this.bluestatusLabel.TabIndex = 14;
			this.bluestatusLabel.TextAlign = ContentAlignment.TopCenter;
			this.redstatusLabel.AutoEllipsis = true;
			this.redstatusLabel.Font = new Font("Tahoma", 7.5f);
			this.redstatusLabel.ForeColor = Color.Yellow;
			this.redstatusLabel.Location = new Point(6, 78);
			this.redstatusLabel.Name = "redstatusLabel";
			this.redstatusLabel.Size = new Size(64, 34);
			this.redstatusLabel.TabIndex = 14;
			this.redstatusLabel.TextAlign = ContentAlignment.TopCenter;
			this.rednameLabel.AutoSize = true;
			this.rednameLabel.Font = new Font("Arial", 8.25f, FontStyle.Bold);
			this.rednameLabel.ForeColor = Color.Yellow;
			this.rednameLabel.Location = new Point(28, 55);
			this.rednameLabel.Name = "rednameLabel";
			this.rednameLabel.Size = new Size(22, 14);
			this.rednameLabel.TabIndex = 13;
			this.rednameLabel.Text = "[o]";
			this.bluenameLabel.AutoSize = true;
			this.bluenameLabel.Font = new Font("Arial", 8.25f, FontStyle.Bold);
			this.bluenameLabel.ForeColor = Color.FromArgb(0, 51, 102);
			this.bluenameLabel.Location = new Point(25, 214);
			this.bluenameLabel.Name = "bluenameLabel";
			this.bluenameLabel.Size = new Size(28, 14);
			this.bluenameLabel.TabIndex = 13;
			this.bluenameLabel.Text = "You";
			this.bluetitleLabel.AutoSize = true;
			this.bluetitleLabel.Font = new Font("Arial Black", 9.5f, FontStyle.Bold);
			this.bluetitleLabel.ForeColor = Color.FromArgb(0, 136, 184);
			this.bluetitleLabel.Location = new Point(16, 163);
			this.bluetitleLabel.Name = "bluetitleLabel";
			this.bluetitleLabel.Size = new Size(47, 18);
			this.bluetitleLabel.TabIndex = 12;
			this.bluetitleLabel.Text = "BLUE";
			this.redtitleLabel.AutoSize = true;
			this.redtitleLabel.Font = new Font("Arial Black", 9.5f, FontStyle.Bold);
			this.redtitleLabel.ForeColor = Color.FromArgb(255, 51, 0);
			this.redtitleLabel.Location = new Point(20, 4);
			this.redtitleLabel.Name = "redtitleLabel";
			this.redtitleLabel.Size = new Size(37, 18);
			this.redtitleLabel.TabIndex = 12;
			this.redtitleLabel.Text = "RED";
			this.thinkingLabel.AutoSize = true;
			this.thinkingLabel.BackColor = Color.Transparent;
			this.thinkingLabel.Location = new Point(5, 340);
			this.thinkingLabel.Name = "thinkingLabel";
			this.thinkingLabel.Size = new Size(83, 13);
			this.thinkingLabel.TabIndex = 11;
			this.thinkingLabel.Text = "[o] is thinking...";
			this.thinkingLabel.Visible = false;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightSteelBlue;
			this.BackgroundImage = Properties.Resources.MainBackground;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(400, 505);
			base.Controls.Add(this.thinkingLabel);
			base.Controls.Add(this.backPanel);
			base.Controls.Add(this.thinkProgressBar);
			base.Controls.Add(this.cpPanel);
			base.Controls.Add(this.cptitleLabel);
			base.Controls.Add(this.soundButton);
			base.Controls.Add(this.aboutButton);
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ForeColor = Color.DarkBlue;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "MineSwee++ 2";
			base.FormClosing += MainForm_FormClosing;
			base.Load += MainForm_Load;
			this.cpPanel.ResumeLayout(false);
			this.cpPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cpDifficultyMaxThinkTimeTrackBar).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cpDifficultyMinValidGenTrackBar).EndInit();
			this.backPanel.ResumeLayout(false);
			this.backPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.bluearrowshadowPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.redarrowshadowPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bluearrowPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.redarrowPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.messagePictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bluebombPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.redbombPictureBox).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
