/*
 * Runs Ruian's Oracle jobs end to end against a database whose Data Source is a directory, then
 * checks the resulting rows with plain SQL. The constructor gives every test a fresh directory
 * holding a db folder and a tmp folder, copies the two sample XML files into tmp under fixed
 * names, builds a configuration and logs it once. Import chains CreateSchema and ImportDat, and
 * most tests call it first. Scalar and Count open a new connection for each query. Dispose closes
 * the static log before deleting the directory.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Oracle.DataAccess.Client;
using RUIANLibrary;
using RUIANLibrary.Properties;
using Xunit;
using Cat = RUIANLibrary.RuianConfiguration.CategoriesBitField;

namespace RUIAN.Tests
{
    /// <summary>
    /// The Oracle jobs run through Ruian as the program calls them, against the stand-in database
    /// of stubs/Oracle.DataAccess (its Data Source is a directory), checking what it holds after.
    /// </summary>
    public class OracleJobsTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. xUnit builds a new instance for each
        /// test, so each test gets its own directory and database and sees no rows left by another
        /// test.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ruian-ora-" + Guid.NewGuid().ToString("N"));
        private readonly string _connectionString;
        private readonly Ruian _ruian = new Ruian();
        private RuianConfiguration _config;

        public OracleJobsTests()
        {
            string db = Path.Combine(_dir, "db");
            string tmp = Path.Combine(_dir, "tmp");
            Directory.CreateDirectory(db);
            Directory.CreateDirectory(tmp);
            // The target names carry the municipality code 571164, which is also the only entry in
            // KodyObci below.
            File.Copy(Path.Combine("Data", "stat.xml"), Path.Combine(tmp, "ruian_stat.xml"));
            File.Copy(Path.Combine("Data", "obec_571164.xml"), Path.Combine(tmp, "571164_ruian_obec.xml"));
            // The same string feeds both the configuration and the direct queries of Scalar, so
            // the jobs and the assertions see the same directory.
            _connectionString = "Data Source=" + db + ";User Id=ruian;Password=ruian";
            _config = new RuianConfiguration
            {
                Database = RuianConfiguration.DATABASE.ORACLE,
                ConnectionString = _connectionString,
                TmpFolder = tmp,
                LogFolder = _dir,
                SDO_SRID = "auto",
                Categories = Cat.StatAzZSJ | Cat.Obce | Cat.Body | Cat.Polygony | Cat.Linie | Cat.CastiObci | Cat.KatastralniUzemi
                    | Cat.Zsj | Cat.Ulice | Cat.Parcely | Cat.StavebniObjekty | Cat.AdresniMista | Cat.ObecOstatni,
                KodyObci = { 571164 },
                TryToReadDataFromDiskAtFirst = true,
            };
            // The configuration is logged before any job runs. LogFolder is _dir, so the log file
            // lands inside the test directory, where the geometry test reads it back by LOG_NAME.
            _ruian.WriteConfiguration2Log(true, false, ref _config);
        }

        public void Dispose()
        {
            // Ruian.log is static and shared by all instances. It is closed first so the log file
            // inside _dir is no longer held open when the recursive delete removes it.
            Ruian.log.CloseLog();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Returns the first column of the first row, as an object. Oracle numbers come back as
        /// decimal, which is why the tests compare against values such as 1m and 5514m.
        /// </summary>
        private object Scalar(string sql)
        {
            using (OracleConnection connection = new OracleConnection(_connectionString))
            {
                connection.Open();
                using (OracleCommand command = new OracleCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        private int Count(string tableAndWhere)
        {
            // The argument is appended raw, so it may carry a where clause. For example,
            // "RN_OBEC_B where KOD = 571164" becomes select COUNT(*) from RN_OBEC_B where KOD =
            // 571164.
            return Convert.ToInt32(Scalar("select COUNT(*) from " + tableAndWhere));
        }

        /// <summary>CreateSchema is always interactive: its message box is answered, its text returned.</summary>
        private string CreateSchema(bool expected)
        {
            using (ModalWindows windows = new ModalWindows())
            {
                Assert.Equal(expected, _ruian.CreateSchema(RuianConfiguration.DATABASE.ORACLE, _connectionString));
                // The texts are joined with "|", so a single message compares directly with one
                // resource string.
                return string.Join("|", windows.Texts);
            }
        }

        private void Import()
        {
            // The schema must be created successfully before the import. Its message text is not
            // needed here.
            CreateSchema(true);
            Assert.True(_ruian.ImportDat(ref _config, true));
        }

        [Fact]
        public void CheckConnectionStringOpensOnlyAnExistingDataSource()
        {
            Assert.True(_ruian.CheckConnectionString(RuianConfiguration.DATABASE.ORACLE, _connectionString, true));
            // The "chybi" directory is never created under _dir, so the check must fail.
            Assert.False(_ruian.CheckConnectionString(RuianConfiguration.DATABASE.ORACLE, "Data Source=" + Path.Combine(_dir, "chybi"), true));
        }

        [Fact]
        public void CreateSchemaCreatesTheTablesAndItsSecondRunFailsOnTheExistingTables()
        {
            Assert.Equal(Resources.STR_SCHEMA_CREATED_OK, CreateSchema(true));
            // After the first run, the version table holds exactly one version.
            Assert.Equal(1m, Scalar("select MAX(PORADOVE_CISLO) from RN_VERZE"));
            Assert.Equal(5514m, Scalar("select SRID from USER_SDO_GEOM_METADATA where TABLE_NAME = 'RN_KATASTRALNI_UZEMI_P'"));
            Assert.Equal(0, Count("RN_OBEC_P"));

            // The version skip counts the MSSQL script that sorts first, so the Oracle one runs again.
            Assert.Equal(Resources.STR_ERR_WRITE2DB, CreateSchema(false));
            // The failed second run leaves the version table at one row.
            Assert.Equal(1, Count("RN_VERZE"));
        }

        [Fact]
        public void CreateSchemaRefusesAnAccountHoldingATopobaseSchema()
        {
            using (OracleConnection connection = new OracleConnection(_connectionString))
            {
                connection.Open();
                // A TB_UFID table created before the schema is enough for CreateSchema to refuse
                // the account.
                using (OracleCommand command = new OracleCommand("CREATE TABLE TB_UFID (ID NUMBER(10))", connection))
                    command.ExecuteNonQuery();
            }
            Assert.Equal(Resources.STR_TOPOBASESCHEMA, CreateSchema(false));
            // The refused run creates no RN_ tables, so querying one throws even though the where
            // clause is false.
            Assert.Throws<OracleException>(() => Scalar("select 1 from RN_OBEC_P where 1 = 0"));
        }

        [Fact]
        public void ImportDatWritesTheStateAndTheMunicipality()
        {
            // The building has no completion date, as many have.
            string obec = Path.Combine(_config.TmpFolder, "571164_ruian_obec.xml");
            // Deleting the element leaves the building with no completion date, which is checked
            // at the end as DBNull.
            File.WriteAllText(obec, File.ReadAllText(obec).Replace("<soi:Dokonceni>1975-06-30T00:00:00</soi:Dokonceni>", ""));
            Import();
            Assert.Equal("Česká republika", Scalar("select NAZEV from RN_STAT_B where KOD = 1 AND PUVOD = 0"));
            Assert.Equal("MDSYS.SDO_GEOMETRY(2001, 5514, MDSYS.SDO_POINT_TYPE(-665000, -990000, 0), MDSYS.SDO_ELEM_INFO_ARRAY(1, 1, 1), NULL)",
                Scalar("select GEOM from RN_STAT_B where KOD = 1"));
            // The state file has two municipalities and the municipality file has one. The
            // expectations show rows from the state file with PUVOD 0 and rows from the
            // municipality file with PUVOD 1, so 571164 appears under both values.
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571172 AND PUVOD = 0"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164 AND PUVOD = 0"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164 AND PUVOD = 1"));
            Assert.Equal(new DateTime(2013, 12, 31), Scalar("select PLATI_OD from RN_OBEC_P where KOD = 571164 AND PUVOD = 1"));
            // Gtype 2003 is a 2D polygon in SRID 5514, and element 1003 with interpretation 1 is
            // an exterior ring of straight lines.
            Assert.StartsWith("MDSYS.SDO_GEOMETRY(2003, 5514, NULL, MDSYS.SDO_ELEM_INFO_ARRAY(1, 1003, 1), MDSYS.SDO_ORDINATE_ARRAY(",
                (string)Scalar("select GEOM from RN_OBEC_P where KOD = 571164 AND PUVOD = 1"));
            Assert.Equal(21000001m, Scalar("select KOD from RN_ADRESNI_MISTO_B where PUVOD = 1"));
            Assert.Equal(DBNull.Value, Scalar("select DOKONCENI from RN_STAVEBNI_OBJEKT_B where KOD = 1234501"));
        }

        [Fact]
        public void ClearDatabaseEmptiesEveryTable()
        {
            Import();
            Assert.Equal(1, Count("RN_ADRESNI_MISTO_B"));
            Assert.True(_ruian.ClearDatabase(ref _config, true));
            // Every table named in the Oracle schema script is checked. RN_VERZE must keep its one
            // version row, and every other table must be empty.
            foreach (Match table in Regex.Matches(File.ReadAllText(Path.Combine("Scripts", "RUIAN_ORACLE_SCHEMA_01.sql")), @"CREATE TABLE (RN_\w+)"))
                Assert.Equal(table.Groups[1].Value == "RN_VERZE" ? 1 : 0, Count(table.Groups[1].Value));
        }

        [Fact]
        public void RemoveDuplicityKeepsTheMunicipalityRowOfADuplicatedKod()
        {
            Import();
            Assert.True(_ruian.RemoveDuplicity(ref _config, true));
            // Of the two rows for 571164, only the PUVOD 1 row survives, in both the B and P
            // tables. The row for 571172, which has no duplicate, keeps PUVOD 0.
            Assert.Equal(1m, Scalar("select MAX(PUVOD) from RN_OBEC_B where KOD = 571164"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164"));
            Assert.Equal(1, Count("RN_OBEC_P where KOD = 571164"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571172 AND PUVOD = 0"));
        }

        [Fact]
        public void RectifyGeometryRunsOverThePolygonAndLineTables()
        {
            Import();
            Assert.True(_ruian.RectifyGeometry(ref _config, true));
            // The log is flushed so the file on disk holds every message before it is read.
            Ruian.log.FlushLog();
            Assert.DoesNotContain(Resources.STR_ERR_WRITE2DB, File.ReadAllText(Path.Combine(_dir, Ruian.LOG_NAME)));
            // The procedure last made is the one for the last table of the list.
            Assert.Contains("UPDATE RN_ZSJ_P SET GEOM", (string)Scalar("select TEXT from USER_SOURCE where NAME = 'RECTIFYGEOM'"));
        }

        [Fact]
        public void RunPostScriptRunsTheShippedScript()
        {
            Import();
            // With null as the script path the call succeeds, and afterwards no RN_OBEC_B row has
            // a null NESPRAVNY.
            Assert.True(_ruian.RunPostScript(RuianConfiguration.DATABASE.ORACLE, _connectionString, true, null));
            Assert.Equal(0, Count("RN_OBEC_B where NESPRAVNY IS NULL"));
            Assert.Equal("N", Scalar("select NESPRAVNY from RN_OBEC_B where KOD = 571164 AND PUVOD = 1"));
        }

        [Fact]
        public void RunPostScriptFailsOnAMissingFile()
        {
            // No schema exists here and the file is never written, so the call returns false.
            Assert.False(_ruian.RunPostScript(RuianConfiguration.DATABASE.ORACLE, _connectionString, true, Path.Combine(_dir, "chybi.sql")));
        }
    }
}
