/*
 * Starts the Windows Forms application and repeatedly initialises clsSysMgr and shows a new
 * frmBase, quitting if initialisation fails.
 */
using System;
using System.Windows.Forms;

namespace DigiPrint3
{
    static class Program
    {
        /// <summary>
        ///   The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            do
            {
                if (!clsSysMgr.Init())
                {
                    return;
                }

                clsSysMgr._frmBase = new frmBase();

                // When this form closes without IsQuitProgram set, the loop runs clsSysMgr.Init
                // again and opens a fresh form.
                Application.Run(clsSysMgr._frmBase);
            }
            while (!clsSysMgr._frmBase.IsQuitProgram);
        }
    }
}
