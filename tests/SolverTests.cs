/*
 * Tests the Solver program's main form, its board checker and its embedded HTML page. The form
 * tests build mainForm under Windows Forms and read its controls and its webbrowser methods
 * directly. Settings.Default is shared state: a test closes or disposes a form, calls Reload, and
 * opens a new form to show that a value was saved. The page test patches the page resource with a
 * fake window.external and a scripted scenario, runs it in headless Chromium, and compares the
 * dumped result lines.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Solver;
using Xunit;

// The forms share Mono's one Windows Forms state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SolverTests
{
    // A board of unknown cells with the given cells set, each as (row, col, character).
    internal static string Board(params object[] cells)
    {
        // 256 cells make a 16 by 16 board, with '-' for unknown. A cell (row, col) sits at
        // row*16+col, so (2,5) is index 37.
        char[] board = new string('-', 256).ToCharArray();
        // The arguments come in threes. Each row and col must be a boxed int and each character a
        // boxed char, or the unboxing casts throw.
        for (int i = 0; i < cells.Length; i += 3)
            board[(int)cells[i] * 16 + (int)cells[i + 1]] = (char)cells[i + 2];
        return new string(board);
    }

    [Fact]
    public void StartSetsTheSlidersFromTheClampedSettingsAndSavesAMove()
    {
        // Both values are out of range, so the form must clamp them: 999999 down to the 300000
        // maximum, and 0 up to 1.
        Solver.Properties.Settings.Default.MinValidGen = 999999;
        Solver.Properties.Settings.Default.MaxThinkTime = 0;
        using (mainForm form = new mainForm())
        {
            form.Show();
            Assert.Equal(300000, form.minValidGenTrackBar.Value);
            Assert.Equal(1, form.maxThinkTimeTrackBar.Value);
            Assert.Equal("Minimum number of valid generations: 300000", form.Controls["minValidGenLabel"].Text);

            // The trackbar counts tenths of a second, so 42 shows as 4.2.
            form.maxThinkTimeTrackBar.Value = 42;
            Assert.Equal("Maximum time of thinking (seconds): 4.2", form.Controls["maxThinkTimeLabel"].Text);
            form.Close();
        }
        // Reload drops the in-memory values and rereads the stored ones, so the 42 checked below
        // must have been saved by the first form.
        Solver.Properties.Settings.Default.Reload();
        using (mainForm form = new mainForm())
        {
            form.Show();
            Assert.Equal(42, form.maxThinkTimeTrackBar.Value);
            form.Close();
        }
    }

    [Fact]
    public void AboutButtonOpensTheAboutDialogAndItsButtonClosesIt()
    {
        using (mainForm form = new mainForm())
        {
            form.Show();
            // PerformClick is passed as the Action. The helper's timer closes the dialog, which is
            // why it is no longer visible here.
            Form about = CloseTheAboutDialogOpenedBy(((Button)form.Controls["aboutButton"]).PerformClick);
            Assert.Equal("MineSwee++ 2: Solver", about.Text);
            Assert.False(about.Visible);
            form.Close();
        }
    }

    // Opens the About dialog through open, then presses its button once it shows; gives the dialog.
    internal static Form CloseTheAboutDialogOpenedBy(Action open)
    {
        Form about = null;
        // This is the Windows Forms Timer, so Tick runs on the UI thread's message loop every 200
        // ms. It is started before open so its ticks can close a dialog while open has not yet
        // returned.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
                if (form.Name == "AboutForm")
                    about = form;
            // The dialog may not be open yet, so the timer keeps ticking and looks again later.
            if (about == null)
                return;
            timer.Stop();
            ((Button)about.Controls["okButton"]).PerformClick();
        };
        timer.Start();
        open();
        // This is null if no AboutForm was found before open returned.
        return about;
    }

    [Theory]
    [InlineData(false, true, "Error", 2u, 5u, 1u)]
    [InlineData(true, false, "MineNumTooLarge", 0u, 0u, 52u)]
    [InlineData(true, true, "Error", 2u, 5u, 1u)]
    [InlineData(false, false, "Pass", 0u, 0u, 0u)]
    public void BoardCheckReportsTheClueBeforeTheMineTotal(bool tooManyMines, bool badClue, string expected,
                                                         uint row, uint col, uint numMines)
    {
        // A '0' clue beside the mine at (2,6) is the bad clue. Replacing it with '1' makes the
        // clue consistent.
        char[] board = Board(2, 5, '0', 2, 6, '+').ToCharArray();
        if (!badClue)
            board[2 * 16 + 5] = '1';
        // This adds 51 mines at indices 100 to 150, plus the one at (2,6), for 52 in all, which is
        // the number reported with MineNumTooLarge.
        for (int k = 0; tooManyMines && k < 51; k++)
            board[100 + k] = '+';
        uint rowInvalid, colInvalid, number;
        // Concatenating with "" turns the returned result into its name, such as "Pass".
        Assert.Equal(expected, "" + Core.validateBoardString(new string(board), out rowInvalid, out colInvalid, out number));
        Assert.Equal(new[] { row, col, numMines }, new[] { rowInvalid, colInvalid, number });
    }

    [Fact]
    public void PageSettingsAreReadAndWrittenAndSurviveARestart()
    {
        using (mainForm form = new mainForm())
        {
            form.webbrowserSetSetting("NumBestGridsToShowProb", 7);
            form.webbrowserSetSetting("ShowProbabilities", 0);
            // An unknown key gives back the default passed in, here 9.
            Assert.Equal(9u, form.webbrowserGetSetting("NoSuchKey", 9));
        }
        Solver.Properties.Settings.Default.Reload();
        using (mainForm form = new mainForm())
        {
            Assert.Equal(7u, form.webbrowserGetSetting("NumBestGridsToShowProb", 5));
            Assert.Equal(0u, form.webbrowserGetSetting("ShowProbabilities", 1));
            // This writes 5 and 1 back so the stored settings don't keep this test's 7 and 0.
            form.webbrowserSetSetting("NumBestGridsToShowProb", 5);
            form.webbrowserSetSetting("ShowProbabilities", 1);
        }
    }

    [Fact]
    public void BackgroundFileIsTheOneHandedToThePageAndIsDeletedOnClose()
    {
        string path;
        using (mainForm form = new mainForm())
        {
            form.Show();
            // This is the file the page is given as its background. It must be a readable 996 by
            // 621 image while the form is open.
            path = form.webbrowserGetBGImagePath();
            using (Image image = Image.FromFile(path))
                Assert.Equal(new Size(996, 621), image.Size);
            form.Close();
        }
        // Closing and disposing the form must have removed the temporary image.
        Assert.False(File.Exists(path));
    }

    // The page runs in headless Chromium with window.external supplied here, as the form supplies it.
    [Fact]
    public void PageHandsTheTypedBoardToSolveAndMarksTheBestCells()
    {
        // Inserted at the end of head, so the page's own scripts find this window.external. It
        // records every write and solve call in calls, and reports 3 for NumBestGridsToShowProb.
        string external = @"<script type='text/javascript'>
            var calls = [];
            window.external = {
                webbrowserGetBGImagePath: function () { return 'C:\\Temp\\bg.tmp'; },
                webbrowserGetSetting: function (key, defaultValue) { return key == 'NumBestGridsToShowProb' ? 3 : defaultValue; },
                webbrowserSetSetting: function (key, value) { calls.push(key + '=' + value); },
                webbrowserSolve: function (boardString) { calls.push('solve:' + boardString); }
            };</script></head>";
        // The scenario types '1' in cell 0. Arrow down (key 40) moves focus to cell 16, which gets
        // '+', and arrow right (key 39) moves to cell 17, which gets '8'. Cell probabilities rise
        // with the index, so 255, 254 and 253 take ranks 1 to 3 and no cell gets rank 4.
        string scenario = @"<pre id='result'></pre><script type='text/javascript'>
            window.addEventListener('load', function () {
                var out = [document.body.style.backgroundImage];
                document.getElementById('cell0').focus();
                document.getElementById('cell0').value = '1';
                document.getElementById('cell0').dispatchEvent(new KeyboardEvent('keydown', { keyCode: 40, bubbles: true }));
                document.activeElement.value = '+';
                document.activeElement.dispatchEvent(new KeyboardEvent('keydown', { keyCode: 39, bubbles: true }));
                document.activeElement.value = '8';
                document.getElementById('solveButton').click();
                for (var i = 0; i < 16; i++)
                    for (var j = 0; j < 16; j++) {
                        setProbMine(i, j, (i * 16 + j) / 1000);
                        setProbZeroMineAround(i, j, 0.5);
                    }
                sortProbabilities();
                showProbabilities();
                for (var r = 1; r <= 4; r++) {
                    var marked = [];
                    for (var k = 0; k < 256; k++)
                        if (document.getElementById('rank' + k).innerHTML == '#' + r)
                            marked.push(k);
                    out.push('rank' + r + ':' + marked.join(','));
                }
                out.push('cell255:' + document.getElementById('probMine255').innerHTML + '/' + document.getElementById('probZero255').innerHTML);
                out.push('cell0:' + document.getElementById('probMine0').innerHTML);
                document.getElementById('showProbabilitiesCheckBox').click();
                out.push('hidden:' + document.getElementById('probMine255').innerHTML);
                document.getElementById('result').innerHTML = out.concat(calls).join('\n');
            });</script></body>";
        // A fresh name in the temp folder keeps runs from overwriting each other's page.
        string page = Path.Combine(Path.GetTempPath(), "solverPage" + Guid.NewGuid().ToString("N") + ".html");
        // Replace changes every occurrence, so the resource is expected to hold one </head> and
        // one </body>.
        File.WriteAllText(page, Solver.Properties.Resources.solverHTML.Replace("</head>", external).Replace("</body>", scenario));
        string result;
        try
        {
            result = RunChromium(page);
        }
        finally
        {
            // The page is deleted even when Chromium fails to run.
            File.Delete(page);
        }
        // --dump-dom prints the serialized DOM with double-quoted attributes. The capture stops at
        // the first '<', so result text must hold none.
        string[] lines = Regex.Match(result, "<pre id=\"result\">([^<]*)</pre>").Groups[1].Value.Split('\n');
        // The solve string is '1', 15 unknowns, '+', '8' and 238 unknowns, 256 cells in all. The
        // recorded calls follow in the order the fake received them.
        Assert.Equal(new[]
        {
            "url(\"file:///C:/Temp/bg.tmp\")",
            "rank1:255", "rank2:254", "rank3:253", "rank4:",
            "cell255:25.5%/50.0%", "cell0:",
            "hidden:",
            "solve:1" + new string('-', 15) + "+8" + new string('-', 238),
            "GridNavigation=1", "ShowProbabilities=0", "NumBestGridsToShowProb=3"
        }, lines);
    }

    static string RunChromium(string page)
    {
        // Each run gets its own empty profile folder, deleted once Chromium exits.
        string profile = Path.Combine(Path.GetTempPath(), "solverChromium" + Guid.NewGuid().ToString("N"));
        ProcessStartInfo start = new ProcessStartInfo("chromium",
            "--headless --no-sandbox --disable-gpu --disable-quic --no-first-run --disable-background-networking " +
            "--disable-component-update --disable-sync --user-data-dir=" + profile + " --dump-dom file://" + page)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        using (Process chromium = Process.Start(start))
        {
            // Reading standard error asynchronously keeps a full error pipe from stalling Chromium
            // while standard output is read to its end.
            chromium.ErrorDataReceived += delegate { };
            chromium.BeginErrorReadLine();
            string output = chromium.StandardOutput.ReadToEnd();
            // ReadToEnd returns at end of stream, and waiting for exit ensures the process has
            // finished before its profile is deleted.
            chromium.WaitForExit();
            Directory.Delete(profile, true);
            return output;
        }
    }
}
