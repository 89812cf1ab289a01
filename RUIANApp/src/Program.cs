/*
 * Starts the WinForms app and routes all real work through the license check, so DoMain runs only
 * as the command that LMS.checkLms invokes or hands to the library.
 */
using RaldeRio.LicenseManagement;
using RUIANLibrary;
using System;
using System.Windows.Forms;

namespace RUIANApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The exit code is -1 whenever checkLms returns false, including when the library path
            // ran the command.
            if (!LMS.checkLms(DoMain))
            {
                return -1;
            }
            return 0;
        }

        static void DoMain()
        {

            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                // /init opens Form2 instead; any other first argument is taken as a configuration
                // XML path, and the import then runs without Application.Run.
                if (args[1] == "/init")
                {
                    Application.Run(new Form2());
                    return;
                }
                string sXmlFile = args[1];
                Form1 form1 = new Form1(true);
                form1.LoadConfiguration(sXmlFile);
                form1.LogStart();
                form1.DoImport();
            }
            else
            {
                Form1 form1 = new Form1(false);
                form1.LogStart();
                Application.Run(form1);
            }
        }
    }
}
