/*
 * Entry point that opens the options dialog modally, with no starting tab or target and the port
 * list "COM1;", on the single-threaded apartment thread that Windows Forms requires.
 */
using System;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.Options
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool test = true;
            if (test)
            {
                OptionsForm form = new OptionsForm("", "", "",  "COM1;");
                form.ShowDialog();
            }
            else
            {
                GroupsForm form = new GroupsForm("", "COM1;", false);
                form.ShowDialog();
            }
        }
    }
}
