/*
 * Starts the application with one main form kept in a static field, so other classes can reach its
 * controls, and wraps the native probability engine. Core first checks a 16 by 16 board string for
 * clue contradictions and a mine limit. Then solve shows a progress animation on a background
 * thread, calls the native entry point with flat 256-cell arrays, and copies the results into the
 * caller's 2D arrays. A failure to load or run the native library shows a dialog and exits.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

namespace Solver
{	
	static class Program
	{
        /// <summary>
        /// Assigned in Main before Run; Core and SolverControl read the sliders and show the
        /// progress controls through it.
        /// </summary>
        public static mainForm mainform;
        
        /// <summary>
        /// Hosting WebBrowser needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {           
            // A control changed from another thread does not throw; SolverControl hands its
            // progress-bar changes to this thread through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainform = new mainForm();
            Application.Run(mainform);
        }
	}

    static class Core
    {
        /// <summary>
        /// Every board string and result array has 16*16 = 256 cells, indexed row*16+col.
        /// </summary>
        public const UInt32 BoardSize = 16;
    	/// <summary>
    	/// One more than the largest number of '+' cells that validateBoardString accepts, so at
    	/// most 50.
    	/// </summary>
    	public const UInt32 TotalMineNum = 51;

        public enum ValidationResult
        {
            Pass,
            Error,
            MineNumTooLarge
        };
		
        /// <summary>
        /// solve passes the smaller of this and the processor count: 8 on an 8-core machine, 32 on
        /// a 64-core one.
        /// </summary>
        public const Int32 maxThreadNum = 32;
        
        /// <summary>
        /// solve reads both 256-entry arrays back in row-major order after the call; the last
        /// argument is in milliseconds.
        /// </summary>
        [DllImport(@"C[o]re.dll", EntryPoint = "DetermineGrid2")]
        private static extern void DetermineGrid2([MarshalAs(UnmanagedType.LPStr)] String boardString,
                                                  [MarshalAs(UnmanagedType.LPArray)] Single[] probabilityMine,
                                                  [MarshalAs(UnmanagedType.LPArray)] Single[] probabilityZeroMineAround,
                                                  out UInt32 numValidGen,
                                                  UInt32 numThread,
                                                  UInt32 minValidGen,
                                                  UInt32 timeCalculationMS);
	
        /// <summary>
        /// Codes each cell as 0..8 for a clue, 9 for '-' and 10 for '+'; a string shorter than 256
        /// throws IndexOutOfRangeException. numMines carries the adjacent mine count on Error,
        /// the total mine count on MineNumTooLarge, and 0 on Pass.
        /// </summary>
        public static ValidationResult validateBoardString(String boardString, out UInt32 rowInvalid, out UInt32 colInvalid, out UInt32 numMines)
        {
            UInt32[,] board = new UInt32[Core.BoardSize,Core.BoardSize];
            Int32 index = 0;
            UInt32 totalMineNum = 0;
            for(UInt32 i=0; i<Core.BoardSize; i++)
                for(UInt32 j=0; j<Core.BoardSize; j++)
                {
                    Char ch = boardString[index++];
                    switch(ch)
                    {
                        case '-':
                            board[i, j] = 9;
                            break;
                        case '+':
                            board[i, j] = 10;
                            totalMineNum++;
                            break;
                        default:
                            // Characters outside '0'..'8' give a code above 8 (those below '0'
                            // wrap to a large unsigned value), so they are never checked as clues.
                            board[i, j] = (UInt32)(ch - '0');
                            break;
                    }
                }
            for(UInt32 i=0; i<Core.BoardSize; i++)
                for(UInt32 j=0; j<Core.BoardSize; j++)
                {
                    // Clue cells are checked in row-major order, so the first contradiction found
                    // is the one reported.
                    if(board[i, j] <= 8)
                    {
                        UInt32 badMines = 0;
                        UInt32 unknown = 0;
                        
                        // uint plus int widens to long, so the -1 tests work; edges drop
                        // neighbours, giving 3 at a corner, 5 on an edge and 8 inside.
                        for(Int32 di=-1; di<=+1; di++)
                            if(i+di >= 0 && i+di < Core.BoardSize)
                                for(Int32 dj=-1; dj<=+1; dj++)
                                    if(j+dj >= 0 && j+dj < Core.BoardSize)
                                        if(!(di == 0 && dj == 0))
                                        {
                                            if(board[i+di, j+dj] == 10)
                                                badMines++;
                                            else if(board[i+di, j+dj] == 9)
                                                unknown++;
                                        }
                        
                        // A clue fails if more mines touch it than it states, or if the mines it
                        // still needs exceed its unknown neighbours. For example, a corner 3 with
                        // one '+' and one '-' needs 2 more but has only 1 unknown. The first test
                        // also keeps the unsigned subtraction from wrapping.
                        if(badMines > board[i, j] || board[i, j]-badMines > unknown)
                        {
                            rowInvalid = i;
                            colInvalid = j;
                            numMines = badMines;
                            return ValidationResult.Error;
                        }
                    }
                }
			
			// Runs only after every clue passes, so a board with both problems reports the clue
			// error.
			if(totalMineNum > Core.TotalMineNum - 1)
			{
				rowInvalid = 0;
                colInvalid = 0;
                numMines = totalMineNum;
				return ValidationResult.MineNumTooLarge;
			}
			
            rowInvalid = 0;
            colInvalid = 0;
            numMines = 0;
            return ValidationResult.Pass;
        }
        
        public static void solve(String boardString,
				                 ref Single[,] probabilityMine,
				                 ref Single[,] probabilityZeroMineAround,
				                 out UInt32 numValidGen)
        {
            try
            {
				Program.mainform.thinkProgressBar.Visible = true;
				Program.mainform.thinkingLabel.Visible = true;
				
				// Reset the think progress bar
				Program.mainform.thinkProgressBar.Value = 0;
				// With the slider at 80, Maximum is 800, and at 10 per 100 ms the bar fills in 8
				// s, matching the 80*100 = 8000 ms limit passed to the engine.
				Program.mainform.thinkProgressBar.Maximum = Program.mainform.maxThinkTimeTrackBar.Value * 10;
				
				Thread t = new Thread(new ThreadStart(SolverControl.updatethinkprogressbar));
				// A background thread does not keep the process alive at exit.
				t.IsBackground = true;
				t.Start();
				// Lets the form paint the newly shown bar and label before the blocking native
				// call.
				Application.DoEvents();
				
                Single[] probabilityMineVal = new Single[Core.BoardSize*Core.BoardSize];
                Single[] probabilityZeroMineAroundVal = new Single[Core.BoardSize*Core.BoardSize];
                
				DetermineGrid2(boardString,
				               probabilityMineVal,
				               probabilityZeroMineAroundVal,
				               out numValidGen,
				               (UInt32)Math.Min(Environment.ProcessorCount, maxThreadNum),
				               (UInt32)Program.mainform.minValidGenTrackBar.Value,
				               (UInt32)(Program.mainform.maxThinkTimeTrackBar.Value * 100));
				
                // Unflattens the row-major results: cell (1,2) comes from entry 1*16+2 = 18.
                Int32 index = 0;
                for(Int32 i=0; i<Core.BoardSize; i++)
                    for(Int32 j=0; j<Core.BoardSize; j++)
                    {
                        probabilityMine[i, j] = probabilityMineVal[index];
                        probabilityZeroMineAround[i, j] = probabilityZeroMineAroundVal[index++];
                    }
				
				t.Abort();
				
				Program.mainform.thinkProgressBar.Visible = false;
				Program.mainform.thinkingLabel.Visible = false;
            }
            catch(TypeLoadException exc)
            {
                // Both this and BadImageFormatException count as a load failure; numValidGen is
                // still assigned because it is an out parameter.
                errorCannotLoadDLL(exc);
                numValidGen = 0;
            }
            catch(BadImageFormatException exc)
            {
                errorCannotLoadDLL(exc);
                numValidGen = 0;
            }
            catch(Exception exc)
            {
                // Any other failure during the call is reported as an engine error.
                errorOtherDLL(exc);
                numValidGen = 0;
            }
        }
        
        /// <summary>
        /// Shows a Yes/No dialog, opens a download page on Yes, and then ends the application in
        /// either case.
        /// </summary>
        private static void errorCannotLoadDLL(Exception exception)
		{
			if(System.Windows.Forms.MessageBox.Show("MineSwee++ 2: Solver was unable to load C[o]re.dll." +
								"\nMineSwee++ 2: Solver will now exit." +
                                "\n\nException message:" + exception.Message +
                                "\n\nClick \"Yes\" if you want to re-download MineSweeper++ 2: Solver",
				                "MineSwee++ 2: Solver", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
			{
				Process.Start("http://minesweeper-solver.example/mspp/");
			}
			Application.Exit();
		}
		
		/// <summary>
		/// Same flow as errorCannotLoadDLL, but Yes opens a page for reporting the problem.
		/// </summary>
		private static void errorOtherDLL(Exception exception)
		{
			if(System.Windows.Forms.MessageBox.Show("Some error occurred inside C[o]re.dll." +
								"\nMineSwee++ 2: Solver will now exit." +
                                "\n\nException message:" + exception.Message +
                                "\n\nClick \"Yes\" if you'd like to report this problem.",
				                "MineSwee++ 2: Solver", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
			{
				Process.Start("http://www.msghelp.net/showthread.php?tid=20323");
			}
			Application.Exit();
		}
    }
}
