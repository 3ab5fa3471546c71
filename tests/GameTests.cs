using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MineSwee___2;
using MineSwee___2.Properties;
using Xunit;

// The game through its own MainForm, as Program.Main joins it, from the default settings; two
// keep the first-run benchmark question (a MessageBox) away and the sounds off. A control changed
// from another thread throws here, so the animating threads must hand their changes to the form's.
public class GameTests : IDisposable
{
    readonly MainForm form;

    public GameTests()
    {
        foreach (SettingsProperty property in Settings.Default.Properties)
            Settings.Default[property.Name] = Convert.ChangeType(property.DefaultValue, property.PropertyType);
        Settings.Default.RunBenchmark = true;
        Settings.Default.PlaySounds = false;
        Control.CheckForIllegalCrossThreadCalls = true;
        Program.mainForm = form = new MainForm();
        form.Show();
    }

    public void Dispose()
    {
        form.Close();
        form.Dispose();
    }

    void call(string handler, object e)
    {
        typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
    }

    void click(int row, int col)
    {
        call("backPanel_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 85 + col * 19 + 5, 13 + row * 19 + 5, 0));
    }

    object field(string name)
    {
        return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    // Mines only on the given cells (as row, col pairs), and on every step-th cell from the last
    // one back to make 51.
    static Board layMines(int step, params int[] cells)
    {
        Board board = Game.getBoard();
        for (int i = 0; i < 16; i++)
            for (int j = 0; j < 16; j++)
                board.grid[i, j].mined = false;
        int placed = 0;
        for (int k = 0; k < cells.Length; k += 2, placed++)
            board.grid[cells[k], cells[k + 1]].mined = true;
        for (int k = 255; placed < 51; k -= step, placed++)
            board.grid[k / 16, k % 16].mined = true;
        return board;
    }

    [Fact]
    public void StartSetsTheSavedOptionsAndGivesYouTheTurn()
    {
        Assert.True(form.cpDifficultyMediumRadioButton.Checked);
        Assert.Equal(50000, form.cpDifficultyMinValidGenTrackBar.Value);
        Assert.Equal(80, form.cpDifficultyMaxThinkTimeTrackBar.Value);
        Assert.Equal("Maximum time of thinking (seconds): " + (form.cpDifficultyMaxThinkTimeTrackBar.Value / 10.0).ToString("0.0"),
                     ((Label)field("cpDifficultyMaxThinkTimeLabel")).Text);
        Assert.Equal("It's your turn! Make a move.", form.bluestatusLabel.Text);
        Assert.Equal("51", form.mineleftLabel.Text);
        Assert.True(GameControl.isCursorClickable);
    }

    [Fact]
    public void OverTheBoardTheCursorIsHiddenByOneBlankCursor()
    {
        call("backPanel_MouseMove", new MouseEventArgs(MouseButtons.None, 0, 85 + 5, 13 + 5, 0));
        Cursor blank = form.backPanel.Cursor;
        call("backPanel_MouseMove", new MouseEventArgs(MouseButtons.None, 0, 85 + 8 * 19, 13 + 8 * 19, 0));
        Assert.Same(blank, form.backPanel.Cursor);
        call("backPanel_MouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
        Assert.Equal(Cursors.Default, form.backPanel.Cursor);
    }

    [Fact]
    public void AMineKeepsYourTurnAndASafeCellPassesItToO()
    {
        Board board = layMines(5, 0, 0);
        click(0, 0);
        Assert.Equal(" 1", form.bluescoreLabel.Text);
        Assert.Equal("50", form.mineleftLabel.Text);
        Assert.True(GameControl.isCursorClickable);
        Assert.Equal(-1, GameControl.redCrosshairPos.row);

        click(0, 0);        // an opened cell: nothing happens
        Assert.Equal(" 1", form.bluescoreLabel.Text);

        click(5, 6);        // a safe cell: [o] moves until it opens a safe cell
        Assert.True(board.grid[5, 6].opened);
        Assert.NotEqual(-1, GameControl.redCrosshairPos.row);
        ElementPosition o = GameControl.redCrosshairPos;
        Assert.True(board.grid[o.row, o.col].opened && !board.grid[o.row, o.col].mined);
        Assert.False(GameControl.isOMoving);
        Assert.True(GameControl.isCursorClickable);
        Assert.False(form.thinkProgressBar.Visible);
        Assert.Equal("It's your turn! Make a move.", form.bluestatusLabel.Text);
    }

    [Fact]
    public void AZeroOpensItsWholeEmptyAreaAndMinesAroundCountOnlyTheBoard()
    {
        Board board = layMines(1, 0, 1, 1, 0, 1, 1, 2, 2, 0, 3);
        Assert.Equal(3, board.numMinesAround(0, 0));
        Assert.Equal(4, board.numMinesAround(1, 2));
        Assert.Equal(0, board.numMinesAround(5, 5));
        Assert.DoesNotContain(Game.openGrid(0, 1, false), info => info.info != Game.GridInfo.BlueFlag);
        Game.GridInfo[] opened = Game.openGrid(5, 5, false).ToArray();
        Assert.True(board.grid[0, 15].opened && board.grid[9, 0].opened && board.grid[1, 3].opened);
        Assert.False(board.grid[0, 0].opened || board.grid[15, 15].opened);
        Assert.Contains(opened, info => info.row == 1 && info.col == 3 && info.info == 2);
        Assert.Empty(Game.openGrid(5, 5, false));
        int mines = 0;
        foreach (Board.Grid grid in new Board().grid)
            mines += grid.mined ? 1 : 0;
        Assert.Equal(51, mines);
    }

    [Fact]
    public void YourBombOpensItsSquareAndOUsesItsBombWhenBehind()
    {
        Board board = layMines(1, 7, 7, 8, 8, 9, 9);
        Game.numMineFlaggedO = 2;
        Assert.True(form.bluebombPictureBox.Enabled);
        call("bluebombPictureBox_Click", EventArgs.Empty);
        Assert.True(GameControl.isBombCursorBeingUsed);
        click(8, 8);
        for (int i = 6; i <= 10; i++)
            for (int j = 6; j <= 10; j++)
                Assert.True(board.grid[i, j].opened);
        Assert.Equal(3, Game.numMineFlaggedPlayer);
        Assert.True(Game.isBombUsedPlayer);

        Board position = layMines(1, 3, 3, 3, 4, 4, 3, 4, 4);
        Core.BombStatus bombStatus = Core.BombStatus.CanUseBomb;
        uint row, col;
        Core.calBestPos(out row, out col, position, ref bombStatus);
        Assert.Equal(Core.BombStatus.BombUsed, bombStatus);
        Assert.InRange(row, 2u, 13u);
        Assert.InRange(col, 2u, 13u);
    }

    [Fact]
    public void TurnArrowBombButtonAndMinesLeftCounterAnimate()
    {
        HashSet<Image> arrows = new HashSet<Image>(), bombs = new HashSet<Image>();
        call("bluebombPictureBox_Click", EventArgs.Empty);
        GameGraphics.startBombLeftAnimate(40);
        for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 1000; Application.DoEvents())
        {
            arrows.Add(form.bluearrowPictureBox.Image);
            bombs.Add(form.bluebombPictureBox.Image);
        }
        call("bluebombPictureBox_Click", EventArgs.Empty);
        Assert.True(arrows.Count >= 4 && bombs.Count >= 4);
        Assert.Equal(new Rectangle(27, 141, 23, 23), form.mineleftLabel.Bounds);
        Assert.Equal(8f, form.mineleftLabel.Font.Size);
    }

    [Fact]
    public void The26thMineWinsAndContinueStartsANewGame()
    {
        layMines(1, 0, 0);
        Game.numMineFlaggedPlayer = 25;
        click(0, 0);
        Assert.Equal("You win!", GameControl.currentMessage);
        Assert.True(form.msgbuttonLabel.Visible);
        Assert.False(GameControl.isCursorClickable);

        call("msgbuttonLabel_Click", EventArgs.Empty);
        Assert.False(form.msgbuttonLabel.Visible);
        Assert.Equal(0, Game.numMineFlaggedPlayer);
        Assert.True(GameControl.isCursorClickable);
    }

    [Fact]
    public void CustomDifficultyEnablesAndSavesTheSliders()
    {
        form.cpDifficultyCustomRadioButton.PerformClick();
        Assert.True(form.cpDifficultyMinValidGenTrackBar.Enabled);
        form.cpDifficultyMinValidGenTrackBar.Value = 20000;
        form.cpDifficultyHardRadioButton.PerformClick();
        Assert.False(form.cpDifficultyMinValidGenTrackBar.Enabled);
        Assert.Equal(100000, form.cpDifficultyMinValidGenTrackBar.Value);
        Settings.Default.Reload();
        Assert.Equal(2, Settings.Default.Difficulty);
        Assert.Equal(20000, Settings.Default.MinValidGenCustom);
        GameControl.changeDifficulty(3);
        Assert.Equal(20000, form.cpDifficultyMinValidGenTrackBar.Value);
    }

    [Fact]
    public void BenchmarkTimesEachLevelUnderAMinute()
    {
        uint[] maxThinkTimeFraction;
        Stopwatch watch = Stopwatch.StartNew();
        Core.benchmark(out maxThinkTimeFraction);
        Assert.True(watch.ElapsedMilliseconds < 60000);
        Assert.Equal(3, maxThinkTimeFraction.Length);
        Assert.All(maxThinkTimeFraction, fraction => Assert.True(fraction >= 1 && fraction <= 150));
    }

    [Fact]
    public void SoundButtonTurnsSoundsOnAndTheyPlay()
    {
        call("soundButton_Click", EventArgs.Empty);
        Assert.True(Settings.Default.PlaySounds);
        Assert.Equal("Turn sounds off", ((ToolTip)field("toolTip")).GetToolTip((Control)field("soundButton")));
        foreach (GameSounds.Sounds sound in Enum.GetValues(typeof(GameSounds.Sounds)))
            GameSounds.playSync(sound);
        call("soundButton_Click", EventArgs.Empty);
        Settings.Default.Reload();
        Assert.False(Settings.Default.PlaySounds);
    }

    [Fact]
    public void AboutButtonOpensTheAboutDialog()
    {
        Form about = SolverTests.CloseTheAboutDialogOpenedBy(() => call("aboutButton_Click", EventArgs.Empty));
        Assert.Equal("MineSwee++ 2", about.Text);
        Assert.False(about.Visible);
    }
}
