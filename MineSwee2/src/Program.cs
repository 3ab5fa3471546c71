using System;
using System.Windows.Forms;

namespace MineSwee___2
{
    // The container for some special variables

    static class Program
    {
        #region USER VARIABLES
        // ***************** USER VARIABLES *****************
        
        public static MainForm mainForm;      // must be public. static, main form, used by GameGraphics, etc.
        #endregion
        
        
        #region USER METHODS
        // ***************** USER COMMANDS *****************

        [STAThread]
        static void Main()
        {
            try
            {
                // *** THE FORM THAT SERVES AS THE GRAPHICAL EXTENSION BOTH FOR USER INTERACTION AND GAME CONTROL ***
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Control.CheckForIllegalCrossThreadCalls = false;
                mainForm = new MainForm();
                Application.Run(mainForm);
            }
            catch (System.ObjectDisposedException) { }
        }
        #endregion
    }
}
