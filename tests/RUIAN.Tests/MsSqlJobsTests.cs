/*
 * Runs the library's SQL Server jobs, the way the program calls them, against a server that
 * StandInServer starts fresh for each test. Each test also gets a temp folder holding a state file
 * and Bylany's municipality file, plus a configuration with all categories. The constructor writes
 * that configuration to the log, and Dispose stops the server, closes Ruian.log and deletes the
 * folder. Results are read back over SqlClient with Scalar and Count.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.SqlServer.Types;
using RUIANLibrary;
using RUIANLibrary.Properties;
using SqlServerStandIn;
using Xunit;

namespace RUIAN.Tests
{
    /// <summary>
    /// The SQL Server jobs run through Ruian as the program calls them, against the stand-in server
    /// of stubs/SqlServerStandIn (started per test on a free port), checking what it holds after.
    /// </summary>
    public class MsSqlJobsTests : IDisposable
    {
        /// <summary>
        /// The port is read back through _server.Port to build the connection string.
        /// </summary>
        private readonly StandInServer _server = StandInServer.Start(0);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ruian-mssql-" + Guid.NewGuid().ToString("N"));
        private readonly string _connectionString;
        private readonly Ruian _ruian = new Ruian();
        /// <summary>
        /// Not readonly, because the jobs take it by ref in test methods, which C# allows for a
        /// readonly field only inside the constructor.
        /// </summary>
        private RuianConfiguration _config;

        public MsSqlJobsTests()
        {
            string tmp = Path.Combine(_dir, "tmp");
            Directory.CreateDirectory(tmp);
            // Files named ruian_stat.xml and <code>_ruian_obec.xml are found on disk, because
            // TryToReadDataFromDiskAtFirst is set, so nothing is fetched.
            File.Copy(Path.Combine("Data", "stat.xml"), Path.Combine(tmp, "ruian_stat.xml"));
            File.Copy(Path.Combine("Data", "obec_571164.xml"), Path.Combine(tmp, "571164_ruian_obec.xml"));
            _connectionString = ConnectionString(_server.Port);
            _config = new RuianConfiguration
            {
                Database = RuianConfiguration.DATABASE.MSSQL,
                ConnectionString = _connectionString,
                TmpFolder = tmp,
                LogFolder = _dir,
                SDO_SRID = "auto",
                Categories = (RuianConfiguration.CategoriesBitField)0x1FFF, // all kinds and entities
                KodyObci = { 571164 },
                TryToReadDataFromDiskAtFirst = true,
            };
            _ruian.WriteConfiguration2Log(true, false, ref _config);
        }

        public void Dispose()
        {
            _server.Stop();
            Ruian.log.CloseLog();
            Directory.Delete(_dir, true);
        }

        private static string ConnectionString(int port)
        {
            // Host and port are joined with a comma, the SqlClient form of host,port.
            return "Data Source=127.0.0.1," + port + ";Initial Catalog=RUIAN;User ID=ruian;Password=ruian;Encrypt=false";
        }

        private object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection(_connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        private int Count(string tableAndWhere)
        {
            // COUNT(*) comes back as int, so the cast holds. A missing table makes ExecuteScalar
            // throw SqlException, as the TB_UFID test checks.
            return (int)Scalar("select COUNT(*) from " + tableAndWhere);
        }

        /// <summary>CreateSchema is always interactive: its message box is answered, its text returned.</summary>
        private string CreateSchema(bool expected)
        {
            // The texts are joined with |, so comparing the result with one resource string also
            // proves that only one box appeared.
            using (ModalWindows windows = new ModalWindows())
            {
                Assert.Equal(expected, _ruian.CreateSchema(RuianConfiguration.DATABASE.MSSQL, _connectionString));
                return string.Join("|", windows.Texts);
            }
        }

        private void Import()
        {
            // ImportDat needs the schema, and the message text is not checked here.
            CreateSchema(true);
            Assert.True(_ruian.ImportDat(ref _config, true));
        }

        [Fact]
        public void CheckConnectionStringReachesOnlyARunningServer()
        {
            // Binding and then stopping leaves a port with nothing listening, so the second check
            // has nowhere to connect.
            TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            int port = ((IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();

            Assert.True(_ruian.CheckConnectionString(RuianConfiguration.DATABASE.MSSQL, _connectionString, true));
            // Connect Timeout=2 limits the failing attempt to about two seconds.
            Assert.False(_ruian.CheckConnectionString(RuianConfiguration.DATABASE.MSSQL, ConnectionString(port) + ";Connect Timeout=2", true));
        }

        [Fact]
        public void CreateSchemaCreatesTheTablesAndItsSecondRunSkipsTheScriptAlreadyRun()
        {
            Assert.Equal(Resources.STR_SCHEMA_CREATED_OK, CreateSchema(true));
            // The value comes back boxed as int, so it must equal the int 1. Here 1 means a single
            // version row was recorded.
            Assert.Equal(1, Scalar("select MAX(PORADOVE_CISLO) from RN_VERZE"));
            Assert.Equal(0, Count("RN_OBEC_P"));

            // A second run still reports success, yet RN_VERZE keeps one row, because the script
            // it records is not run again.
            Assert.Equal(Resources.STR_SCHEMA_CREATED_OK, CreateSchema(true));
            Assert.Equal(1, Count("RN_VERZE"));
        }

        [Fact]
        public void CreateSchemaRefusesADatabaseHoldingTB_UFID()
        {
            using (SqlConnection connection = new SqlConnection(_connectionString))
            {
                connection.Open();
                // A table named TB_UFID alone is enough for CreateSchema to refuse the database.
                using (SqlCommand command = new SqlCommand("CREATE TABLE TB_UFID (ID bigint)", connection))
                    command.ExecuteNonQuery();
            }
            Assert.Equal(Resources.STR_TOPOBASESCHEMA, CreateSchema(false));
            // No RN_ tables were created, so counting one of them throws.
            Assert.Throws<SqlException>(() => Count("RN_OBEC_P"));
        }

        [Fact]
        public void ImportDatWritesTheStateAndTheMunicipality()
        {
            // The building has no completion date, as many have.
            string obec = Path.Combine(_config.TmpFolder, "571164_ruian_obec.xml");
            // Removing the Dokonceni element leaves the building with no completion date, which
            // must load as NULL, as checked below.
            File.WriteAllText(obec, File.ReadAllText(obec).Replace("<soi:Dokonceni>1975-06-30T00:00:00</soi:Dokonceni>", ""));
            Import();
            Assert.Equal("Česká republika", Scalar("select NAZEV from RN_STAT_B where KOD = 1 and PUVOD = 0"));
            SqlGeometry point = (SqlGeometry)Scalar("select GEOM from RN_STAT_B where KOD = 1");
            // With SDO_SRID set to auto, the state's point keeps these coordinates and carries
            // SRID 5514.
            Assert.Equal("POINT (-665000 -990000)", point.ToString());
            Assert.Equal(5514, point.STSrid);
            // The state file gives municipality rows with PUVOD 0, 571172 among them. Bylany's own
            // file adds a PUVOD 1 row, so Bylany is counted once under each.
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571172 and PUVOD = 0"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164 and PUVOD = 0"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164 and PUVOD = 1"));
            Assert.Equal(new DateTime(2013, 12, 31), Scalar("select PLATI_OD from RN_OBEC_P where KOD = 571164 and PUVOD = 1"));
            Assert.StartsWith("MULTIPOLYGON (((", Scalar("select GEOM from RN_OBEC_P where KOD = 571164 and PUVOD = 1").ToString());
            Assert.Equal(21000001, Scalar("select KOD from RN_ADRESNI_MISTO_B where PUVOD = 1"));
            Assert.Equal(DBNull.Value, Scalar("select DOKONCENI from RN_STAVEBNI_OBJEKT_B where KOD = 1234501"));
            Assert.Equal("A", Scalar("select PRIPOJ_EL_ENERGIE from RN_DETAILNI_TEA where KOD = 8001"));

            // FIDs come from dbo.TB_UFID_S: a batch of n rows takes the next value v, numbers its rows
            // v + 1 .. v + n and restarts the sequence at v + n. RN_STAT_B is the first batch.
            Assert.Equal(2L, Scalar("select FID from RN_STAT_B where KOD = 1"));
            // Example: a batch of n = 3 rows that takes v = 10 gets FIDs 11, 12 and 13, and the
            // sequence restarts at 13. The next value is therefore never below the largest FID
            // used. RN_STAT_B's single row took v = 1 and so got FID 2.
            Assert.True((long)Scalar("select next value for dbo.TB_UFID_S") >= (long)Scalar("select MAX(FID) from RN_ADRESNI_MISTO_B"));
        }

        [Fact]
        public void ImportDatFailsWhenTheMunicipalityCannotBeWritten()
        {
            // No schema: the municipality's import fails, and with it the whole run.
            _config.Categories = RuianConfiguration.CategoriesBitField.Obce | RuianConfiguration.CategoriesBitField.Body;
            Assert.False(_ruian.ImportDat(ref _config, true));
        }

        [Fact]
        public void ClearDatabaseEmptiesEveryTable()
        {
            Import();
            // Checked across a state table, a municipality table and an address table, all filled
            // by the import just before.
            Assert.True(_ruian.ClearDatabase(ref _config, true));
            Assert.Equal(0, Count("RN_OBEC_B"));
            Assert.Equal(0, Count("RN_STAT_P"));
            Assert.Equal(0, Count("RN_ADRESNI_MISTO_B"));
        }

        [Fact]
        public void RemoveDuplicityKeepsTheMunicipalityRowOfADuplicatedKod()
        {
            Import();
            Assert.True(_ruian.RemoveDuplicity(ref _config, true));
            // PUVOD comes back as short. After the run, Bylany keeps only its PUVOD 1 row in both
            // tables, while 571172, present only in the state file, keeps its PUVOD 0 row.
            Assert.Equal((short)1, Scalar("select MAX(PUVOD) from RN_OBEC_B where KOD = 571164"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571164"));
            Assert.Equal(1, Count("RN_OBEC_P where KOD = 571164"));
            Assert.Equal(1, Count("RN_OBEC_B where KOD = 571172 and PUVOD = 0"));
        }

        [Fact]
        public void RectifyGeometryRunsOverThePolygonAndLineTables()
        {
            Import();
            string before = Scalar("select GEOM from RN_OBEC_P where KOD = 571164 and PUVOD = 1").ToString();
            Assert.True(_ruian.RectifyGeometry(ref _config, true));
            // Flushed so that any write error is in the file before it is read.
            Ruian.log.FlushLog();
            Assert.DoesNotContain(Resources.STR_ERR_WRITE2DB, File.ReadAllText(Path.Combine(_dir, Ruian.LOG_NAME)));
            // Rectifying leaves the imported polygon unchanged.
            Assert.Equal(before, Scalar("select GEOM from RN_OBEC_P where KOD = 571164 and PUVOD = 1").ToString());
        }

        [Fact]
        public void RunPostScriptRunsTheShippedScript()
        {
            Import();
            // A null path runs the script shipped with the library. Afterwards no RN_OBEC_B row
            // has NESPRAVNY null.
            Assert.True(_ruian.RunPostScript(RuianConfiguration.DATABASE.MSSQL, _connectionString, true, null));
            Assert.Equal(0, Count("RN_OBEC_B where NESPRAVNY is null"));
            Assert.Equal("N", Scalar("select NESPRAVNY from RN_OBEC_B where KOD = 571164 and PUVOD = 1"));
        }

        [Fact]
        public void RunPostScriptFailsOnAMissingFile()
        {
            // A path to a file that does not exist makes RunPostScript return false.
            Assert.False(_ruian.RunPostScript(RuianConfiguration.DATABASE.MSSQL, _connectionString, true, Path.Combine(_dir, "chybi.sql")));
        }
    }
}
