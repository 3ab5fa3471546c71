/*
 * Runs the main window. It turns the settings controls into saved Settings values and draws a
 * crosshair that follows the mouse over the board. It also plays out each turn. A click on the
 * board opens a cell for the player, or a 5 x 5 square in bomb mode. When the turn passes, [o]
 * moves in a loop driven by Core.calBestPos until it opens a safe cell, uses its bomb or wins.
 * While a turn is played, GameControl.isOMoving and isCursorClickable plus the detached Paint,
 * MouseMove and new-game Click handlers keep input out. Each side wins on its 26th flagged mine.
 */
using MineSwee___2.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MineSwee___2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The cell the crosshair was last drawn on. A negative row means none, which forces the
		/// next move over the board to redraw. It starts at row -1 and goes back to it when the
		/// mouse leaves the panel.
		/// </summary>
		private ElementPosition previousMouseCrosshairPosition = new ElementPosition(-1, 0);

		/// <summary>
		/// Replaces the system pointer over the board, where the drawn crosshair marks the cell
		/// instead.
		/// </summary>
		private readonly Cursor blankCursor = new Cursor(new MemoryStream(Resources.blankcursor));

		public MainForm()
		{
			this.InitializeComponent();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Shows the window first, so it is already on screen behind the benchmark question and
			// while the benchmark runs.
			base.Show();
			// Asked only while RunBenchmark is false. A Yes here or the benchmark link sets it, so
			// the question does not return; a No leaves it false, so it is asked again on the next
			// start.
			if (!Settings.Default.RunBenchmark && MessageBox.Show("It appears that you've not run the benchmarking yet. It's suggested that you run the benchmarking to obtain accurate difficulty parameters.\n\nBenchmark now?", "MineSwee++ 2", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				GameControl.runBenchmark();
				Settings.Default.RunBenchmark = true;
				Settings.Default.Save();
			}
			// Restores the saved level (0 Easy to 3 Custom, as the radio buttons store it) and the
			// bomb and sound choices before the graphics are set up and a game begins.
			GameControl.changeDifficulty(Settings.Default.Difficulty);
			this.cpUserBombCheckBox.Checked = Settings.Default.UseBomb;
			if (Settings.Default.PlaySounds)
			{
				this.soundButton.Image = Resources.SoundOnIcon;
				this.toolTip.SetToolTip(this.soundButton, "Turn sounds off");
			}
			else
			{
				this.soundButton.Image = Resources.SoundOffIcon;
				this.toolTip.SetToolTip(this.soundButton, "Turn sounds on");
			}
			GameGraphics.init();
			Game.newGame(false);
		}

		private void aboutButton_Click(object sender, EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			GameSounds.play(GameSounds.Sounds.Tick);
			// Modal: returns only once the dialog closes, and the form is then disposed because
			// each click builds a new one.
			aboutForm.ShowDialog();
			aboutForm.Dispose();
		}

		private void cpDifficultyMinValidGenTrackBar_ValueChanged(object sender, EventArgs e)
		{
			this.cpDifficultyMinValidGenLabel.Text = "Minimum number of valid generations: " + this.cpDifficultyMinValidGenTrackBar.Value;
			// Only a Custom level writes the slider back to the settings, so while a preset level
			// is selected the stored custom value stays as it was.
			if (this.cpDifficultyCustomRadioButton.Checked)
			{
				Settings.Default.MinValidGenCustom = this.cpDifficultyMinValidGenTrackBar.Value;
				Settings.Default.Save();
			}
		}

		private void cpDifficultyMaxThinkTimeTrackBar_ValueChanged(object sender, EventArgs e)
		{
			// The slider counts tenths of a second. A value of 25 reads 2.5 here, and
			// Core.calBestPos turns it into 2500 ms for the engine.
			this.cpDifficultyMaxThinkTimeLabel.Text = "Maximum time of thinking (seconds): " + (this.cpDifficultyMaxThinkTimeTrackBar.Value / 10.0).ToString("0.0");
			if (this.cpDifficultyCustomRadioButton.Checked)
			{
				Settings.Default.MaxThinkTimeCustom = this.cpDifficultyMaxThinkTimeTrackBar.Value;
				Settings.Default.Save();
			}
		}

		private void soundButton_Click(object sender, EventArgs e)
		{
			Settings.Default.PlaySounds = !Settings.Default.PlaySounds;
			Settings.Default.Save();
			if (Settings.Default.PlaySounds)
			{
				this.soundButton.Image = Resources.SoundOnIcon;
				this.toolTip.SetToolTip(this.soundButton, "Turn sounds off");
			}
			else
			{
				this.soundButton.Image = Resources.SoundOffIcon;
				this.toolTip.SetToolTip(this.soundButton, "Turn sounds on");
			}
			// Played after the switch, and GameSounds.play checks the setting, so the tick is
			// heard only when sounds were just turned on.
			GameSounds.play(GameSounds.Sounds.Tick);
		}

		private void cpUserBombCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.UseBomb = this.cpUserBombCheckBox.Checked;
			Settings.Default.Save();
		}

		private void cpDifficultyEasyRadioButton_Click(object sender, EventArgs e)
		{
			// Each level button stores its index, from 0 Easy through 3 Custom, then hands the
			// same index to GameControl.changeDifficulty.
			Settings.Default.Difficulty = 0;
			Settings.Default.Save();
			GameControl.changeDifficulty(0);
		}

		private void cpDifficultyMediumRadioButton_Click(object sender, EventArgs e)
		{
			Settings.Default.Difficulty = 1;
			Settings.Default.Save();
			GameControl.changeDifficulty(1);
		}

		private void cpDifficultyHardRadioButton_Click(object sender, EventArgs e)
		{
			Settings.Default.Difficulty = 2;
			Settings.Default.Save();
			GameControl.changeDifficulty(2);
		}

		private void cpDifficultyCustomRadioButton_Click(object sender, EventArgs e)
		{
			Settings.Default.Difficulty = 3;
			Settings.Default.Save();
			GameControl.changeDifficulty(3);
		}

		private void benchmarkLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Runs the same benchmark as the startup question; marking it as run keeps that
			// question from appearing on later starts.
			GameControl.runBenchmark();
			Settings.Default.RunBenchmark = true;
			Settings.Default.Save();
		}

		private void backPanel_Paint(object sender, PaintEventArgs e)
		{
			GameGraphics.drawBoardOnGraphics(e.Graphics);
		}

		private void messagePictureBox_Paint(object sender, PaintEventArgs e)
		{
			GameGraphics.drawMessageOnGraphics(e.Graphics);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops both animations before the form goes away.
			GameGraphics.stopArrowAnimate();
			GameGraphics.stopBombButtonAnimate();
		}

		private void bluebombPictureBox_MouseEnter(object sender, EventArgs e)
		{
			// The bomb picture rises 2 pixels while hovered and sinks 1 while pressed; once the
			// bomb is used it no longer moves.
			if (!Game.isBombUsedPlayer)
			{
				this.bluebombPictureBox.Top -= 2;
			}
		}

		private void bluebombPictureBox_MouseLeave(object sender, EventArgs e)
		{
			if (!Game.isBombUsedPlayer)
			{
				this.bluebombPictureBox.Top += 2;
			}
		}

		private void bluebombPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (!Game.isBombUsedPlayer)
			{
				this.bluebombPictureBox.Top -= 1;
			}
		}

		private void bluebombPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (!Game.isBombUsedPlayer)
			{
				this.bluebombPictureBox.Top += 1;
			}
		}

		private void bluebombPictureBox_Click(object sender, EventArgs e)
		{
			if (!Game.isBombUsedPlayer)
			{
				// Each click toggles bomb mode, so the next board click opens a 5 x 5 square
				// instead of one cell.
				GameControl.isBombCursorBeingUsed = !GameControl.isBombCursorBeingUsed;
				if (GameControl.isBombCursorBeingUsed)
				{
					GameGraphics.startBombButtonAnimate();
				}
				else
				{
					GameGraphics.stopBombButtonAnimate();
				}
			}
		}

		private void backPanel_MouseMove(object sender, MouseEventArgs e)
		{
			Graphics graphics = this.backPanel.CreateGraphics();
			// While [o] is moving, the pointer is ignored and nothing is drawn.
			if (!GameControl.isOMoving)
			{
				// The board is drawn directly through CreateGraphics here; Paint is detached for
				// that drawing and attached again at the end.
				this.backPanel.Paint -= backPanel_Paint;
				if (e.X >= GameGraphics.boardOriginal.X && e.X < GameGraphics.boardEnd.X && e.Y >= GameGraphics.boardOriginal.Y && e.Y < GameGraphics.boardEnd.Y)
				{
					this.backPanel.Cursor = this.blankCursor;
					// Integer division turns pixels into a cell. A point one and a half cells
					// below the board's top edge and a quarter cell right of its left edge gives
					// row 1, column 0.
					ElementPosition mouseCrosshairPosition = new ElementPosition((e.Y - GameGraphics.boardOriginal.Y) / GameGraphics.gridSize, (e.X - GameGraphics.boardOriginal.X) / GameGraphics.gridSize);
					if (GameControl.isBombCursorBeingUsed)
					{
						// Clamping the bomb's centre to 2..13 keeps its 5 x 5 square (centre ± 2)
						// inside rows and columns 0..15. These are the same centres
						// Core.calBestPos tries.
						if (mouseCrosshairPosition.row < 2)
						{
							mouseCrosshairPosition.row = 2;
						}
						else if (mouseCrosshairPosition.row > 13)
						{
							mouseCrosshairPosition.row = 13;
						}
						if (mouseCrosshairPosition.col < 2)
						{
							mouseCrosshairPosition.col = 2;
						}
						else if (mouseCrosshairPosition.col > 13)
						{
							mouseCrosshairPosition.col = 13;
						}
						// Redraws only when the cell changes or the mouse has just come back, so
						// motion within one cell draws nothing.
						if (this.previousMouseCrosshairPosition.row < 0 || this.previousMouseCrosshairPosition != mouseCrosshairPosition)
						{
							this.previousMouseCrosshairPosition = mouseCrosshairPosition;
							GameGraphics.drawBoardOnGraphics(graphics);
							GameGraphics.augmentBoardBorderOnGraphics(graphics);
							GameGraphics.drawCrosshairOnGraphics(graphics, GameGraphics.CrosshairType.Bomb, mouseCrosshairPosition);
						}
					}
					else if (this.previousMouseCrosshairPosition.row < 0 || this.previousMouseCrosshairPosition != mouseCrosshairPosition)
					{
						this.previousMouseCrosshairPosition = mouseCrosshairPosition;
						GameGraphics.drawBoardOnGraphics(graphics);
						GameGraphics.augmentBoardBorderOnGraphics(graphics);
						GameGraphics.drawCrosshairOnGraphics(graphics, GameGraphics.CrosshairType.Black, mouseCrosshairPosition);
					}
				}
				else
				{
					// Outside the board, a redraw wipes the crosshair and the normal pointer comes
					// back.
					GameGraphics.drawBoardOnGraphics(graphics);
					GameGraphics.augmentBoardBorderOnGraphics(graphics);
					this.backPanel.Cursor = Cursors.Default;
				}
				this.backPanel.Paint += backPanel_Paint;
			}
			graphics.Dispose();
		}

		private void backPanel_MouseLeave(object sender, EventArgs e)
		{
			this.previousMouseCrosshairPosition.row = -1;
		}

		private void backPanel_MouseDown(object sender, MouseEventArgs e)
		{
			// Ignored outside the board, during [o]'s move, and whenever clicks are locked.
			// Core.calBestPos calls Application.DoEvents, so clicks can arrive during [o]'s turn,
			// and these flags turn them away.
			if (e.X >= GameGraphics.boardOriginal.X && e.X < GameGraphics.boardEnd.X && e.Y >= GameGraphics.boardOriginal.Y && e.Y < GameGraphics.boardEnd.Y && !GameControl.isOMoving && GameControl.isCursorClickable)
			{
				// Painting and mouse tracking are detached for the whole turn; every return path
				// below attaches them again.
				this.backPanel.Paint -= backPanel_Paint;
				this.backPanel.MouseMove -= backPanel_MouseMove;
				GameControl.isCursorClickable = false;
				ElementPosition mouseCrosshairPosition = new ElementPosition((e.Y - GameGraphics.boardOriginal.Y) / GameGraphics.gridSize, (e.X - GameGraphics.boardOriginal.X) / GameGraphics.gridSize);
				QueueEx<Game.GridInfo> openedGridsPlayer = new QueueEx<Game.GridInfo>();
				if (GameControl.isBombCursorBeingUsed)
				{
					if (mouseCrosshairPosition.row < 2)
					{
						mouseCrosshairPosition.row = 2;
					}
					else if (mouseCrosshairPosition.row > 13)
					{
						mouseCrosshairPosition.row = 13;
					}
					if (mouseCrosshairPosition.col < 2)
					{
						mouseCrosshairPosition.col = 2;
					}
					else if (mouseCrosshairPosition.col > 13)
					{
						mouseCrosshairPosition.col = 13;
					}
					for (int i = -2; i <= 2; i++)
					{
						for (int j = -2; j <= 2; j++)
						{
							// Collects the results of all 25 openGrid calls, with false marking
							// the player's side.
							openedGridsPlayer += Game.openGrid(mouseCrosshairPosition.row + i, mouseCrosshairPosition.col + j, false);
						}
					}
					GameGraphics.stopBombButtonAnimate();
					this.bluebombPictureBox.Image = Resources.bomb_blue_used;
					Game.isBombUsedPlayer = true;
					// Each BlueFlag in the results is a mine the bomb won for the player, so each
					// one raises the player's count.
					foreach (Game.GridInfo info in openedGridsPlayer)
					{
						if (info.info == Game.GridInfo.BlueFlag)
						{
							Game.numMineFlaggedPlayer++;
						}
					}
				}
				else
				{
					// A click on an already opened cell is not a move: the locks are undone and
					// the player can click again.
					if (Game.isGridOpened(mouseCrosshairPosition.row, mouseCrosshairPosition.col))
					{
						GameControl.isCursorClickable = true;
						this.backPanel.Paint += backPanel_Paint;
						this.backPanel.MouseMove += backPanel_MouseMove;
						return;
					}
					openedGridsPlayer = new QueueEx<Game.GridInfo>(Game.openGrid(mouseCrosshairPosition.row, mouseCrosshairPosition.col, false));
					foreach (Game.GridInfo info in openedGridsPlayer)
					{
						if (info.info == Game.GridInfo.BlueFlag)
						{
							Game.numMineFlaggedPlayer++;
						}
					}
				}
				if (GameControl.isBombCursorBeingUsed)
				{
					// The bomb and flag sounds are skipped on the winning 26th mine.
					if (Game.numMineFlaggedPlayer < 26)
					{
						GameSounds.play(GameSounds.Sounds.Bomb);
					}
				}
				else if (Game.isGridMined(mouseCrosshairPosition.row, mouseCrosshairPosition.col))
				{
					if (Game.numMineFlaggedPlayer != 26)
					{
						GameSounds.play(GameSounds.Sounds.Flag);
					}
				}
				else
				{
					GameSounds.play(GameSounds.Sounds.Open);
				}
				GameControl.updateNumMineLeft();
				GameControl.blueCrosshairPos = new ElementPosition(mouseCrosshairPosition.row, mouseCrosshairPosition.col);
				GameGraphics.openGrids(openedGridsPlayer.ToArray());
				// After a bomb, the turn passes to [o] unless the bomb brought the player to 26;
				// bomb mode ends either way.
				if (GameControl.isBombCursorBeingUsed)
				{
					GameControl.isBombCursorBeingUsed = false;
					if (Game.numMineFlaggedPlayer >= 26)
					{
						Game.endGame(false);
						GameControl.isOMoving = false;
						GameControl.isCursorClickable = false;
						this.backPanel.Paint += backPanel_Paint;
						this.backPanel.MouseMove += backPanel_MouseMove;
						return;
					}
				}
				else if (Game.isGridMined(mouseCrosshairPosition.row, mouseCrosshairPosition.col))
				{
					// Finding a mine with a single cell keeps the turn. The player wins on the
					// 26th; otherwise the board unlocks for another click. Above 20 a countdown
					// shows, so 23 flagged reads "3 more mines to win!".
					if (Game.numMineFlaggedPlayer == 26)
					{
						Game.endGame(false);
						GameControl.isOMoving = false;
						GameControl.isCursorClickable = false;
						this.backPanel.Paint += backPanel_Paint;
						this.backPanel.MouseMove += backPanel_MouseMove;
						return;
					}
					GameControl.isCursorClickable = true;
					if (Game.numMineFlaggedPlayer > 20)
					{
						int numMineToWin = 26 - Game.numMineFlaggedPlayer;
						if (numMineToWin == 1)
						{
							GameControl.setStatusBlue("1 more mine to win!");
						}
						else
						{
							GameControl.setStatusBlue(numMineToWin + " more mines to win!");
						}
					}
					this.backPanel.Paint += backPanel_Paint;
					this.backPanel.MouseMove += backPanel_MouseMove;
					return;
				}
				// A safe cell passes the turn to [o]. The new-game click is detached so no new
				// game can start mid-turn, and the red arrow marks whose move it is.
				GameControl.isOMoving = true;
				GameControl.isCursorClickable = false;
				this.newgameLabel.Click -= newgameLabel_Click;
				GameGraphics.stopArrowAnimate();
				GameGraphics.startArrowAnimate(GameGraphics.ArrowAnimateColor.red);
				while (true)
				{
					GameControl.setStatusBlue();
					if (Game.numMineFlaggedO > 20)
					{
						int numMineToWin = 26 - Game.numMineFlaggedO;
						if (numMineToWin == 1)
						{
							GameControl.setStatusRed("1 more mine to win!");
						}
						else
						{
							GameControl.setStatusRed(numMineToWin + " more mines to win!");
						}
					}
					else
					{
						GameControl.setStatusRed("[o] is making a move.");
					}
					// [o] may bomb only while behind the player, with its bomb unused, bombs
					// allowed and more than 15 mines of its own. With 16 against the player's 18
					// it may bomb; with 15 it may not.
					Core.BombStatus bombStatus = (Game.numMineFlaggedO >= Game.numMineFlaggedPlayer || Game.isBombUsedO || !this.cpUserBombCheckBox.Checked) ? Core.BombStatus.CanNotUseBomb : Core.BombStatus.CanUseBomb;
					if (bombStatus == Core.BombStatus.CanUseBomb && Game.numMineFlaggedO <= 15)
					{
						bombStatus = Core.BombStatus.CanNotUseBomb;
					}
					// Blocks while the engine thinks. It returns the chosen cell, or the bomb's
					// centre with BombUsed set in bombStatus.
					Core.calBestPos(out uint row, out uint col, Game.getBoard(), ref bombStatus);
					mouseCrosshairPosition = new ElementPosition((int)row, (int)col);
					QueueEx<Game.GridInfo> openedGridsO = new QueueEx<Game.GridInfo>();
					if (bombStatus == Core.BombStatus.BombUsed)
					{
						for (int i = -2; i <= 2; i++)
						{
							for (int j = -2; j <= 2; j++)
							{
								// Opens the same 25-cell square as the player's bomb, but for [o],
								// whose mines are counted by RedFlag.
								openedGridsO += Game.openGrid(mouseCrosshairPosition.row + i, mouseCrosshairPosition.col + j, true);
							}
						}
						this.redbombPictureBox.Image = Resources.bomb_red_used;
						Game.isBombUsedO = true;
						foreach (Game.GridInfo info in openedGridsO)
						{
							if (info.info == Game.GridInfo.RedFlag)
							{
								Game.numMineFlaggedO++;
							}
						}
						if (Game.numMineFlaggedO > 20)
						{
							int numMineToWin = 26 - Game.numMineFlaggedO;
							if (numMineToWin == 1)
							{
								GameControl.setStatusRed("1 more mine to win!");
							}
							else
							{
								GameControl.setStatusRed(numMineToWin + " more mines to win!");
							}
						}
						else
						{
							GameControl.setStatusRed("[o] is making a move.");
						}
					}
					else
					{
						openedGridsO = new QueueEx<Game.GridInfo>(Game.openGrid(mouseCrosshairPosition.row, mouseCrosshairPosition.col, true));
						foreach (Game.GridInfo info in openedGridsO)
						{
							if (info.info == Game.GridInfo.RedFlag)
							{
								Game.numMineFlaggedO++;
							}
						}
						if (Game.numMineFlaggedO > 20)
						{
							int numMineToWin = 26 - Game.numMineFlaggedO;
							if (numMineToWin == 1)
							{
								GameControl.setStatusRed("1 more mine to win!");
							}
							else
							{
								GameControl.setStatusRed(numMineToWin + " more mines to win!");
							}
						}
						else
						{
							GameControl.setStatusRed("[o] is making a move.");
						}
					}
					// For [o], sounds switch to Alert once it has more than 20 mines, and no sound
					// is played on its 26th.
					if (bombStatus == Core.BombStatus.BombUsed)
					{
						if (Game.numMineFlaggedO < 26)
						{
							if (Game.numMineFlaggedO > 20)
							{
								GameSounds.play(GameSounds.Sounds.Alert);
							}
							else
							{
								GameSounds.play(GameSounds.Sounds.Bomb);
							}
						}
					}
					else if (Game.isGridMined(mouseCrosshairPosition.row, mouseCrosshairPosition.col))
					{
						if (Game.numMineFlaggedO <= 20)
						{
							GameSounds.play(GameSounds.Sounds.Flag);
						}
						else if (Game.numMineFlaggedO > 20 && Game.numMineFlaggedO < 26)
						{
							GameSounds.play(GameSounds.Sounds.Alert);
						}
					}
					else
					{
						GameSounds.play(GameSounds.Sounds.Open);
					}
					GameControl.updateNumMineLeft();
					GameControl.redCrosshairPos = new ElementPosition(mouseCrosshairPosition.row, mouseCrosshairPosition.col);
					GameGraphics.openGrids(openedGridsO.ToArray());
					// A bomb ends [o]'s turn: [o] wins at 26 or more, otherwise the player moves
					// next under the blue arrow.
					if (bombStatus == Core.BombStatus.BombUsed)
					{
						if (Game.numMineFlaggedO >= 26)
						{
							Game.endGame(true);
							GameControl.isOMoving = false;
							GameControl.isCursorClickable = false;
							this.newgameLabel.Click += newgameLabel_Click;
							this.backPanel.Paint += backPanel_Paint;
							this.backPanel.MouseMove += backPanel_MouseMove;
							return;
						}
						GameControl.isCursorClickable = true;
						GameControl.isOMoving = false;
						GameGraphics.stopArrowAnimate();
						GameGraphics.startArrowAnimate(GameGraphics.ArrowAnimateColor.blue);
						this.newgameLabel.Click += newgameLabel_Click;
						this.backPanel.Paint += backPanel_Paint;
						this.backPanel.MouseMove += backPanel_MouseMove;
						return;
					}
					// A mine lets [o] go round the loop again unless it was the 26th; a safe cell
					// breaks out and hands the turn back.
					if (Game.isGridMined(mouseCrosshairPosition.row, mouseCrosshairPosition.col))
					{
						if (Game.numMineFlaggedO < 26)
						{
							continue;
						}
						Game.endGame(true);
						GameControl.isOMoving = false;
						GameControl.isCursorClickable = false;
						this.newgameLabel.Click += newgameLabel_Click;
						this.backPanel.Paint += backPanel_Paint;
						this.backPanel.MouseMove += backPanel_MouseMove;
						return;
					}
					break;
				}
				// Undoes the turn's locks, clears [o]'s status line and tells the player it is
				// their move.
				GameControl.isCursorClickable = true;
				GameControl.isOMoving = false;
				this.newgameLabel.Click += newgameLabel_Click;
				GameControl.setStatusRed("");
				if (Game.numMineFlaggedPlayer > 20)
				{
					int numMineToWin = 26 - Game.numMineFlaggedPlayer;
					if (numMineToWin == 1)
					{
						GameControl.setStatusBlue("1 more mine to win!");
					}
					else
					{
						GameControl.setStatusBlue(numMineToWin + " more mines to win!");
					}
				}
				else
				{
					GameControl.setStatusBlue("It's your turn! Make a move.");
				}
				GameGraphics.stopArrowAnimate();
				GameGraphics.startArrowAnimate(GameGraphics.ArrowAnimateColor.blue);
				this.backPanel.Paint += backPanel_Paint;
				this.backPanel.MouseMove += backPanel_MouseMove;
			}
		}

		private void newgameLabel_MouseLeave(object sender, EventArgs e)
		{
			// Uses the same hover-and-press offsets as the bomb picture, but applies them always.
			this.newgameLabel.Top += 2;
		}

		private void newgameLabel_MouseEnter(object sender, EventArgs e)
		{
			this.newgameLabel.Top -= 2;
		}

		private void newgameLabel_MouseUp(object sender, MouseEventArgs e)
		{
			this.newgameLabel.Top -= 1;
		}

		private void newgameLabel_MouseDown(object sender, MouseEventArgs e)
		{
			this.newgameLabel.Top += 1;
		}

		private void newgameLabel_Click(object sender, EventArgs e)
		{
			// Waits for the tick to finish before the new game is set up.
			GameSounds.playSync(GameSounds.Sounds.Tick);
			Game.newGame(false);
		}

		private void msgbuttonLabel_Click(object sender, EventArgs e)
		{
			GameSounds.playSync(GameSounds.Sounds.Tick);
			Game.newGame(false);
			// Also redraws the board at once, on a graphics object that the using block disposes.
			using (Graphics graphics = this.backPanel.CreateGraphics())
				GameGraphics.drawBoardOnGraphics(graphics);
		}

		private void msgbuttonLabel_MouseEnter(object sender, EventArgs e)
		{
			this.msgbuttonLabel.Top -= 2;
		}

		private void msgbuttonLabel_MouseLeave(object sender, EventArgs e)
		{
			this.msgbuttonLabel.Top += 2;
		}

		private void msgbuttonLabel_MouseDown(object sender, MouseEventArgs e)
		{
			this.msgbuttonLabel.Top += 1;
		}

		private void msgbuttonLabel_MouseUp(object sender, MouseEventArgs e)
		{
			this.msgbuttonLabel.Top -= 1;
		}
	}
}
