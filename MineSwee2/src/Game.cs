/*
 * Holds the state of one match on a 16 by 16 board and keeps the main form in step with it. The
 * score and bomb properties store a value and at once refresh their labels and images, so setting
 * them is what updates the screen. newGame builds a fresh Board, resets these properties,
 * crosshairs and animations, redraws and picks who moves first. endGame reveals mines nobody
 * claimed and shows the result. openGrid opens a cell, spreads through cells with no neighbouring
 * mines, and returns every cell it changed so callers can draw them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MineSwee___2
{
    /// <summary>
    /// Methods and utilities for game
    /// </summary>
    static class Game
    {
        #region Class Members
        /// <summary>
        /// Used as both the row and column count, so the loops in endGame and the bounds check in
        /// openGrid cover indices 0 to 15.
        /// </summary>
        public const int BoardSize = 16;
        public const int TotalMineNum = 51;

        /// <summary>
        /// Storage for game board info
        /// </summary>
        static Board board;

        /// <summary>
        /// player's score (set only by GameControl)
        /// </summary>
        static int nMineFlaggedPlayer;
        /// <summary>
        /// player's score (set only by GameControl)
        /// </summary>
        static public int numMineFlaggedPlayer
        {
            get
            {
                return nMineFlaggedPlayer;
            }
            set
            {
                nMineFlaggedPlayer = value;
                Program.mainForm.bluescoreLabel.Text = nMineFlaggedPlayer.ToString();
                // A one-digit score gets a leading space, so 7 shows as " 7" and keeps the width
                // of a two-digit score.
                if (Program.mainForm.bluescoreLabel.Text.Length == 1)
                {
                    Program.mainForm.bluescoreLabel.Text = " " + Program.mainForm.bluescoreLabel.Text;
                }
                // Bomb button images depend on both scores, so they are refreshed after every
                // score change.
                GameGraphics.updateBombButtonImages();
            }
        }

        /// <summary>
        /// [o]'s score (set only by GameControl)
        /// </summary>
        static int nMineFlaggedO;
        /// <summary>
        /// [o]'s score (set only by GameControl)
        /// </summary>
        static public int numMineFlaggedO
        {
            get
            {
                return nMineFlaggedO;
            }
            set
            {
                nMineFlaggedO = value;
                Program.mainForm.redscoreLabel.Text = nMineFlaggedO.ToString();
                if (Program.mainForm.redscoreLabel.Text.Length == 1)
                {
                    Program.mainForm.redscoreLabel.Text = " " + Program.mainForm.redscoreLabel.Text;
                }
                GameGraphics.updateBombButtonImages();
            }
        }

        /// <summary>
        /// bomb state (set only by GameControl)
        /// </summary>
        static bool iBombUsedPlayer;
        /// <summary>
        /// bomb state (set only by GameControl)
        /// </summary>
        static public bool isBombUsedPlayer
        {
            get
            {
                return iBombUsedPlayer;
            }
            set
            {
                iBombUsedPlayer = value;
                if (iBombUsedPlayer)
                {
                    Program.mainForm.bluebombPictureBox.Image = Properties.Resources.bomb_blue_used;
                }
                else
                {
                    // While the bomb is unused, the image shows it usable only when [o]'s score is
                    // strictly higher; at 5 to 5 or 4 to 6 it shows cantuse.
                    if (numMineFlaggedO > numMineFlaggedPlayer)
                    {
                        Program.mainForm.bluebombPictureBox.Image = Properties.Resources.bomb_blue_canuse;
                    }
                    else
                    {
                        Program.mainForm.bluebombPictureBox.Image = Properties.Resources.bomb_blue_cantuse;
                    }
                }
            }
        }

        /// <summary>
        /// bomb state (set only by GameControl)
        /// </summary>
        static bool iBombUsedO;
        /// <summary>
        /// bomb state (set only by GameControl)
        /// </summary>
        static public bool isBombUsedO
        {
            get
            {
                return iBombUsedO;
            }
            set
            {
                iBombUsedO = value;
                if (iBombUsedO)
                {
                    Program.mainForm.redbombPictureBox.Image = Properties.Resources.bomb_red_used;
                }
                else
                {
                    // Mirror of the player's rule: [o]'s bomb shows usable only when the player's
                    // score is strictly higher.
                    if (numMineFlaggedPlayer > numMineFlaggedO)
                    {
                        Program.mainForm.redbombPictureBox.Image = Properties.Resources.bomb_red_canuse;
                    }
                    else
                    {
                        Program.mainForm.redbombPictureBox.Image = Properties.Resources.bomb_red_cantuse;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// To notify GameControl or other methods the status of a single grid
        /// </summary>
        public struct GridInfo
        {
            /// <summary>
            /// openGrid stores 0 to 8 for a safe cell's neighbouring mine count, so these two
            /// values lie outside that range and mark a mine opened by [o] (red) or by the player
            /// (blue).
            /// </summary>
            public const Int32 RedFlag = 9;
            public const Int32 BlueFlag = 10;

            /// <summary>
            /// endGame sends info 0 for unclaimed mines, so the meaning of info depends on which
            /// method built the GridInfo.
            /// </summary>
            public readonly int row, col, info;
            public GridInfo(Int32 row, Int32 col, Int32 info)
            {
                this.row = row;
                this.col = col;
                this.info = info;
            }
        };

        public static void newGame(bool doesOStartFirst)
        {
            // All query methods read this static field, so before the first newGame it is null and
            // any of them throws a NullReferenceException.
            board = new Board();

            // Scores are reset before the bomb flags because the bomb setters compare the scores;
            // with both at 0 each bomb shows cantuse.
            numMineFlaggedPlayer = 0;
            numMineFlaggedO = 0;

            isBombUsedPlayer = false;
            isBombUsedO = false;

            GameControl.updateNumMineLeft();
            GameControl.setStatusBlue("It's your turn! Make a move.");
            GameControl.setStatusRed();

            // Row -1 lies outside the 0 to 15 range of board rows.
            GameControl.redCrosshairPos = new ElementPosition(-1, 0);
            GameControl.blueCrosshairPos = new ElementPosition(-1, 0);
            GameGraphics.stopBombButtonAnimate();
            GameGraphics.stopArrowAnimate();
            GameGraphics.startArrowAnimate(GameGraphics.ArrowAnimateColor.blue);

            // init runs before the board is drawn onto the panel; the using block disposes the
            // Graphics object afterwards.
            GameGraphics.init();
            using (Graphics graphics = Program.mainForm.backPanel.CreateGraphics())
                GameGraphics.drawBoardOnGraphics(graphics);

            Program.mainForm.msgbuttonLabel.Visible = false;
            Program.mainForm.messagePictureBox.Visible = false;
            
            GameSounds.play(GameSounds.Sounds.NewGame);
            // When [o] starts, clicks on the board are disabled and isOMoving is set instead.
            if (doesOStartFirst)
            {
                GameControl.isCursorClickable = false;
                GameControl.isOMoving = true;
            }
            else
            {
                GameControl.isCursorClickable = true;
                GameControl.isOMoving = false;
            }
        }

        public static void endGame(bool doesOWin)
        {
            // Collects every mine not yet opened; opened mines already carry a red or blue flag
            // from openGrid, so only unclaimed ones are queued.
            Queue<GridInfo> drawInfo = new Queue<GridInfo>();
            for (Int32 i = 0; i < BoardSize; i++)
                for (Int32 j = 0; j < BoardSize; j++)
                {
                    if (!board.grid[i, j].opened && board.grid[i, j].mined)
                    {
                        drawInfo.Enqueue(new GridInfo(i, j, 0));
                    }
                }
            // Unclaimed mines are drawn first, then the whole board is redrawn onto the panel.
            GameGraphics.drawUnflaggedMines(drawInfo);
            using (Graphics graphics = Program.mainForm.backPanel.CreateGraphics())
                GameGraphics.drawBoardOnGraphics(graphics);

            if (doesOWin)
            {
                GameSounds.play(GameSounds.Sounds.Lose);
                GameControl.changeMessage("[o] wins!", "Game Over");
            }
            else
            {
                GameSounds.play(GameSounds.Sounds.Win);
                GameControl.changeMessage("You win!", "Game Over");
            }

            // The no-argument status calls run after the arrow animation stops, then the message
            // picture box is shown and refreshed so the result text appears at once.
            GameGraphics.stopArrowAnimate();
            GameControl.setStatusBlue();
            GameControl.setStatusRed();

            Program.mainForm.msgbuttonLabel.Visible = true;
            Program.mainForm.messagePictureBox.Visible = true;
            Program.mainForm.messagePictureBox.Refresh();
        }

        /// <summary>
        /// Test whether an element on board has been opened
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns>Whether it has been opened</returns>
        public static bool isGridOpened(Int32 row, Int32 col)
        {
            // row and col must lie in 0 to BoardSize - 1; no bounds check is done here.
            return board.grid[row, col].opened;
        }

        /// <summary>
        /// Test whether an element has been mined.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns>Whether it has been mined</returns>
        public static bool isGridMined(Int32 row, Int32 col)
        {
            return board.grid[row, col].mined;
        }

        /// <summary>
        /// Open an element and return opening info.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="isOpenerO"></param>
        /// <returns>opening info</returns>
        public static Queue<GridInfo> openGrid(Int32 row, Int32 col, bool isOpenerO)
        {
            // An already opened cell yields an empty queue, which both ends the recursion and
            // prevents a cell from being reported twice.
            if (!board.grid[row, col].opened)
            {
                QueueEx<GridInfo> toPop = new QueueEx<GridInfo>();
                // For example a mined cell opened by [o] gives info 9, while a safe cell with
                // three mined neighbours gives info 3.
                toPop.Enqueue(new GridInfo(row, col, board.grid[row, col].mined ? (isOpenerO ? GridInfo.RedFlag : GridInfo.BlueFlag) : board.numMinesAround(row, col)));
                // Marked opened before recursing, so neighbours that reach back to this cell see
                // it opened and stop.
                board.grid[row, col].opened = true;
                // Only a safe cell with zero neighbouring mines spreads; neighbours that are also
                // zero spread further.
                if (!board.grid[row, col].mined && board.numMinesAround(row, col) == 0)
                {
                    // The 3 by 3 loop also visits the cell itself, which is skipped because it is
                    // already opened; at corner (0,0) only three neighbours pass the bounds check.
                    for (Int32 i = -1; i <= 1; i++)
                    {
                        for (Int32 j = -1; j <= 1; j++)
                        {
                            if (row + i >= 0 && row + i < BoardSize && col + j >= 0 && col + j < BoardSize
                                && !board.grid[row + i, col + j].opened)
                            {
                                // The grids opened by the recursive call are combined into toPop
                                // with QueueEx's + operator.
                                toPop += openGrid(row + i, col + j, isOpenerO);
                            }
                        }
                    }
                }
                return toPop;
            }
            else
            {
                return new Queue<GridInfo>();
            }
        }

        /// <summary>
        /// Returns the current board, which is null until newGame has run.
        /// </summary>
        public static Board getBoard()
        {
            return board;
        }
    }
}
