/*
 * Checks the program's start and its setup dialogs. One test runs the built executable under mono
 * as a separate process and reads its exit code. The others build Form2, EditConnStringForm and
 * SelectScriptForm in this process and drive them through controls looked up by name with Find.
 * ModalWindows answers the dialogs and message boxes they open, from a background thread, while
 * the test thread is blocked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RUIANApp;
using RUIANLibrary;
using Xunit;

namespace RUIAN.Tests
{
    /// <summary>
    /// The program's start, the database setup window (Form2) and its dialogs.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// Searches the whole control tree under parent, since the true argument makes Find recurse
        /// into child containers, and casts the first match. A missing name makes the [0] index
        /// throw IndexOutOfRangeException, and a control of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ProgramStartedAsUsersStartItEndsAtTheLicenceCheck()
        {
            // <repo>/tests/RUIAN.Tests/bin/<Configuration>/net48/ -> <repo>/RUIANApp/bin/<Configuration>/net48/
            DirectoryInfo testDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // The parent of net48 is the configuration folder, such as Debug, and the program's
            // output path reuses that same name.
            string configuration = testDir.Parent.Name;
            // Five Parent steps climb from net48 to the configuration folder, then bin,
            // RUIAN.Tests, tests and the repository root.
            string repo = testDir.Parent.Parent.Parent.Parent.Parent.FullName;
            string exe = Path.Combine(repo, "RUIANApp", "bin", configuration, "net48", "RUIANApp.exe");

            // The quotes keep a repository path with spaces as one argument to mono.
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            using (Process process = Process.Start(startInfo))
            {
                // The 60-second limit turns a program that waits, for example on an open window,
                // into a failed assertion instead of a hung run.
                Assert.True(process.WaitForExit(60000), "the program waits for something instead of ending");
                // Main returns -1, which the process reports as 255.
                Assert.Equal(255, process.ExitCode & 0xFF);
            }
        }

        [Fact]
        public void Form2LoadConfigurationShowsTheDatabaseTypeAndTheMaskedConnectionString()
        {
            // A GUID in the name keeps this file apart from any other configuration in the temp
            // folder.
            string path = Path.Combine(Path.GetTempPath(), "form2_" + Guid.NewGuid().ToString("N") + ".ruian");
            RuianConfiguration saved = new RuianConfiguration();
            saved.Database = RuianConfiguration.DATABASE.MSSQL;
            saved.ConnectionString = "Data Source=127.0.0.1;Initial Catalog=ruian;User ID=sa;Password=tajne;Encrypt=false;";
            Assert.True(saved.Save(path));

            using (Form2 form = new Form2())
            {
                form.LoadConfiguration(path);

                Assert.Equal("MS SQL", Find<ComboBox>(form, "comboBox_DatabaseType").SelectedItem);
                // Only the Password value changes, to *****, while the rest of the string keeps
                // its order and its trailing semicolon.
                Assert.Equal("Data Source=127.0.0.1;Initial Catalog=ruian;User ID=sa;Password=*****;Encrypt=false;", Find<TextBox>(form, "textBox_ConnectionString").Text);
            }
            File.Delete(path);
        }

        [Fact]
        public void EditConnStringFormReturnsTheEditedString()
        {
            const string given = "Data Source=ruian;User Id=ruian;Password=heslo;";
            const string edited = "Data Source=ruian2;User Id=ruian;Password=nove;";
            // Set by the handler on the dialog's thread, so the test can check the text the dialog
            // showed when it opened.
            string shown = null;
            using (EditConnStringForm form = new EditConnStringForm(RuianConfiguration.DATABASE.ORACLE, given))
            using (new ModalWindows(handler: f =>
            {
                // Returning false leaves any other form unhandled, so ModalWindows looks at it
                // again on later passes.
                if (f != form)
                    return false;
                TextBox textBox = Find<TextBox>(f, "textBox_ConnectionString");
                shown = textBox.Text;
                textBox.Text = edited;
                // Clicking OK closes the dialog with DialogResult.OK, which ends the blocking
                // ShowDialog below.
                Find<Button>(f, "button_OK").PerformClick();
                return true;
            }))
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal(given, shown);
                Assert.Equal(edited, form.ConnectionString);
            }
        }

        [Fact]
        public void SelectScriptFormRefusesAPathThatDoesNotExist()
        {
            RuianConfiguration configuration = new RuianConfiguration();
            using (SelectScriptForm form = new SelectScriptForm(configuration))
            using (ModalWindows windows = new ModalWindows())
            {
                // Show, not ShowDialog, leaves the test thread free to fill in the form and click
                // it.
                form.Show();
                Find<TextBox>(form, "textBox_Path").Text = Path.Combine(Path.GetTempPath(), "no_such_dir", "post.sql");

                Find<Button>(form, "button_Konec").PerformClick();

                // Exactly one message box appears, and it carries the text for an invalid
                // post-script.
                Assert.Equal(new[] { "Zadaný post-script není platný!" }, windows.Texts);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
                // The rejected path is not copied into the configuration, which keeps its empty
                // default.
                Assert.Equal(string.Empty, configuration.PostScriptFilePath);
            }
        }
    }
}
