/*
 * Checks library pieces that need no database. These are a configuration saved to and loaded from
 * a file, the log's buffering and appending, and NactiObec fetching a zipped municipality file.
 * The file comes from python3's http.server, started on a free loopback port, and RUIAN_URL points
 * the library at that port. Each test instance has its own temporary folder, and Dispose clears
 * RUIAN_URL and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RUIANLibrary;
using Xunit;

namespace RUIAN.Tests
{
    /// <summary>
    /// The library's own pieces: the configuration file, the log, and the download of a
    /// municipality file from a server on this machine.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, since xUnit builds one instance per test.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ruian-lib-" + Guid.NewGuid().ToString("N"));

        public LibraryTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Cleared so the address set by the download test does not reach the tests that run
            // after it.
            Environment.SetEnvironmentVariable("RUIAN_URL", null);
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ConfigurationFileRoundTrip()
        {
            string path = Path.Combine(_dir, "config.ruian");
            RuianConfiguration saved = new RuianConfiguration
            {
                Database = RuianConfiguration.DATABASE.MSSQL,
                ConnectionString = "Data Source=127.0.0.1,1433;User ID=sa;Password=tajne;",
                Categories = RuianConfiguration.CategoriesBitField.Obce | RuianConfiguration.CategoriesBitField.StatAzZSJ,
                KodyObci = { 571393, 571164 },
                SDO_SRID = "auto",
                RUIAN_Date = "20240131",
                DeleteAll = true,
            };
            Assert.True(saved.Save(path));
            // The password is absent from the file in plain text, yet Load returns the full
            // connection string, so Save keeps it in another form.
            Assert.DoesNotContain("tajne", File.ReadAllText(path));

            RuianConfiguration loaded = new RuianConfiguration();
            Assert.True(loaded.Load(path));
            Assert.Equal(RuianConfiguration.DATABASE.MSSQL, loaded.Database);
            Assert.Equal(saved.ConnectionString, loaded.ConnectionString);
            // The codes come back in ascending order: added as 571393 then 571164, they load as
            // 571164, 571393.
            Assert.Equal(new[] { 571164, 571393 }, loaded.KodyObci);
            Assert.Equal(saved.Categories, loaded.Categories);
            Assert.Equal("auto", loaded.SDO_SRID);
            Assert.Equal("20240131", loaded.RUIAN_Date);
            Assert.True(loaded.DeleteAll);

            // A malformed value makes Load fail.
            File.WriteAllText(path, "<RuianConfiguration DeleteAll=\"ano\" />");
            Assert.False(new RuianConfiguration().Load(path));
            // ... and leaves the file free to be saved again.
            Assert.True(saved.Save(path));
        }

        [Fact]
        public void LogKeepsEntriesUntilFlushAndAppendsAcrossRuns()
        {
            string path = Path.Combine(_dir, Ruian.LOG_NAME);
            // A line written before Create is kept and still reaches the file once it is created.
            Log log = new Log();
            log.WriteToLog("před otevřením", Log.LOG_TYPE.INFO);
            // True starts the file anew. The later Create with false appends, so lines from the
            // first run survive.
            log.Create(path, true);
            log.WriteToLog("první", null, Log.LOG_TYPE.INFO);
            // Entries stay in memory until FlushLog, so the file does not hold this line yet.
            Assert.DoesNotContain("první", File.ReadAllText(path));
            log.FlushLog();
            log.CloseLog();
            log.Create(path, false);
            // The parts are joined after the type prefix, giving ERROR: druhý: detail, další.
            // CloseLog alone writes this entry to the file, with no FlushLog before it.
            log.WriteToLog("druhý", "detail", "další", Log.LOG_TYPE.ERROR);
            log.CloseLog();

            string text = File.ReadAllText(path);
            Assert.Contains("před otevřením", text);
            Assert.Contains("INFO: první", text);
            Assert.Contains("ERROR: druhý: detail, další", text);
        }

        [Fact]
        public void NactiObecDownloadsFromLocalServerAndFailsWhenFileIsMissing()
        {
            string served = Path.Combine(_dir, "served");
            Directory.CreateDirectory(served);
            // The name follows <RUIAN_Date>_OB_<code>_UKSH.xml.zip, the name the library requests
            // (the log below shows it for 571393). The single entry inside is the XML of that same
            // name.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(served, "20240131_OB_571164_UKSH.xml.zip"), ZipArchiveMode.Create))
                zip.CreateEntryFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "obec_571164.xml"), "20240131_OB_571164_UKSH.xml");

            int port = FreePort();
            // The server serves only the served folder. Its request log goes to standard error,
            // which is redirected away from the test output.
            using (Process server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {served}") { UseShellExecute = false, RedirectStandardError = true }))
            {
                try
                {
                    // The server needs time to start, so this waits until it accepts connections.
                    WaitForPort(port);
                    Environment.SetEnvironmentVariable("RUIAN_URL", $"http://127.0.0.1:{port}/");
                    RuianConfiguration configuration = new RuianConfiguration { TmpFolder = _dir, LogFolder = _dir, RUIAN_Date = "20240131" };
                    Ruian ruian = new Ruian();
                    // The static log is opened here because NactiObec writes to Ruian.log, and the
                    // assertions below read that file back.
                    Ruian.log.Create(Path.Combine(_dir, Ruian.LOG_NAME), true);

                    // True means the zip was fetched, unpacked as 571164_ruian_obec.xml and parsed
                    // into the static Ruian.ruianXML.
                    Assert.True(ruian.NactiObec(ref configuration, 571164, true));
                    Assert.True(File.Exists(Path.Combine(_dir, "571164_ruian_obec.xml")));
                    Assert.Equal("Bylany", Ruian.ruianXML.featuresObec.Single().Nazev);

                    // An older file of that municipality in TmpFolder does not hide the failed download.
                    File.Copy(Path.Combine(_dir, "571164_ruian_obec.xml"), Path.Combine(_dir, "571393_ruian_obec.xml"));
                    // The served folder holds no zip for 571393, so this fetch fails.
                    Assert.False(ruian.NactiObec(ref configuration, 571393, true));
                    // Closing writes the buffered entries before the file is read.
                    Ruian.log.CloseLog();
                    string log = File.ReadAllText(Path.Combine(_dir, Ruian.LOG_NAME));
                    Assert.Contains("20240131_OB_571393_UKSH.xml.zip", log);
                    // The texts are looked up by resource name, so the check follows the library's
                    // own wording.
                    Assert.Contains(ResourceText("ERR_DOWNLOADING"), log);
                    Assert.Contains("ERROR: " + ResourceText("STR_IMPORTKO"), log);
                }
                finally
                {
                    // In finally, so the server is stopped even when an assertion fails.
                    server.Kill();
                }
            }
        }

        private static string ResourceText(string name)
        {
            return RUIANLibrary.Properties.Resources.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Port 0 lets the system pick a free loopback port. The listener stops at once, so the
        /// server can bind to that port.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void WaitForPort(int port)
        {
            // Up to 100 tries, 100 ms apart, which is about 10 seconds before TimeoutException. A
            // refused connection raises SocketException and leads to the next try.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("server on port " + port);
        }
    }
}
