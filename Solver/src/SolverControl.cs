/*
 * Animates the thinking bar from its own thread, adding 10 every 100 ms until the thread is
 * stopped. Each change runs on the form's thread through Invoke, so it waits while that thread is
 * busy.
 */
using System.Threading;
using System.Windows.Forms;

namespace Solver
{
    static class SolverControl
    {
        public static void updatethinkprogressbar()
        {
            for(;;)
            {
                Program.mainform.thinkProgressBar.Invoke((MethodInvoker)delegate
                {
                    // Raising Maximum keeps Value from passing it, which would throw; the bar keeps
                    // creeping once full.
                    if(Program.mainform.thinkProgressBar.Value == Program.mainform.thinkProgressBar.Maximum)
                        Program.mainform.thinkProgressBar.Maximum += 10;
                    Program.mainform.thinkProgressBar.Value += 10;
                    Application.DoEvents();
                });
                Thread.Sleep(100);
            }
        }
    }
}
