/*
 * Hosts the embedded page and acts as its script bridge. On load it clamps the saved tuning values
 * into the slider ranges, writes the background image to a temporary file, exposes itself to the
 * page and then loads the page markup. The page calls the public webbrowser methods to get the
 * image path, to read and write settings, and to request a solve. A solve validates the board
 * string with Core, runs Core.solve, then pushes each cell's two probabilities into the page
 * through script calls before asking the page to sort and show them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace Solver
{
	[ComVisible(true)]
	public partial class mainForm: Form
	{
		/// <summary>
		/// Path of the temporary copy of the background image; set once in Load, handed to the
		/// page, and deleted when the form closes.
		/// </summary>
		private String tmpBGImageFilename;

		public mainForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Loading markup through DocumentText runs the page's script, so ObjectForScripting must
		/// already be set when this is called, as Load does.
		/// </summary>
		void startBrowser()
		{
			solverBrowser.DocumentText = Properties.Resources.solverHTML;
		}
		
		void mainForm_Load(object sender, EventArgs e)
		{
			// Initialize global settings values
			if(Properties.Settings.Default.MinValidGen > minValidGenTrackBar.Maximum)
				Properties.Settings.Default.MinValidGen = (UInt32)minValidGenTrackBar.Maximum;
			else if(Properties.Settings.Default.MinValidGen < minValidGenTrackBar.Minimum)
				Properties.Settings.Default.MinValidGen = (UInt32)minValidGenTrackBar.Minimum;
			// The stored value is clamped first because assigning a TrackBar Value outside
			// Minimum..Maximum throws; the assignment also raises ValueChanged, which rewrites the
			// label and saves the setting.
			minValidGenTrackBar.Value = (int)Properties.Settings.Default.MinValidGen;
			
			if(Properties.Settings.Default.MaxThinkTime > maxThinkTimeTrackBar.Maximum)
				Properties.Settings.Default.MaxThinkTime = (UInt32)maxThinkTimeTrackBar.Maximum;
			else if(Properties.Settings.Default.MaxThinkTime < maxThinkTimeTrackBar.Minimum)
				Properties.Settings.Default.MaxThinkTime = (UInt32)maxThinkTimeTrackBar.Minimum;
			// Same clamp for think time, which is held in tenths of a second: the range 1..300
			// means 0.1 s to 30 s.
			maxThinkTimeTrackBar.Value = (int)Properties.Settings.Default.MaxThinkTime;
			
			// GetTempFileName creates an empty file under a unique name, and Save then fills it so
			// the page can load the image by path.
			this.tmpBGImageFilename = Path.GetTempFileName();
			this.BackgroundImage.Save(tmpBGImageFilename);
			
			// Prepare to interact with the JavaScript embedded in the HTML
			this.solverBrowser.ObjectForScripting = this;
			
			// Start JavaScript
			startBrowser();
		}
		
		/// <summary>
		/// Called from page script; it returns null if called before Load has run.
		/// </summary>
		public String webbrowserGetBGImagePath()
		{
			return this.tmpBGImageFilename;
		}
		
		/// <summary>
		/// Entry point from the page: boardString holds 256 characters in row-major order, 16 per
		/// row, with '-' for unknown, '+' for a mine and digits for clues.
		/// </summary>
		public void webbrowserSolve(String boardString)
		{
			UInt32 rowInvalid, colInvalid, number;
			Core.ValidationResult result = Core.validateBoardString(boardString, out rowInvalid, out colInvalid, out number);
			switch(result)
			{
				case Core.ValidationResult.Error:
					// Row and column are shown 1-based, and the clue character is read at
					// row*16+col; for example, zero-based row 2, column 5 is index 37.
					MessageBox.Show("There's some mismatch in the input board:" +
					                "\n\nRow: " + (rowInvalid+1) +
					                "\nColumn: " + (colInvalid+1) +
					                "\n\nInput number of mines around: " + boardString[(Int32)(rowInvalid*Core.BoardSize+colInvalid)] +
					                "\nShould be: " + number,
					                "MineSwee++ 2: Solver", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				case Core.ValidationResult.MineNumTooLarge:
					// Core.TotalMineNum - 1 is the largest count accepted, here 50.
					MessageBox.Show("The total number of mines in the input board is " + number + " (maximum is " + (Core.TotalMineNum - 1) + ")",
					                "MineSwee++ 2: Solver", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
			}
			
			// Arrays to store the results
			Single[,] mineProbabilities = new Single[Core.BoardSize,Core.BoardSize];
			Single[,] mineCurrentlyPressable = new Single[Core.BoardSize,Core.BoardSize];
			
			// Determine the resulting board for the currently-played game and grid sizes
			UInt32 numValidGen = 0;
			// Blocks until the engine returns; if the engine fails, solve shows a dialog, ends the
			// application and reports zero generations.
			Core.solve(boardString, ref mineProbabilities, ref mineCurrentlyPressable, out numValidGen);
			
			// Output number of valid generations
			this.numValidGenLabel.Text = "Number of valid generations: " + numValidGen;
			
			// Output solving results in JavaScript
			for(Int32 i=0; i<Core.BoardSize; i++)
			{
				for(Int32 j=0; j<Core.BoardSize; j++)
				{
					// Two script calls per cell, with i as the row and j as the column, so a full
					// board makes 512 calls.
					solverBrowser.Document.InvokeScript("setProbMine", new Object[]{i,j,mineProbabilities[i,j]});
					solverBrowser.Document.InvokeScript("setProbZeroMineAround", new Object[]{i,j,mineCurrentlyPressable[i,j]});
				}
			}
			
			// Sorting and display run only after every cell has been set.
			solverBrowser.Document.InvokeScript("sortProbabilities");
			solverBrowser.Document.InvokeScript("showProbabilities");
		}
		
		/// <summary>
		/// Unknown keys fall back to the caller's default, so the page can ask for settings this
		/// form does not store.
		/// </summary>
		public UInt32 webbrowserGetSetting(String key, UInt32 defaultValue)
		{
			switch(key)
			{
				case "GridNavigation":
					return Properties.Settings.Default.GridNavigation;
				case "ShowProbabilities":
					return Properties.Settings.Default.ShowProbabilities;
				case "NumBestGridsToShowProb":
					return Properties.Settings.Default.NumBestGridsToShowProb;
				default:
					return defaultValue;
			}
		}
		
		/// <summary>
		/// Unknown keys are ignored, but the settings are saved on every call.
		/// </summary>
		public void webbrowserSetSetting(String key, UInt32 value)
		{
			switch(key)
			{
				case "GridNavigation":
					Properties.Settings.Default.GridNavigation = value;
					break;
				case "ShowProbabilities":
					Properties.Settings.Default.ShowProbabilities = value;
					break;
				case "NumBestGridsToShowProb":
					Properties.Settings.Default.NumBestGridsToShowProb = value;
					break;
			}
			Properties.Settings.Default.Save();
		}
		
		void minValidGenTrackBar_ValueChanged(object sender, EventArgs e)
		{
			this.minValidGenLabel.Text = "Minimum number of valid generations: " + this.minValidGenTrackBar.Value;
			Properties.Settings.Default.MinValidGen = (UInt32)this.minValidGenTrackBar.Value;
			Properties.Settings.Default.Save();
		}

		void maxThinkTimeTrackBar_ValueChanged(object sender, EventArgs e)
		{
			// The slider counts tenths of a second, so a value of 80 shows as 8.0.
			this.maxThinkTimeLabel.Text = "Maximum time of thinking (seconds): " + (this.maxThinkTimeTrackBar.Value / 10.0).ToString("0.0");
			Properties.Settings.Default.MaxThinkTime = (UInt32)this.maxThinkTimeTrackBar.Value;
			Properties.Settings.Default.Save();
		}
		
		/// <summary>
		/// Removes the temporary background image; if the delete fails, the error is ignored and
		/// the file stays.
		/// </summary>
		void mainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				File.Delete(this.tmpBGImageFilename);
			}
			catch(Exception)
			{
				// Not a big deal... just leave the file there
			}
		}
		
		void aboutButton_Click(object sender, EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog();
			aboutForm.Dispose();
		}
		
	}
}
