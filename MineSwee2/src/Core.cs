using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MineSwee___2
{
    // [o]'s brain: asks the native engine C[o]re.dll for each cell's chance of a mine, then picks
    // the move (a cell, or the centre of a bomb's 5 x 5 square); also times the engine for the
    // benchmark

    static class Core
    {
        public enum BombStatus { CanUseBomb, CanNotUseBomb, BombUsed };

        public const Int32 maxThreadNum = 32;          // never more engine threads than this
        private const Int32 benchmarkMaxTimeMS = 15000; // per level, so the benchmark stays under a minute

        [DllImport(@"C[o]re.dll", EntryPoint = "DetermineGrid2")]
        private static extern void DetermineGrid2([MarshalAs(UnmanagedType.LPStr)] String boardString,
                                                  [MarshalAs(UnmanagedType.LPArray)] Single[] probabilityMine,
                                                  [MarshalAs(UnmanagedType.LPArray)] Single[] probabilityZeroMineAround,
                                                  out UInt32 numValidGen,
                                                  UInt32 numThread,
                                                  UInt32 minValidGen,
                                                  UInt32 timeCalculationMS);

        // the board as the engine reads it: '+' an opened mine, the number of mines around for an
        // opened safe cell, '-' an unopened cell (row-major, 16 per row)
        private static String toBoardString(Board board)
        {
            char[] boardString = new char[Game.BoardSize * Game.BoardSize];
            for (int i = 0; i < Game.BoardSize; i++)
                for (int j = 0; j < Game.BoardSize; j++)
                    boardString[i * Game.BoardSize + j] = !board.grid[i, j].opened ? '-'
                                                        : board.grid[i, j].mined ? '+' : (char)('0' + board.numMinesAround(i, j));
            return new String(boardString);
        }

        private static UInt32 determine(String boardString, Single[] probabilityMine, UInt32 minValidGen, UInt32 timeCalculationMS)
        {
            UInt32 numValidGen;
            DetermineGrid2(boardString, probabilityMine, new Single[Game.BoardSize * Game.BoardSize], out numValidGen,
                           (UInt32)Math.Min(Environment.ProcessorCount, maxThreadNum), minValidGen, timeCalculationMS);
            return numValidGen;
        }

        public static void calBestPos(out uint row, out uint col, Board board, ref BombStatus bombStatus)
        {
            Program.mainForm.thinkProgressBar.Visible = true;
            Program.mainForm.thinkingLabel.Visible = true;
            Program.mainForm.thinkProgressBar.Value = 0;
            Program.mainForm.thinkProgressBar.Maximum = Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Value * 10;   // 10 per 100 ms
            Thread t = new Thread(new ThreadStart(GameControl.updatethinkprogressbar));
            t.IsBackground = true;
            t.Start();
            Application.DoEvents();     // show the bar and the label before the engine blocks

            Single[] probabilityMine = new Single[Game.BoardSize * Game.BoardSize];
            determine(toBoardString(board), probabilityMine,
                      (UInt32)Program.mainForm.cpDifficultyMinValidGenTrackBar.Value,
                      (UInt32)(Program.mainForm.cpDifficultyMaxThinkTimeTrackBar.Value * 100));

            t.Abort();
            Program.mainForm.thinkProgressBar.Visible = false;
            Program.mainForm.thinkingLabel.Visible = false;

            row = 0;
            col = 0;
            float best = -1;
            if (bombStatus == BombStatus.CanUseBomb)
            {
                // the 5 x 5 square whose unopened cells hold the most mines, by its centre
                for (uint i = 2; i <= Game.BoardSize - 3; i++)
                    for (uint j = 2; j <= Game.BoardSize - 3; j++)
                    {
                        float sum = 0;
                        for (uint di = i - 2; di <= i + 2; di++)
                            for (uint dj = j - 2; dj <= j + 2; dj++)
                                if (!board.grid[di, dj].opened)
                                    sum += probabilityMine[di * Game.BoardSize + dj];
                        if (sum > best)
                        {
                            best = sum;
                            row = i;
                            col = j;
                        }
                    }
                bombStatus = BombStatus.BombUsed;
                return;
            }
            // the unopened cell most likely to hold a mine
            for (uint i = 0; i < Game.BoardSize; i++)
                for (uint j = 0; j < Game.BoardSize; j++)
                    if (!board.grid[i, j].opened && probabilityMine[i * Game.BoardSize + j] > best)
                    {
                        best = probabilityMine[i * Game.BoardSize + j];
                        row = i;
                        col = j;
                    }
        }

        // for each level, the time the engine takes to reach that level's valid generations on a
        // position of a new board, in tenths of a second (at least 1)
        public static void benchmark(out uint[] maxThinkTimeFraction)
        {
            Board board = new Board();
            Random random = new Random();
            for (int i = 0; i < Game.BoardSize; i++)
                for (int j = 0; j < Game.BoardSize; j++)
                    board.grid[i, j].opened = random.Next(4) == 0;     // a quarter of the cells opened, as in mid-game
            String boardString = toBoardString(board);

            maxThinkTimeFraction = new uint[GameControl.defaultMinValidGen.Length];
            for (int level = 0; level < maxThinkTimeFraction.Length; level++)
            {
                Stopwatch stopwatch = Stopwatch.StartNew();
                determine(boardString, new Single[Game.BoardSize * Game.BoardSize], (UInt32)GameControl.defaultMinValidGen[level], benchmarkMaxTimeMS);
                maxThinkTimeFraction[level] = (uint)Math.Max(1, (stopwatch.ElapsedMilliseconds + 99) / 100);
            }
        }
    }
}
