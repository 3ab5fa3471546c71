using System.Diagnostics;
using Solver;
using Xunit;

// The engine through Core.solve, as mainForm.webbrowserSolve calls it after a passing check.
public class EngineTests
{
    static uint Solve(string board, int minValidGen, int maxThinkTime, out float[,] probabilityMine, out float[,] probabilityZeroMineAround)
    {
        System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;   // the thinking bar changes on the form's thread
        Program.mainform = new mainForm();
        Program.mainform.Show();
        Program.mainform.minValidGenTrackBar.Value = minValidGen;
        Program.mainform.maxThinkTimeTrackBar.Value = maxThinkTime;
        probabilityMine = new float[16, 16];
        probabilityZeroMineAround = new float[16, 16];
        uint numValidGen;
        Core.solve(board, ref probabilityMine, ref probabilityZeroMineAround, out numValidGen);
        Assert.False(Program.mainform.thinkProgressBar.Visible);
        Program.mainform.Dispose();
        return numValidGen;
    }

    [Fact]
    public void SolveSettlesForcedCellsAndReachesTheMinimum()
    {
        // The mine at (0,0) is forced by the 1s; the zeros force (0,3) to (3,3) safe.
        string board = SolverTests.Board(0, 1, '1', 0, 2, '0', 1, 0, '1', 1, 1, '1', 1, 2, '0', 2, 0, '0', 2, 1, '0', 2, 2, '0');
        float[,] mine, zeroAround;
        Assert.True(Solve(board, 20000, 100, out mine, out zeroAround) >= 20000);
        Assert.Equal(1f, mine[0, 0]);
        Assert.Equal(0f, mine[0, 3]);
        Assert.Equal(0f, mine[3, 3]);
        Assert.Equal(0f, mine[1, 1]);
        Assert.InRange(mine[10, 10], 0.05f, 0.5f);
        Assert.Equal(0f, zeroAround[0, 0]);
        Assert.Equal(1f, zeroAround[2, 2]);
        Assert.Equal(0f, zeroAround[1, 1]);
        Assert.InRange(zeroAround[10, 10], 0.01f, 0.9f);
    }

    [Fact]
    public void SolveDrawsEveryValidGenerationAlike()
    {
        // One mine lies on (2,0) or (2,1), a plain fifty-fifty; the other 48 hidden ones on 247 cells.
        string board = SolverTests.Board(0, 0, '+', 0, 2, '+', 0, 1, '2', 1, 0, '2', 1, 1, '3');
        float[,] mine, zeroAround;
        Solve(board, 100000, 100, out mine, out zeroAround);
        Assert.InRange(mine[2, 0], 0.48f, 0.52f);
        Assert.InRange(mine[2, 1], 0.48f, 0.52f);
        Assert.InRange(mine[15, 15], 0.174f, 0.214f);

        // One mine on (0,1), or two on (0,0) and (0,2): one mine fewer there leaves 47 rather than
        // 46 for the 237 other cells, (237 - 46) / 47 times as many generations.
        board = SolverTests.Board(0, 3, '+', 1, 1, '+', 1, 3, '+', 1, 0, '2', 1, 2, '4', 2, 0, '1', 2, 1, '1', 2, 2, '2', 2, 3, '1');
        Solve(board, 100000, 100, out mine, out zeroAround);
        Assert.InRange(mine[0, 1], 0.783f, 0.823f);
        Assert.InRange(mine[0, 0], 0.177f, 0.217f);
        Assert.InRange(mine[15, 15], 0.177f, 0.217f);
    }

    [Fact]
    public void SolveOfABoardWithNoValidGenerationGivesZerosInTime()
    {
        // The 0 at (0,1) keeps (1,0) and (1,1) clear, so the 1 at (0,0) can never be met.
        string board = SolverTests.Board(0, 0, '1', 0, 1, '0');
        float[,] mine, zeroAround;
        Stopwatch watch = Stopwatch.StartNew();
        Assert.Equal(0u, Solve(board, 300000, 30, out mine, out zeroAround));
        Assert.True(watch.ElapsedMilliseconds < 3000 + 1000);
        foreach (float p in mine)
            Assert.Equal(0f, p);
        foreach (float p in zeroAround)
            Assert.Equal(0f, p);
    }
}
