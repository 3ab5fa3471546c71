/*
 * Holds game-wide state that the board drawing and input handling read: crosshair positions,
 * cursor and turn flags, and the current message. It also pushes settings and status onto the main
 * form. ElementPosition is a board cell compared by row and column. runBenchmark fills think-time
 * settings from Core.benchmark and then calls changeDifficulty, which clamps each stored setting
 * into its trackbar's range before showing it. updatethinkprogressbar loops on whatever thread
 * runs it and passes each progress step to the form's thread through Invoke.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using MineSwee___2.Properties;

namespace MineSwee___2
{
    /// <summary>
    /// Value type with value equality: two positions are equal exactly when both row and col match,
    /// so != is the negation of ==.
    /// </summary>
    struct ElementPosition
    {   // a position on the board, usually represented using row number and column number
        public int row; // row position (starts at 0)
        public int col; // column position (starts at 0)
        
        // default constructor
        public ElementPosition(int row, int col)
        {
            this.row = row;
            this.col = col;
        }
        public static bool operator !=(ElementPosition left, ElementPosition right)
        {
            return left.row != right.row || left.col != right.col;
        }
        public static bool operator ==(ElementPosition left, ElementPosition right)
        {
            return left.row == right.row && left.col == right.col;
        }
        public override bool Equals(object obj)
        {
            // Any object that is not a boxed ElementPosition, including null, gives false, so
            // Equals agrees with == for positions.
            return obj is ElementPosition && (((ElementPosition)obj).row == row && ((ElementPosition)obj).col == col);
        }
        public override int GetHashCode()
        {
            // Builds a Point with col as X and row as Y and takes its hash, so equal positions
            // give equal hashes, as Equals requires for hashed collections.
            return new Point(col, row).GetHashCode();
        }
    }

    static class GameControl
    {
        /// <summary>
        /// Indexed by difficulty 0 (Easy), 1 (Medium) and 2 (Hard); Custom (3) takes its value from
        /// Settings instead.
        /// </summary>
        public readonly static int[] defaultMinValidGen = new int[] { 10000, 50000, 100000 };
        /// <summary>
        /// Kept so that runBenchmark can redisplay whichever level was last chosen.
        /// </summary>
        private static int currentDifficulty;
        public static bool isBombCursorBeingUsed = false;
        public static bool isOMoving = false;  // the computer is moving
        public static bool isCursorClickable = true;   // stops people from clicking on the board (during animation, etc)
        /// <summary>
        /// A row of -1 marks the crosshair as hidden: the redraw code only draws a crosshair whose
        /// row is not -1.
        /// </summary>
        public static ElementPosition redCrosshairPos = new ElementPosition(-1, 0);      // red crosshair is on row -1 (offscreen) -> hidden
        public static ElementPosition blueCrosshairPos = new ElementPosition(-1, 0);     // a dual of above

        public static string currentMessageTitle;
        public static string currentMessage;

        public static void runBenchmark()
        {
            MessageBox.Show("The benchmark should not take more than one minute.", "MineSwee++ 2", MessageBoxButtons.OK, MessageBoxIcon.Information);
            uint[]        maxThinkTimeFraction;
            // The output array is read at indexes 0 to 2, one per preset level, and each uint is
            // cast to int for Settings.
            Core.benchmark(out maxThinkTimeFraction);
            Settings.Default.MaxThinkTimeEasy     = (int)maxThinkTimeFraction[0];
            Settings.Default.MaxThinkTimeMedium   = (int)maxThinkTimeFraction[1];
            Settings.Default.MaxThinkTimeHard     = (int)maxThinkTimeFraction[2];
            // Because Custom reads MaxThinkTimeCustom, the new benchmark values only show on the
            // trackbar while Easy, Medium or Hard is selected.
            changeDifficulty(currentDifficulty);             // initialize trackBar
            // uses benchmark data to set new settings; initialize trackBars
        }

        public static void changeDifficulty(int difficulty)
        {
            currentDifficulty = difficulty;
            // Both trackbars are disabled first and only case 3 enables them again, so the preset
            // levels stay read-only. A difficulty outside 0 to 3 leaves them disabled and checks
            // no radio button.
            Program.mainForm.cpDifficultyMinValidGenTrackBar.Enabled    = false;
            Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Enabled   = false;
            switch (difficulty)
            {
                case 0:     // Easy Level
                    Program.mainForm.cpDifficultyEasyRadioButton.Checked       = true;
                    Program.mainForm.cpDifficultyMinValidGenTrackBar.Value     = defaultMinValidGen[difficulty];
                    // The stored value is clamped and written back to Settings before it is
                    // assigned, because TrackBar.Value throws when given a number outside
                    // Minimum..Maximum. For example, with Maximum 10 a stored 15 becomes 10.
                    if (Settings.Default.MaxThinkTimeEasy > Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum) 
                        Settings.Default.MaxThinkTimeEasy = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum;
                    else if (Settings.Default.MaxThinkTimeEasy < Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum)
                        Settings.Default.MaxThinkTimeEasy = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum;
                    Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Value    = Settings.Default.MaxThinkTimeEasy;
                    break;
                case 1:     // Medium Level
                    Program.mainForm.cpDifficultyMediumRadioButton.Checked     = true;
                    Program.mainForm.cpDifficultyMinValidGenTrackBar.Value     = defaultMinValidGen[difficulty];
                    if (Settings.Default.MaxThinkTimeMedium > Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum)
                        Settings.Default.MaxThinkTimeMedium = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum;
                    else if (Settings.Default.MaxThinkTimeMedium < Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum)
                        Settings.Default.MaxThinkTimeMedium = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum;
                    Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Value    = Settings.Default.MaxThinkTimeMedium;
                    break;
                case 2:     // Hard Level
                    Program.mainForm.cpDifficultyHardRadioButton.Checked       = true;
                    Program.mainForm.cpDifficultyMinValidGenTrackBar.Value     = defaultMinValidGen[difficulty];
                    if (Settings.Default.MaxThinkTimeHard > Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum)
                        Settings.Default.MaxThinkTimeHard = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum;
                    else if (Settings.Default.MaxThinkTimeHard < Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum)
                        Settings.Default.MaxThinkTimeHard = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum;
                    Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Value    = Settings.Default.MaxThinkTimeHard;
                    break;
                case 3:     // Custom Level
                    Program.mainForm.cpDifficultyCustomRadioButton.Checked     = true;
                    // Custom is the only case that clamps both trackbar values; the presets take
                    // MinValidGen straight from defaultMinValidGen.
                    if (Settings.Default.MinValidGenCustom > Program.mainForm.cpDifficultyMinValidGenTrackBar.Maximum)
                        Settings.Default.MinValidGenCustom = Program.mainForm.cpDifficultyMinValidGenTrackBar.Maximum;
                    else if (Settings.Default.MinValidGenCustom < Program.mainForm.cpDifficultyMinValidGenTrackBar.Minimum)
                        Settings.Default.MinValidGenCustom = Program.mainForm.cpDifficultyMinValidGenTrackBar.Minimum;
                    Program.mainForm.cpDifficultyMinValidGenTrackBar.Value     = Settings.Default.MinValidGenCustom;
                    if (Settings.Default.MaxThinkTimeCustom > Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum)
                        Settings.Default.MaxThinkTimeCustom = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Maximum;
                    else if (Settings.Default.MaxThinkTimeCustom < Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum)
                        Settings.Default.MaxThinkTimeCustom = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Minimum;
                    Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Value    = Settings.Default.MaxThinkTimeCustom;
                    Program.mainForm.cpDifficultyMinValidGenTrackBar.Enabled   = true;
                    Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Enabled  = true;
                    break;
            }
        }

        /// <summary>
        /// Only stores the strings; nothing is repainted here. drawMessageOnGraphics reads both
        /// fields the next time the message area is drawn.
        /// </summary>
        public static void changeMessage(string message, string title)
        {
            currentMessage = message;
            currentMessageTitle = title;     // two parts (Title & Message)
        }

        public static void setStatusBlue(string status)
        {
            Program.mainForm.bluestatusLabel.Text = status;
        }
        /// <summary>
        /// Clears the label by passing an empty string to the overload that takes a status.
        /// </summary>
        public static void setStatusBlue()
        {
            setStatusBlue("");
        }
        public static void setStatusRed(string status)
        {
            Program.mainForm.redstatusLabel.Text = status;
        }
        public static void setStatusRed()
        {
            setStatusRed("");
        }

        public static void updateNumMineLeft()
        {
            // Mines left is the total minus both sides' flags. For example, 40 - 3 - 2 = 35. The
            // animation starts only when the label does not already show that number, so repeated
            // calls with unchanged counts do not restart it.
            if (Program.mainForm.mineleftLabel.Text != (Game.TotalMineNum - Game.numMineFlaggedO - Game.numMineFlaggedPlayer).ToString())
                GameGraphics.startBombLeftAnimate(Game.TotalMineNum - Game.numMineFlaggedO - Game.numMineFlaggedPlayer);
        }


        /// <summary>
        /// Has no exit condition, so it blocks the thread that runs it until that thread ends.
        /// </summary>
        public static void updatethinkprogressbar()
        {
            while (true)
            {
                Program.mainForm.thinkProgressBar.Invoke((MethodInvoker)delegate     // the bar changes on the form's thread
                {
                    // When the bar is full, Maximum is raised by 10 before Value is raised by 10,
                    // which keeps Value within range. For example, Value 100 and Maximum 100
                    // become Maximum 110, then Value 110.
                    if (Program.mainForm.thinkProgressBar.Value == Program.mainForm.thinkProgressBar.Maximum)
                        Program.mainForm.thinkProgressBar.Maximum += 10;
                    Program.mainForm.thinkProgressBar.Value += 10;
                    Application.DoEvents();
                });
                // Runs outside the Invoke call, so the wait holds only this loop's thread, not the
                // form's.
                Thread.Sleep(100);  // give some time for doEvents() to take effect
            }
        }
    }
}
