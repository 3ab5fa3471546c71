using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using MineSwee___2.Properties;

namespace MineSwee___2
{
    static class GameGraphics
    {
        // ============= GLOBAL VARIABLES =============

        // *** BOARD CONSTANTS ***
        public static readonly Point boardOriginal   = new Point(85, 13);   // the origin (coordinates in mainForm window) of the board
        public static readonly Point boardEnd        = new Point(389, 317); // the end (bottom-right) (coordinates in mainForm window) of the board
        // 16 * gridSize must equal (boardEnd.X - boardOriginal.X = boardEnd.Y - boardOriginal.Y)
        public const    int          gridSize        =  19;                 // the dimensions (in pixels) of each cell (square-size) in the board


        // *** BOARD IMAGE CONSTANTS ***
        private static Bitmap boardImage = new Bitmap(Game.BoardSize * gridSize, Game.BoardSize * gridSize); // the bitmap image of the board (as what is currently dispayed)
        private static readonly Image   panelbackImage   = Resources.panelback;   // the panel's background, drawn over the board border on every mouse move
        private static readonly Image[] cellImages       = new Image[] 
                                                                {   Resources.cell_0,  Resources.cell_1, Resources.cell_2, Resources.cell_3, Resources.cell_4, 
                                                                    Resources.cell_5,  Resources.cell_6, Resources.cell_7, Resources.cell_8  };  // the bitmap images of cells 
        private static readonly Image[] redflagImages    = new Image[]
                                                                {   Resources.cell_redflagged,   Resources.cell_redflagged_rc02deg, Resources.cell_redflagged_rc04deg, Resources.cell_redflagged_rc06deg, Resources.cell_redflagged_rc08deg, 
                                                                    Resources.cell_redflagged_rc10deg, Resources.cell_redflagged_rc12deg, Resources.cell_redflagged_rc14deg, Resources.cell_redflagged_rc16deg, Resources.cell_redflagged_rc18deg,
                                                                    Resources.cell_redflagged_rc20deg  };  // the bitmap image of red flagged cell
        private static readonly Image[] blueflagImages   = new Image[] 
                                                                {   Resources.cell_blueflagged,   Resources.cell_blueflagged_rc02deg, Resources.cell_blueflagged_rc04deg, Resources.cell_blueflagged_rc06deg, Resources.cell_blueflagged_rc08deg,
                                                                    Resources.cell_blueflagged_rc10deg, Resources.cell_blueflagged_rc12deg, Resources.cell_blueflagged_rc14deg, Resources.cell_blueflagged_rc16deg, Resources.cell_blueflagged_rc18deg,
                                                                    Resources.cell_blueflagged_rc20deg  };  // the bitmap image of blue flagged cell


        // *** ARROW IMAGES VARIABLES ***
        private static readonly Image[] redarrowImages   = new Image[]     // the four successively changing images of red arrow (i.e. upper arrow on top of which the red flag sits) that constitutes an arrow-animation 
                                                               {   Resources.arrow_red,  Resources.arrow_red_m1,  Resources.arrow_red_m2,  Resources.arrow_red_m3    }; // smaller index -> expanded larger
        private static readonly Image[] bluearrowImages  = new Image[] 
                                                               {   Resources.arrow_blue, Resources.arrow_blue_m1, Resources.arrow_blue_m2, Resources.arrow_blue_m3   }; // smaller index -> expanded larger
        private static readonly Image[] arrowshadowImages= new Image[]     // the four successively changing images of arrow-shadow that constitutes an arrow-shadow-animation 
                                                               {   Resources.arrowshadow,Resources.arrowshadow_m1,Resources.arrowshadow_m2,Resources.arrowshadow_m3   }; // smaller index -> expanded larger
        private static PictureBox arrowanimatePictureBox;  // current arrow picture box that animates (i.e. the one that is animated on screen)
        private static PictureBox arrowshadowPictureBox;   // shadow of current current arrow picture (dark-blue/dark-red shadow not black)
        private static Thread     arrowanimateThread;      // the thread that animates arrowanimatePictureBox and arrowshadowPictureBox

        private static Image[] targetarrowImages;          // temporary storage of redarrowImages or bluearrowImages

        public enum ArrowAnimateColor { blue, red };


        // *** CROSSHAIR IMAGES VARIABLES ***
        public enum CrosshairType { Black, Bomb };


        // *** BOMB IMAGES VARIABLES ***
        private static Thread bombbuttonanimateThread = null;          // stores thread executing bombbuttonanimate()
        private static Thread previousBombLeftAnimationThread = null;  // stores the previousthread excuting bombleftanimate() (for stopping purpose)


        // *** BOARD INITIALIZATION METHOD ***
        public static void init()
        {
            boardImage         = new Bitmap(Game.BoardSize * gridSize, Game.BoardSize * gridSize);
            boardImageGraphics = Graphics.FromImage(boardImage);
            Random rnd         = new Random();
            for (int dy = 1, y = 0; dy <= Game.BoardSize; dy++, y += gridSize)
                for (int dx = 1, x = 0; dx <= Game.BoardSize; dx++, x += gridSize)
                    switch (rnd.Next(1, 4 + 1))       // randomly pick an unopened cell image
                    {
                        case 1:  boardImageGraphics.DrawImage(Resources.cell_unopened_a, x, y); break;
                        case 2:  boardImageGraphics.DrawImage(Resources.cell_unopened_b, x, y); break;
                        case 3:  boardImageGraphics.DrawImage(Resources.cell_unopened_c, x, y); break;
                        case 4:  boardImageGraphics.DrawImage(Resources.cell_unopened_d, x, y); break;
                        default: break;
                    }
        }


        // ############# DRAW BOARD, OPEN GRIDS, DRAW FLAGS, DRAW MINES, SLEEP #############
        // *** DRAW BOARD COMMAND ***
        public static void drawBoardOnGraphics(Graphics targetGraphics)
        {
            targetGraphics.DrawImage(boardImage, boardOriginal);     // draw the board referenced by the "current" boardImage
            drawRedBlueCrosshairOnGraphics(targetGraphics);          // keep crosshairs on the board
        }

        // *** "DRAW BOARD ON mainForm.backPanel" + SLEEP: AN EFFECTIVE BUILDING BLOCK FOR ANIMATION ***
        private static void drawBoardSleep(int interval)
        {
            using (Graphics graphics = Program.mainForm.backPanel.CreateGraphics())
                drawBoardOnGraphics(graphics);                     // draw the board
            Application.DoEvents();                                // refresh the image immediately
            Thread.Sleep(interval);                                 // sleep for ms
        }

        private static Graphics boardImageGraphics;         // graphics of boardImage

        // *** OPEN GRIDS COMMAND ***
        public static void openGrids(Game.GridInfo[] grids)
        {
            bool is_flags_present = false;
            for (int times = 1; times <= 10; times++)
            {
                foreach (Game.GridInfo targetGrid in grids)
                {
                    if (targetGrid.info >= 0 && targetGrid.info <= 8)          // opened grids          
                    {
                        // smoothen transition so that cell morphs from unopened to opened
                        int d = 5 - (times + 1) / 2;
                        int s = gridSize - d;
                        boardImageGraphics.DrawImage(cellImages[targetGrid.info], targetGrid.col * gridSize + d, targetGrid.row * gridSize + d, s, s);
                    }
                    else if (targetGrid.info == Game.GridInfo.BlueFlag)                     // *** DRAW BLUE FLAGS ***        
                    {
                        boardImageGraphics.DrawImage(blueflagImages[times], targetGrid.col * gridSize, targetGrid.row * gridSize);
                        is_flags_present = true;
                    }
                    else if (targetGrid.info == Game.GridInfo.RedFlag)                      // *** DRAW RED FLAGS ***  
                    {
                        boardImageGraphics.DrawImage(redflagImages[times], targetGrid.col * gridSize, targetGrid.row * gridSize);
                        is_flags_present = true;
                    }
                }
                drawBoardSleep(7);
            }
            if(is_flags_present)                                 // flip the flags back
                for (int times = 1; times <= 10; times++)
                {
                    foreach (Game.GridInfo targetGrid in grids)
                    {
                        if (targetGrid.info == Game.GridInfo.RedFlag)                       // *** DRAW RED FLAGS ***        
                        {
                            boardImageGraphics.DrawImage(redflagImages[10 - times], targetGrid.col * gridSize, targetGrid.row * gridSize);
                        }
                        else if (targetGrid.info == Game.GridInfo.BlueFlag)                 // *** DRAW BLUE FLAGS ***  
                        {
                            boardImageGraphics.DrawImage(blueflagImages[10 - times], targetGrid.col * gridSize, targetGrid.row * gridSize);
                        }
                    }
                    drawBoardSleep(7);
                }
        }

        // *** DRAW UNFLAGGED MINES COMMAND: CALLED AFTER GRID-OPENING ANIMATION ***
        public static void drawUnflaggedMines(Queue<Game.GridInfo> unflaggedMines)
        {
            foreach (Game.GridInfo targetGrid in unflaggedMines)
                boardImageGraphics.DrawImage(Resources.cell_mined, targetGrid.col * gridSize, targetGrid.row * gridSize);
        }


        // ############# CURSOR AND MESSAGE COMMANDS: NEXT, "AUGMENT BOARD BORDER" #############
        // *** DRAW CURSOR COMMAND ***
        public static void drawCrosshairOnGraphics(Graphics targetGraphics, CrosshairType crosshairType, ElementPosition centerPosition)
        {
            Point drawPoint = new Point(boardOriginal.X, boardOriginal.Y);
            if (crosshairType == CrosshairType.Black)              // *** DRAW BLACK CROSSHAIR ***
            {
                drawPoint.X += centerPosition.col * gridSize - 2;
                drawPoint.Y += centerPosition.row * gridSize - 2;
                targetGraphics.DrawImage(Resources.black_crosshair,
                                         new RectangleF(drawPoint,
                                                        new SizeF(gridSize + 4, gridSize + 4)));
            }
            else if (crosshairType == CrosshairType.Bomb)          // *** DRAW BOMB CROSSHAIR ***
            {
                drawPoint.X += (centerPosition.col - 2) * gridSize - 2;
                drawPoint.Y += (centerPosition.row - 2) * gridSize - 2;
                targetGraphics.DrawImage(Resources.bombcrosshair,
                                         new RectangleF(drawPoint,
                                                        new SizeF(5 * gridSize + 2, 5 * gridSize + 2)));
            }
        }


        // *** "REDRAW" PEOPLE's CROSSHAIRS ***
        private static void drawRedBlueCrosshairOnGraphics(Graphics targetGraphics)
        {
            if (GameControl.redCrosshairPos.row != -1)
                targetGraphics.DrawImage(Resources.red_crosshair,
                                         boardOriginal.X + GameControl.redCrosshairPos.col * gridSize - 2,
                                         boardOriginal.Y + GameControl.redCrosshairPos.row * gridSize - 2,
                                         gridSize + 4, 
                                         gridSize + 4);
            if (GameControl.blueCrosshairPos.row != -1)
                targetGraphics.DrawImage(Resources.blue_crosshair,
                                         boardOriginal.X + GameControl.blueCrosshairPos.col * gridSize - 2,
                                         boardOriginal.Y + GameControl.blueCrosshairPos.row * gridSize - 2,
                                         gridSize + 4,
                                         gridSize + 4);
        }


        // *** DRAW MESSAGE FOR SIGNALING OR INFORMATION ***
        private const int msgtitleTop   = 6;        // hard-coded values to make the message looks good
        private const int msgmessageTop = 27;
        public static void drawMessageOnGraphics(Graphics targetGraphics)
        {
            Font font            = new Font("Verdana", 14f, FontStyle.Bold);                     // font for Title
            Font font2           = new Font("Verdana", 12.5f);                                   // font for Message content
            SolidBrush brush     = new SolidBrush(Color.FromArgb( 56,  75, 117));                 // colour of both
            targetGraphics.DrawString
                ( GameControl.currentMessageTitle, font, brush, (Program.mainForm.messagePictureBox.Width - targetGraphics.MeasureString(GameControl.currentMessageTitle, font).Width) / 2,   msgtitleTop);
            targetGraphics.DrawString
                ( GameControl.currentMessage,      font2,brush, (Program.mainForm.messagePictureBox.Width - targetGraphics.MeasureString(GameControl.currentMessage,      font2).Width) / 2, msgmessageTop);
                // X-coordinate for centering text: (full_width_of_area - width_of_string) / 2
            font.Dispose();
            font2.Dispose();
            brush.Dispose();
        }


        // *** "AUGMENT BOARD BORDER" ***
        public static void augmentBoardBorderOnGraphics(Graphics targetGraphics)
        {
            targetGraphics.DrawImage(panelbackImage, 83, 11, new Rectangle( 83, 11, 1, 306), GraphicsUnit.Pixel);
            targetGraphics.DrawImage(panelbackImage, 85, 11, new Rectangle( 85, 11, 304,  1), GraphicsUnit.Pixel);
            targetGraphics.DrawImage(panelbackImage,389, 11, new Rectangle(389, 11,   1,306), GraphicsUnit.Pixel);
            targetGraphics.DrawImage(panelbackImage, 85, 317,new Rectangle( 85,317, 304,  1), GraphicsUnit.Pixel);
        }


        // ############# ARROW ANIMATION COMMANDS: NEXT, BOMB BUTTON, PICTURE BOX #############
        // *** BEGIN ARROW ANIMATION COMMAND ***
        public static void startArrowAnimate(ArrowAnimateColor color)
        {
            stopArrowAnimate();
            if (color == ArrowAnimateColor.blue)
            {
                arrowshadowPictureBox    = Program.mainForm.bluearrowshadowPictureBox;
                arrowanimatePictureBox   = Program.mainForm.bluearrowPictureBox;
                targetarrowImages        = bluearrowImages;
            }
            else 
            {
                arrowshadowPictureBox    = Program.mainForm.redarrowshadowPictureBox;
                arrowanimatePictureBox   = Program.mainForm.redarrowPictureBox;
                targetarrowImages        = redarrowImages;
            }
            arrowanimatePictureBox.Visible   = true;
            arrowshadowPictureBox.Visible    = true;
            arrowanimateThread = new Thread(arrowanimate);
            arrowanimateThread.Start();
        }

        // *** STOP ARROW ANIMATION COMMAND: CALLED BEFORE STARTING ARROW ANIMATION ***
        public static void stopArrowAnimate()
        {
            try
            {
                arrowanimateThread.Abort();
                arrowanimatePictureBox.Visible     = false;
                arrowshadowPictureBox.Visible      = false;
            }
            catch { }
        }

        // *** SINGLE-CYCLE ARROW ANIMATION METHOD ***
        private static void arrowanimate()
        {
            while (true)                                             // animate forever
            {
                for (int index = 0; index <= 3; ++index)
                {
                    try
                    {
                        showArrowImages(index);
                        Thread.Sleep(100);
                    }
                    catch(InvalidOperationException)
                    {
                    }
                }
                for (int index = 3; index >= 0; --index)
                {
                    try
                    {
                        showArrowImages(index);
                        Thread.Sleep(100);
                    }
                    catch(InvalidOperationException)
                    {
                    }
                }
            }
        }


        // one step of the arrow animation: the pictures change on the form's thread
        private static void showArrowImages(int index)
        {
            arrowanimatePictureBox.Invoke((MethodInvoker)delegate
            {
                arrowanimatePictureBox.Image = targetarrowImages[index];
                arrowshadowPictureBox.Image  =  arrowshadowImages[index];
            });
        }


        // *** BOMB BUTTON OSCILLATING (SCALE) ANIMATE CONTROLS ***
        public static void startBombButtonAnimate()
        {
            stopBombButtonAnimate();                                   // avoid duplication
            bombbuttonanimateThread = new Thread(bombbuttonanimate);
            bombbuttonanimateThread.Start();
        }

        public static void stopBombButtonAnimate()
        {
            try
            {
                bombbuttonanimateThread.Abort();
            }
            catch{}
        }
        
        // animation for bomb button: oscillating scale up and down
        private static void bombbuttonanimate()
        {

            while (true)
            {
                try
                {
                    showBombButtonImage(Resources.bomb_blue_using_large);
                    Thread.Sleep(250); // this is the longest pause
                    showBombButtonImage(Resources.bomb_blue_using_mid);
                    Thread.Sleep(100);
                    showBombButtonImage(Resources.bomb_blue_using_small);
                    Thread.Sleep(100);
                    showBombButtonImage(Resources.bomb_blue_using_mid);
                    Thread.Sleep(100);
                    Program.mainForm.bluebombPictureBox.Invoke((MethodInvoker)Application.DoEvents);    // let the user drag the cursor
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        // one step of the bomb button animation: the button changes on the form's thread
        private static void showBombButtonImage(Image image)
        {
            Program.mainForm.bluebombPictureBox.Invoke((MethodInvoker)delegate
            {
                Program.mainForm.bluebombPictureBox.Image = image;
                Program.mainForm.bluebombPictureBox.Refresh();
            });
        }

        // *** BOMB BUTTON IMAGE UPDATE COMMAND ***
        public static void updateBombButtonImages()
        {
            Program.mainForm.bluebombPictureBox.Enabled      = false;
            if (Game.isBombUsedPlayer == true)
            {
                Program.mainForm.bluebombPictureBox.Image    = Resources.bomb_blue_used;
                Program.mainForm.bluebombPictureBox.Enabled  = false;
            }
            else if (Game.numMineFlaggedO > Game.numMineFlaggedPlayer)
            {
                Program.mainForm.bluebombPictureBox.Image    = Resources.bomb_blue_canuse;
                Program.mainForm.bluebombPictureBox.Enabled  = true;
            }
            else
            {
                Program.mainForm.bluebombPictureBox.Image    = Resources.bomb_blue_cantuse;
            }
            if (Game.isBombUsedO == true)
            {
                Program.mainForm.redbombPictureBox.Image     = Resources.bomb_red_used;
            }
            else if (Game.numMineFlaggedPlayer > Game.numMineFlaggedO)
            {
                Program.mainForm.redbombPictureBox.Image     = Resources.bomb_red_canuse;
            }
            else
            {
                Program.mainForm.redbombPictureBox.Image     = Resources.bomb_red_cantuse;
            }
        }


        // Mines Left animation: enlarge the counter and return to original position
        public static void startBombLeftAnimate(int numMineLeft)
        {
            Point displayPoint        = new Point(21, 135);                   // the display location of the enlarged label
            Size  displaySize         = new Size(35, 35);                     // the size of the enlarged label
            float originalLabelFontSize= 8.0f;                                 // font size of mineleftLabel
            if(previousBombLeftAnimationThread != null)                       // stop the previous animation cycle
                previousBombLeftAnimationThread.Abort();
            Program.mainForm.mineleftLabel.Image = Resources.symbol_20_bg;
            Program.mainForm.mineleftLabel.Size  = displaySize;
            Program.mainForm.mineleftLabel.Location = displayPoint;
            Program.mainForm.mineleftLabel.Text  = numMineLeft.ToString();
            setMineleftFontSize(originalLabelFontSize);
            previousBombLeftAnimationThread = new Thread(bombleftanimate);
            previousBombLeftAnimationThread.Start();
        }

        private static void bombleftanimate()
        {
            try
            {
                Point originalPoint          = new Point(27, 141);           // the label's original location
                Size  originalSize           = new Size(23, 23);             // the label's original size
                float originalLabelFontSize   = 8.0f;                         // the font size of mineleftLabel
                Image[] bombleftImage        = new Image[] { Resources.symbol_20_bg, Resources.symbol_20_bg_p4, Resources.symbol_20_bg_p8, Resources.symbol_20_bg_p12};
                for (int m = 1; m <= 3; ++m )  // 1 <= index <= 3
                {
                    try
                    {
                        Program.mainForm.mineleftLabel.Invoke((MethodInvoker)delegate      // the counter changes on the form's thread
                        {
                            Program.mainForm.mineleftLabel.Image     = bombleftImage[m];
                            setMineleftFontSize(Program.mainForm.mineleftLabel.Font.Size + 1);
                            Program.mainForm.mineleftLabel.Refresh();
                            Application.DoEvents();
                        });
                        Thread.Sleep(20);
                    }
                    catch(InvalidOperationException)
                    {
                    }
                }
                for (int m = 3; m >= 1; --m )
                {
                    try
                    {
                        Program.mainForm.mineleftLabel.Invoke((MethodInvoker)delegate
                        {
                            Program.mainForm.mineleftLabel.Image = bombleftImage[m];
                            setMineleftFontSize(Program.mainForm.mineleftLabel.Font.Size - 1);
                            Program.mainForm.mineleftLabel.Refresh();
                            Application.DoEvents();
                        });
                        Thread.Sleep(40);
                    }
                    catch(InvalidOperationException)
                    {
                    }
                }
                Program.mainForm.mineleftLabel.Invoke((MethodInvoker)delegate
                {
                    Program.mainForm.mineleftLabel.Image         = Resources.symbol_20;
                    Program.mainForm.mineleftLabel.Location      = originalPoint;
                    Program.mainForm.mineleftLabel.Size          = originalSize;                    // set their original look
                    setMineleftFontSize(originalLabelFontSize);
                    Program.mainForm.mineleftLabel.Refresh();
                });
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (InvalidOperationException)           // the form closed before the counter was back
            {
            }
        }

        // gives mineleftLabel its font at another size and releases the font it replaces
        private static void setMineleftFontSize(float size)
        {
            Font previousFont = Program.mainForm.mineleftLabel.Font;
            Program.mainForm.mineleftLabel.Font = new Font(previousFont.FontFamily, size, previousFont.Style);
            previousFont.Dispose();
        }
    }
}
