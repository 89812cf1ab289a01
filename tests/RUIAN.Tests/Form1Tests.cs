/*
 * Drives the main window against an Oracle database kept in a per-test temporary folder. The
 * constructor creates the schema and copies Bylany's municipality file into the temp folder. Each
 * batch test writes a configuration and runs it the way batch mode does, through RunBatch, then
 * checks the log and counts rows with Count. The last test opens the window interactively and
 * checks the municipality codes it saves to the registry copy. Dispose deletes the whole folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Oracle.DataAccess.Client;
using RUIANApp;
using RUIANLibrary;
using RUIANLibrary.Properties;
using Xunit;

namespace RUIAN.Tests
{
    /// <summary>
    /// The main window: batch mode as Program runs it, against the Oracle stand-in with made-up
    /// exchange files in TmpFolder, and the interactive window. Behind the refusing licence stand-in
    /// every run is a trial: only Bylany (571164) is imported.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private const int BYLANY = 571164;
        /// <summary>
        /// PRAHA is listed in every configuration, yet it must never be imported, which shows that
        /// the trial limit is applied.
        /// </summary>
        private const int PRAHA = 554782;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, database
        /// and log.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ruian-form1-" + Guid.NewGuid().ToString("N"));
        private readonly string _tmp;
        private readonly string _connectionString;

        public Form1Tests()
        {
            string db = Path.Combine(_dir, "db");
            _tmp = Path.Combine(_dir, "tmp");
            Directory.CreateDirectory(db);
            Directory.CreateDirectory(_tmp);
            // The target name is the <code>_ruian_obec.xml form under which the library keeps a
            // municipality file in TmpFolder, and LibraryTests sees a download land under this
            // same name.
            File.Copy(Path.Combine("Data", "obec_571164.xml"), Path.Combine(_tmp, "571164_ruian_obec.xml"));
            // The Data Source here is a directory path inside the test folder.
            _connectionString = "Data Source=" + db + ";User Id=ruian;Password=ruian";
            // Nothing may be downloaded; should a download be tried, it goes to a closed port here.
            Environment.SetEnvironmentVariable("RUIAN_URL", "http://127.0.0.1:9/");
            // CreateSchema shows a message box, and ModalWindows answers it so the constructor
            // does not block.
            using (new ModalWindows())
                Assert.True(new Ruian().CreateSchema(RuianConfiguration.DATABASE.ORACLE, _connectionString));
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reads the log from _dir, which every configuration here uses as LogFolder. ReadAllText
        /// throws if no log was written.
        /// </summary>
        private string Log
        {
            get { return File.ReadAllText(Path.Combine(_dir, Ruian.LOG_NAME)); }
        }

        private int Count(string tableAndWhere)
        {
            using (OracleConnection connection = new OracleConnection(_connectionString))
            {
                connection.Open();
                // The argument is appended to the SELECT, so it may carry a WHERE clause. For
                // example, Count("RN_OBEC_B where KOD = 571164") runs select COUNT(*) from
                // RN_OBEC_B where KOD = 571164.
                using (OracleCommand command = new OracleCommand("select COUNT(*) from " + tableAndWhere, connection))
                    return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Every call overwrites the same batch.ruian in _dir, and only DeleteAll differs between
        /// calls.
        /// </summary>
        private string WriteConfiguration(bool bDeleteAll)
        {
            RuianConfiguration configuration = new RuianConfiguration
            {
                Database = RuianConfiguration.DATABASE.ORACLE,
                ConnectionString = _connectionString,
                TmpFolder = _tmp,
                LogFolder = _dir,
                SDO_SRID = "auto",
                Categories = RuianConfiguration.CategoriesBitField.Obce | RuianConfiguration.CategoriesBitField.Body,
                KodyObci = { BYLANY, PRAHA },
                TryToReadDataFromDiskAtFirst = true,
                DeleteAll = bDeleteAll,
                RectifyGeom = false,
                RemoveDuplicity = false,
            };
            string path = Path.Combine(_dir, "batch.ruian");
            Assert.True(configuration.Save(path));
            return path;
        }

        /// <summary>
        /// What Program does with a configuration file as its argument.
        /// </summary>
        private static void RunBatch(string path)
        {
            // LogStart comes after LoadConfiguration, since the log folder is read from the
            // configuration. The broken-configuration test relies on that folder being read before
            // Load stops.
            using (Form1 form1 = new Form1(true))
            {
                form1.LoadConfiguration(path);
                form1.LogStart();
                form1.DoImport();
            }
        }

        [Fact]
        public void BatchRunImportsOnlyBylanyAndLogsStartAndEnd()
        {
            RunBatch(WriteConfiguration(false));

            // PUVOD = 1 picks the row imported from the municipality's own file. Exactly one such
            // row means Bylany went in once.
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164 AND PUVOD = 1"));
            string log = Log;
            Assert.Contains("Imporuje pouze jednu obec (Bylany).", log);
            // Praha's code appears in no exchange-file name of the form <date>_OB_<code>_..., so
            // nothing was fetched for it.
            Assert.DoesNotContain("_OB_" + PRAHA + "_", log);
            Assert.Contains(Resources.STR_IMPORTOK, log);
            // IndexOf for the start and LastIndexOf for the end keep this check valid even when
            // the log holds several runs.
            Assert.True(log.IndexOf(Resources.STR_START) < log.LastIndexOf(Resources.STR_END));
        }

        [Fact]
        public void BatchRunWithDeleteAllClearsTheDatabaseBeforeTheImport()
        {
            RunBatch(WriteConfiguration(false));
            // The second run has DeleteAll set, and after two imports of the same file exactly one
            // Bylany row must remain.
            RunBatch(WriteConfiguration(true));

            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164 AND PUVOD = 1"));
        }

        [Fact]
        public void BatchRunWithAnUnreadableConfigurationImportsNothing()
        {
            // Load stops at the malformed DeleteAll, after the connection string and the log folder.
            string path = Path.Combine(_dir, "broken.ruian");
            // Obce lists Bylany, so the zero row count below shows that the import was skipped,
            // not that nothing was selected.
            File.WriteAllText(path, "<RuianConfiguration Database=\"ORACLE\" ConnectionString=\"" + _connectionString + "\" TmpFolder=\"" + _tmp
                + "\" LogFilePath=\"" + _dir + "\" DeleteAll=\"ano\" Import=\"True\" Catogories=\"Obce, Body\" Obce=\"571164,\" />");

            RunBatch(path);

            Assert.Contains("Chyba při otevírání konfiguračního souboru!", Log);
            Assert.Equal(0, Count("RN_OBEC_B"));
        }

        [Fact]
        public void InteractiveWindowListsTheMunicipalitiesAndSavesTheCheckedOnes()
        {
            // A registry copy with nothing selected.
            Assert.True(new RuianConfiguration { ConnectionString = _connectionString }.Save(null));

            // Yes answers every message box, including the save question asked on closing.
            using (ModalWindows windows = new ModalWindows(DialogResult.Yes))
            {
                using (Form1 form = new Form1(false))
                {
                    form.Show();
                    // DoEvents processes pending window messages, so work posted while the window
                    // opens is done before the controls are read.
                    Application.DoEvents();
                    // The registry copy keeps the default categories: all of them.
                    CheckedListBox categories = AppTests.Find<CheckedListBox>(form, "checkedListBox_Categories");
                    Assert.Equal(categories.Items.Count, categories.CheckedItems.Count);
                    DataGridView grid = AppTests.Find<DataGridView>(form, "dataGridView_Obce");
                    Assert.Equal("Bylany", Ruian.OBCE[BYLANY]);
                    // The grid has exactly one row per entry of the static Ruian.OBCE list and no
                    // extra row.
                    Assert.Equal(Ruian.OBCE.Count, grid.Rows.Count);

                    // Single fails if Bylany is listed twice or not at all. The cell value is
                    // unboxed as int, so the Kod column must hold int values.
                    DataGridViewRow bylany = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["Column_Kod"].Value == BYLANY);
                    bylany.Cells["Column_Vybrat"].Value = true;
                    // Closing answers the save question with Yes: the registry copy is written.
                    form.Close();
                }
                // The save question is the only message box shown while the window was open.
                Assert.Equal(new[] { "Chcete všechna nastavení uložit?" }, windows.Texts);
            }
            RuianConfiguration saved = new RuianConfiguration();
            // The registry copy written at the start had no codes, so Bylany here can only come
            // from the checked grid row.
            Assert.True(saved.LoadFromRegistry());
            Assert.Equal(new[] { BYLANY }, saved.KodyObci);
        }
    }
}
