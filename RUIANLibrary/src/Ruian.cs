/*
 * Downloads registry exchange files, parses them and imports them into a database, and runs the
 * related database tasks: clearing data, fixing geometry, removing duplicates, checking a
 * connection string, creating the schema and running a post-script. Each public operation picks a
 * worker method and either calls it directly through RunSilent or hands it to a ProgressInfoForm.
 * It then turns a cancelled worker or a dialog result other than OK into a false return. The
 * workers branch on the configured database type to RuianOracle or RuianMsSQL, and their SQLite
 * cases call no database operation. The static log and the static ruianXML parser are shared by
 * every instance, and ImportDat reads each file into ruianXML before importing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RUIANLibrary
{
    public class Ruian
    {
        /// <summary>
        /// Local name of the downloaded municipality-list archive. The list XML is read from the
        /// module folder by NactiObce_DoWork, not from TmpFolder.
        /// </summary>
        private const string FILENAME_OBCE_GZIP = "ruian_obce.xml.zip";
        private const string FILENAME_OBCE_XML = "ruian_obce.xml";
        /// <summary>
        /// Archive and XML names for the state-level file in TmpFolder. NactiStat_DoWork rebuilds
        /// the XML path from the same constant, so both must stay in step.
        /// </summary>
        private const string FILENAME_STAT_GZIP = "ruian_stat.xml.zip";
        private const string FILENAME_STAT_XML = "ruian_stat.xml";
        /// <summary>
        /// One archive name serves every municipality, so each download overwrites the previous
        /// archive in TmpFolder. The XML name gets the municipality code as a prefix, so those
        /// files do not clash.
        /// </summary>
        private const string FILENAME_OBEC_GZIP = "ruian_obec.xml.zip";
        private const string FILENAME_OBEC_XML = "ruian_obec.xml";
        /// <summary>
        /// Download address of the exchange files. The environment variable RUIAN_URL points it at
        /// another server (e.g. one on this machine); otherwise the registry's own address is used.
        /// </summary>
        private static string URL
        {
            get { return Environment.GetEnvironmentVariable("RUIAN_URL") ?? "http://vdp.cuzk.cz/vymenny_format/soucasna/"; }
        }
        /// <summary>
        /// File name of the run log, placed in configuration.LogFolder by WriteConfiguration2Log.
        /// </summary>
        public const string LOG_NAME = "ruian.log";
        /// <summary>
        /// Municipality code to name; the program fills it from the municipality list. In this
        /// class it only labels progress text.
        /// </summary>
        public static Dictionary<int, string> OBCE = new Dictionary<int, string>();
        /// <summary>
        /// A single log shared by all instances and by every worker. Operations write to it and
        /// flush it without opening it first, so WriteConfiguration2Log with bStart is expected to
        /// have created it.
        /// </summary>
        static Log _log = new Log();

        public static Log log
        {
            get { return _log; }
        }

        /// <summary>
        /// Shared parser state. The read workers fill it from an XML file, and ImportDat calls
        /// ClearAll on it after each municipality so that one municipality's data is not carried
        /// into the next.
        /// </summary>
        static RuianXML _ruianXML = new RuianXML();

        public static RuianXML ruianXML
        {
            get { return _ruianXML; }
        }

        /// <summary>
        /// Result of schema creation and post-script runs. SUCCESS is 1 and plain ERROR is 0, while
        /// the negative values name a specific failure that ProcessReturnCode turns into a message.
        /// </summary>
        public enum RETURN_CODE
        {
            ERROR = 0,
            SUCCESS = 1,
            ERROR_TOPOBASE_SCHEMA_EXISTS = -1,
            ERROR_DATABASE = -2,
            ERROR_SCRIPT = -3
        }

        /// <summary>
        /// Argument bag for the workers that take no RuianConfiguration. It is a class, so a
        /// ResultCode written by the worker is still visible to the caller after the dialog closes,
        /// and CreateSchema and RunPostScript read it there. Data holds the post-script file path.
        /// </summary>
        public class DOWORK_DATA
        {
            public RuianConfiguration.DATABASE database;
            public string strConnectionString;
            public RETURN_CODE ResultCode;
            public string Data;
        }

        /// <summary>
        /// Returns the configured date string unchanged, unless it matches the resource keyword
        /// when upper-cased. In that case it returns Utils.LastDayOfPreviousMonth2. The comparison
        /// upper-cases only the configured value, so the resource text must itself be upper case to
        /// match.
        /// </summary>
        string getDate(ref RuianConfiguration configuration)
        {
            string strDate = configuration.RUIAN_Date;
            if (configuration.RUIAN_Date.ToUpper() == Properties.Resources.STR_ACTUALDATE)
                strDate = Utils.LastDayOfPreviousMonth2;
            return strDate;
        }

        public string GetFileNameStatAzZSJ_WithoutGeometry(ref RuianConfiguration configuration)
        {
            // Archive name of the state-level file without geometry. ImportDat does not call it;
            // ImportDat uses the variant with geometry below.
            return getDate(ref configuration) + "_ST_UZSZ.xml.zip";
        }

        public string GetFileNameStatAzZSJ_WithGeometry(ref RuianConfiguration configuration)
        {
            // Archive name of the state-level file with geometry, appended by ImportDat to URL.
            // For a date string D the result is D_ST_UKSG.xml.zip.
            return getDate(ref configuration) + "_ST_UKSG.xml.zip";
        }

        public string GetFileNameForObec(int iKodObce, ref RuianConfiguration configuration)
        {
            // For date string D and code 500011 the name is D_OB_500011_UKSH.xml.zip. The code is
            // written with the current culture's ToString, which for an int gives plain digits.
            return getDate(ref configuration) + "_OB_" + iKodObce.ToString() + "_UKSH.xml.zip";
        }

        /// <summary>
        /// Replaces the values of the Password and Pwd keys with asterisks so the connection string
        /// can be written to the log. DbConnectionStringBuilder matches keys without regard to case
        /// and rebuilds the string in its own format. Null or empty input is returned as given.
        /// </summary>
        static string MaskPassword(string strConnectionString)
        {
            if (string.IsNullOrEmpty(strConnectionString))
                return strConnectionString;
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = strConnectionString;
                foreach (string strKey in new string[] { "Password", "Pwd" })
                {
                    if (builder.ContainsKey(strKey))
                        builder[strKey] = "*****";
                }
                return builder.ConnectionString;
            }
            catch
            {
                // A string the builder cannot parse is logged as empty rather than as given, so
                // its password is not written either.
                return string.Empty;
            }
        }

        /// <summary>
        /// Opens or closes the shared log and writes one line with the masked connection string and
        /// the chosen settings. bEnd takes precedence: when both flags are set, the log is created
        /// with false, the end message is written and the log is closed. With neither flag, only
        /// the configuration line goes to the current log. Any exception is shown in a message box
        /// instead of being thrown.
        /// </summary>
        public void WriteConfiguration2Log(bool bStart, bool bEnd, ref RuianConfiguration configuration)
        {
            try
            {
                if (bEnd)
                {
                    log.Create(Path.Combine(configuration.LogFolder, LOG_NAME), false);
                    log.WriteToLog(Properties.Resources.STR_END, Log.LOG_TYPE.INFO);
                    log.CloseLog();
                }
                else if (bStart)
                {
                    log.Create(Path.Combine(configuration.LogFolder, LOG_NAME), true);
                    log.WriteToLog(Properties.Resources.STR_START, Log.LOG_TYPE.INFO);
                }
                // Settings are joined with commas in a fixed order, for example
                // ORACLE,5514,Categories:...,RUIAN_Date:.... Any new setting should be appended in
                // the same way to keep the line easy to compare between runs.
                StringBuilder sbConfig = new StringBuilder();
				sbConfig.Append(configuration.Database.ToString());
				sbConfig.Append(",");
				sbConfig.Append(configuration.SDO_SRID.ToString());
				sbConfig.Append(",");
				sbConfig.Append("Categories:" + configuration.Categories.ToString());
				sbConfig.Append(",");
				sbConfig.Append("RUIAN_Date:" + configuration.RUIAN_Date);
				sbConfig.Append(",");
				sbConfig.Append("DownloadAndImport:" + configuration.DownloadAndImport.ToString());
				sbConfig.Append(",");
				sbConfig.Append("TryToReadDataFromDiskAtFirst:" + configuration.TryToReadDataFromDiskAtFirst.ToString());
                sbConfig.Append(",");
				sbConfig.Append("DeleteAll:" + configuration.DeleteAll.ToString());
				sbConfig.Append(",");
				sbConfig.Append("RectifyGeom:" + configuration.RectifyGeom.ToString());
				sbConfig.Append(",");
				sbConfig.Append("RemoveDuplicity:" + configuration.RemoveDuplicity.ToString());
				sbConfig.Append(",");
				sbConfig.Append("RunPostScript:" + configuration.RunPostScript.ToString());
				sbConfig.Append(",");
				sbConfig.Append("RemoveFileAfterImport:" + configuration.RemoveFileAfterImport.ToString());
				sbConfig.Append(",");
				sbConfig.Append("PostScriptFilePath:" + configuration.PostScriptFilePath);
				log.WriteToLog(Properties.Resources.STR_CONFIG_INFO, MaskPassword(configuration.ConnectionString), sbConfig.ToString(), Log.LOG_TYPE.INFO);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows one message box per failure code. SUCCESS has no case and shows nothing, and an
        /// existing schema is reported with the information icon rather than as an error.
        /// </summary>
        void ProcessReturnCode(RETURN_CODE code)
        {
            switch (code)
            {
                case RETURN_CODE.ERROR:
                    MessageBox.Show(Properties.Resources.STR_ERR_WRITE2DB, Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case RETURN_CODE.ERROR_DATABASE:
                    MessageBox.Show(Properties.Resources.STR_DATABASE_ERROR, Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case RETURN_CODE.ERROR_TOPOBASE_SCHEMA_EXISTS:
                    MessageBox.Show(Properties.Resources.STR_TOPOBASESCHEMA, Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case RETURN_CODE.ERROR_SCRIPT:
                    MessageBox.Show(Properties.Resources.STR_ERR_SCRIPT, Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Loads the municipality list from the module folder into ruianXML. NactiObce_DoWork
        /// swallows its own errors and never sets Cancel. So the silent path returns true whenever
        /// the call returns, and the shown path fails only when the progress dialog ends with
        /// something other than OK.
        /// </summary>
        public bool NactiStatAzObec(ref RuianConfiguration configuration, bool bSilent)
        {
            try
            {
                string strLocalData = Path.Combine(Utils.getModulePath(), FILENAME_OBCE_XML);
                if (bSilent)
                {
                    // The worker is called with a null sender, so its BackgroundWorker cast yields
                    // null. The worker does not use that variable.
                    NactiObce_DoWork(null, new DoWorkEventArgs(configuration));
                }
                else
                {
                    using (ProgressInfoForm frmProgressNacteni = new ProgressInfoForm())
                    {
                        frmProgressNacteni.Init(Properties.Resources.STR_READINGDATA, ProgressBarStyle.Marquee, true, bSilent);
                        frmProgressNacteni.SET_WORKER_METHOD = new DoWorkEventHandler(NactiObce_DoWork);
                        frmProgressNacteni.StartProgress(configuration);
                        DialogResult r = frmProgressNacteni.ShowDialog();
                        if (r != DialogResult.OK)
                            throw new Exception();
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads and parses a single municipality without importing it. The code is stored in
        /// configuration.KodObce first, because NactiObec_DoWork builds its file path from that
        /// field rather than from a parameter.
        /// </summary>
        public bool NactiObec(ref RuianConfiguration configuration, int iKodObce, bool bSilent)
        {
            try
            {
                configuration.KodObce = iKodObce;
                string strUrl = URL + GetFileNameForObec(iKodObce, ref configuration);
                string strObceGzip = Path.Combine(configuration.TmpFolder, FILENAME_OBEC_GZIP);
                string strObceXml = Path.Combine(configuration.TmpFolder, iKodObce.ToString() + "_" + FILENAME_OBEC_XML);
                log.WriteToLog(Properties.Resources.STR_DOWNLOADING, strUrl, Log.LOG_TYPE.INFO);

                DialogResult r = DialogResult.OK;

                // Up to three attempts, with a five-second pause after the first and second
                // failures only. In dialog mode a failed dialog is shown once more with a rebuilt
                // URL inside the same attempt, so a user can see up to six download dialogs.
                for (int iCounter = 0; iCounter < 3; iCounter++)
                {
                    try
                    {
                        using DownloadInfoForm frmDownload = new DownloadInfoForm(strObceGzip, FILENAME_OBEC_GZIP, strUrl, strObceXml, bSilent);
                        if (bSilent)
                        {
                            frmDownload.DownloadAndUnpack();
                        }
                        else
                        {
                            r = frmDownload.ShowDialog();
                            if (r != DialogResult.OK)
                            {
                                strUrl = URL + GetFileNameForObec(iKodObce, ref configuration);
                                log.WriteToLog(Properties.Resources.STR_DOWNLOADING, strUrl, Log.LOG_TYPE.INFO);
                                frmDownload.URL = strUrl;
                                r = frmDownload.ShowDialog();
                            }
                        }
                        // Leaves the retry loop as soon as an attempt ends with OK. A caught
                        // exception sets r to Abort, so that attempt counts as failed.
                        if (r == DialogResult.OK)
                            break;
                    }
                    catch (Exception)
                    {
                        r = DialogResult.Abort;
                    }
                    if (iCounter != 2)
                    {
                        if (!bSilent)
                            Cursor.Current = Cursors.WaitCursor;
                        log.WriteToLog("Stáhnutí dat se nepovedlo. Po 5s to znovu zkusím.", Log.LOG_TYPE.INFO);
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                if (r == DialogResult.OK)
                {
                    log.WriteToLog(Properties.Resources.STR_READINGDATA, strObceXml, Log.LOG_TYPE.INFO);
                    // Progress caption, for code 500011 something like "<code label>: 500011,
                    // <name label>: <name>". The name part appears only when OBCE holds the code,
                    // so an empty OBCE leaves just the code.
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Properties.Resources.STR_KODOBCE);
                    sb.Append(": ");
                    sb.Append(iKodObce.ToString());
                    string strNazevObce;
                    if (OBCE.TryGetValue(iKodObce, out strNazevObce))
                    {
                        sb.Append(", ");
                        sb.Append(Properties.Resources.STR_NAZEVOBCE);
                        sb.Append(": ");
                        sb.Append(strNazevObce);
                    }
                    if (bSilent)
                    {
                        RunSilent(NactiObec_DoWork, configuration);
                    }
                    else
                    {
                        using (ProgressInfoForm frmProgressNacteni = new ProgressInfoForm())
                        {
                            frmProgressNacteni.Init(Properties.Resources.STR_READINGDATA, sb.ToString(), ProgressBarStyle.Marquee, true, bSilent);
                            frmProgressNacteni.SET_WORKER_METHOD = new DoWorkEventHandler(NactiObec_DoWork);
                            frmProgressNacteni.StartProgress(configuration);
                            r = frmProgressNacteni.ShowDialog();
                            if (r != DialogResult.OK)
                                throw new Exception();
                        }
                    }
                    // Flushes the parse messages to the log before the method returns, so they are
                    // on disk even if a later step fails.
                    log.FlushLog();
                }
                else
                {
                    log.WriteToLog(Properties.Resources.ERR_DOWNLOADING, Log.LOG_TYPE.INFO);
                    // A failed download becomes an exception so that the single catch below logs
                    // the failure and returns false.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                log.WriteToLog(Properties.Resources.STR_IMPORTKO, Log.LOG_TYPE.ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the whole import for the categories selected in the bit field: first the
        /// state-level file, then each municipality in KodyObci. For each file it downloads unless
        /// a local copy may be reused, then, when DownloadAndImport is set, parses the file into
        /// ruianXML and calls the database import. The finally block flushes the log and runs
        /// Utils.GarbageCollector on every exit, including the early return false inside the loop.
        /// </summary>
        public bool ImportDat(ref RuianConfiguration configuration, bool bSilent)
        {
            try
            {
                // Tests the flag by masking, so the state file and the municipalities can be
                // selected together or alone. Categories with neither bit set do nothing and still
                // log success.
                if ((configuration.Categories & RuianConfiguration.CategoriesBitField.StatAzZSJ) == RuianConfiguration.CategoriesBitField.StatAzZSJ)
                {
                    string strUrl = URL + GetFileNameStatAzZSJ_WithGeometry(ref configuration);
                    string strStatGzip = Path.Combine(configuration.TmpFolder, FILENAME_STAT_GZIP);
                    string strStatXml = Path.Combine(configuration.TmpFolder, FILENAME_STAT_XML);
                    DialogResult r = DialogResult.OK;
                    // When reusing local files is allowed and the state XML already exists, the
                    // download is skipped and r stays OK. Any other case starts from None, so a
                    // loop that never reaches OK fails below.
                    if (!configuration.TryToReadDataFromDiskAtFirst || !File.Exists(strStatXml))
                    {
                        log.WriteToLog(Properties.Resources.STR_DOWNLOADING, strUrl, Log.LOG_TYPE.INFO);
                        r = DialogResult.None;
                        for (int iCounter = 0; iCounter < 3; iCounter++)
                        {
                            try
                            {
                                using DownloadInfoForm frmDownload = new DownloadInfoForm(strStatGzip, FILENAME_OBCE_GZIP, strUrl, strStatXml, bSilent);
                                if (bSilent)
                                {
                                    // In silent mode a call that returns without throwing counts
                                    // as success and ends the loop at once. A throw goes to the
                                    // catch, which logs it and lets the next attempt run.
                                    frmDownload.DownloadAndUnpack();
                                    r = DialogResult.OK;
                                    break;
                                }
                                else
                                {
                                    r = frmDownload.ShowDialog();
                                    if (r != DialogResult.OK)
                                    {
                                        strUrl = URL + GetFileNameStatAzZSJ_WithGeometry(ref configuration);
                                        log.WriteToLog(Properties.Resources.STR_DOWNLOADING, strUrl, Log.LOG_TYPE.INFO);
                                        frmDownload.URL = strUrl;
                                        r = frmDownload.ShowDialog();
                                    }
                                }
                                if (r == DialogResult.OK)
                                    break;
                            }
                            catch (Exception)
                            {
                                log.WriteToLog(Properties.Resources.ERR_DOWNLOADING, "Stát, URL: " + strUrl, Log.LOG_TYPE.ERROR);
                            }
                            if (iCounter != 2)
                            {
                                if (!bSilent)
                                    Cursor.Current = Cursors.WaitCursor;
                                log.WriteToLog("Stáhnutí dat se nepovedlo. Po 5s to znovu zkusím.", Log.LOG_TYPE.INFO);
                                System.Threading.Thread.Sleep(5000);
                            }
                        }
                    }
                    if (r == DialogResult.OK)
                    {
                        // With DownloadAndImport off, the file is only downloaded and kept.
                        // Parsing, import and file removal are all skipped.
                        if (configuration.DownloadAndImport)
                        {
                            log.WriteToLog(Properties.Resources.STR_READINGDATA, strStatXml, Log.LOG_TYPE.INFO);
                            if (bSilent)
                            {
                                RunSilent(NactiStat_DoWork, configuration);
                            }
                            else
                            {
                                using (ProgressInfoForm frmProgressNacteni = new ProgressInfoForm())
                                {
                                    frmProgressNacteni.Init(Properties.Resources.STR_READINGDATA, Properties.Resources.STR_DATASTATAZOBCE, ProgressBarStyle.Marquee, true, bSilent);
                                    frmProgressNacteni.SET_WORKER_METHOD = new DoWorkEventHandler(NactiStat_DoWork);
                                    frmProgressNacteni.StartProgress(configuration);
                                    r = frmProgressNacteni.ShowDialog();
                                    if (r != DialogResult.OK)
                                        throw new Exception();
                                }
                            }
                            // Parsing must finish before ImportStat_DoWork runs, because both
                            // steps use the shared ruianXML.
                            log.FlushLog();
                            if (bSilent)
                            {
                                RunSilent(ImportStat_DoWork, configuration);
                            }
                            else
                            {
                                using (ProgressInfoForm frmProgressImport = new ProgressInfoForm())
                                {
                                    frmProgressImport.Init(Properties.Resources.STR_STORING2DB, Properties.Resources.STR_DATASTATAZOBCE, ProgressBarStyle.Marquee, true, bSilent);
                                    frmProgressImport.SET_WORKER_METHOD = new DoWorkEventHandler(ImportStat_DoWork);
                                    frmProgressImport.StartProgress(configuration);
                                    r = frmProgressImport.ShowDialog();
                                    if (r != DialogResult.OK)
                                        throw new Exception();
                                }
                            }
                            // The files are deleted only after a successful import. A failed step
                            // throws before this point and leaves the files for the next run to
                            // reuse.
                            if (configuration.RemoveFileAfterImport)
                            {
                                File.Delete(strStatGzip);
                                File.Delete(strStatXml);
                            }
                        }
                    }
                    else
                    {
                        log.WriteToLog(Properties.Resources.ERR_DOWNLOADING, Log.LOG_TYPE.INFO);
                        throw new Exception();
                    }
                }

                if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Obce) == RuianConfiguration.CategoriesBitField.Obce)
                {
                    // iIndexObce is the 1-based position shown in the progress text. iOKObci
                    // counts the municipalities that got past the download step.
                    int iIndexObce = 0;
                    int iOKObci = 0;
                    foreach (int iKodObce in configuration.KodyObci)
                    {
                        iIndexObce++;
                        // NactiObec_DoWork and ImportObec_DoWork both read the current code from
                        // configuration.KodObce, so it must be set before either worker runs.
                        configuration.KodObce = iKodObce;
                        string strUrl = URL + GetFileNameForObec(iKodObce, ref configuration);
                        string strObceGzip = Path.Combine(configuration.TmpFolder, FILENAME_OBEC_GZIP);
                        string strObceXml = Path.Combine(configuration.TmpFolder, iKodObce.ToString() + "_" + FILENAME_OBEC_XML);
                        DialogResult r = DialogResult.OK;
                        // Same reuse rule as the state file, checked per municipality against its
                        // code-prefixed XML. Because the archive name is shared, only the XML can
                        // show whether a local copy exists.
                        if (!configuration.TryToReadDataFromDiskAtFirst || !File.Exists(strObceXml))
                        {
                            log.WriteToLog(Properties.Resources.STR_DOWNLOADING, strUrl, Log.LOG_TYPE.INFO);
                            r = DialogResult.None;
                            for (int iCounter = 0; iCounter < 3; iCounter++)
                            {
                                try
                                {
                                    using DownloadInfoForm frmDownload = new DownloadInfoForm(strObceGzip, FILENAME_OBEC_GZIP, strUrl, strObceXml, bSilent);
                                    if (bSilent)
                                    {
                                        frmDownload.DownloadAndUnpack();
                                        r = DialogResult.OK;
                                        break;
                                    }
                                    else
                                    {
                                        r = frmDownload.ShowDialog();
                                        if (r != DialogResult.OK)
                                        {
                                            strUrl = URL + GetFileNameForObec(iKodObce, ref configuration);
                                            log.WriteToLog(Properties.Resources.STR_DOWNLOADING, strUrl, Log.LOG_TYPE.INFO);
                                            frmDownload.URL = strUrl;
                                            r = frmDownload.ShowDialog();
                                            // After the second dialog of an attempt, only an Abort
                                            // result is logged as a download error. Other results
                                            // fall through to the retry pause.
                                            if (r == DialogResult.Abort)
                                            {
                                                log.WriteToLog(Properties.Resources.ERR_DOWNLOADING, "Kód obce:" + iKodObce.ToString() + ", URL: " + strUrl, Log.LOG_TYPE.ERROR);
                                            }
                                        }
                                    }
                                    if (r == DialogResult.OK)
                                        break;
                                }
                                catch
                                {
                                    log.WriteToLog(Properties.Resources.ERR_DOWNLOADING, "Kód obce:" + iKodObce.ToString() + ", URL: " + strUrl, Log.LOG_TYPE.ERROR);
                                }
                                if (iCounter != 2)
                                {
                                    if (!bSilent)
                                        Cursor.Current = Cursors.WaitCursor;
                                    log.WriteToLog("Stáhnutí dat se nepovedlo. Po 5s to znovu zkusím.", Log.LOG_TYPE.INFO);
                                    System.Threading.Thread.Sleep(5000);
                                }
                            }
                        }
                        if (r == DialogResult.OK)
                        {
                            if (configuration.DownloadAndImport)
                            {
                                log.WriteToLog(Properties.Resources.STR_READINGDATA, strObceXml, Log.LOG_TYPE.INFO);
                                // Caption with position and total, for the third of twelve codes
                                // "3\12, <code label>: 500011". The escaped "\\" writes a single
                                // backslash.
                                StringBuilder sb = new StringBuilder();
                                sb.Append(iIndexObce.ToString());
                                sb.Append("\\");
                                sb.Append(configuration.KodyObci.Count);
                                sb.Append(", ");
                                sb.Append(Properties.Resources.STR_KODOBCE);
                                sb.Append(": ");
                                sb.Append(iKodObce.ToString());
                                string strNazevObce;
                                if (OBCE.TryGetValue(iKodObce, out strNazevObce))
                                {
                                    sb.Append(", ");
                                    sb.Append(Properties.Resources.STR_NAZEVOBCE);
                                    sb.Append(": ");
                                    sb.Append(strNazevObce);
                                }
                                if (bSilent)
                                {
                                    RunSilent(NactiObec_DoWork, configuration);
                                }
                                else
                                {
                                    using (ProgressInfoForm frmProgressNacteni = new ProgressInfoForm())
                                    {
                                        frmProgressNacteni.Init(Properties.Resources.STR_READINGDATA, sb.ToString(), ProgressBarStyle.Marquee, true, bSilent);
                                        frmProgressNacteni.SET_WORKER_METHOD = new DoWorkEventHandler(NactiObec_DoWork);
                                        frmProgressNacteni.StartProgress(configuration);
                                        r = frmProgressNacteni.ShowDialog();
                                        if (r != DialogResult.OK)
                                            throw new Exception("operace byla ukončena uživatelem nebo jinou událostí");
                                    }
                                }
                                log.FlushLog();
                                if (bSilent)
                                {
                                    RunSilent(ImportObec_DoWork, configuration);
                                }
                                else
                                {
                                    using (ProgressInfoForm frmProgressImport = new ProgressInfoForm())
                                    {
                                        frmProgressImport.Init(Properties.Resources.STR_STORING2DB, sb.ToString(), ProgressBarStyle.Marquee, true, bSilent);
                                        frmProgressImport.SET_WORKER_METHOD = new DoWorkEventHandler(ImportObec_DoWork);
                                        frmProgressImport.StartProgress(configuration);
                                        r = frmProgressImport.ShowDialog();
                                        if (r != DialogResult.OK)
                                            throw new Exception("operace byla ukončena uživatelem nebo jinou událostí");
                                    }
                                }
                                // Empties the parsed data of this municipality before the next one
                                // is read into the same shared ruianXML.
                                ruianXML.ClearAll();
                                if (configuration.RemoveFileAfterImport)
                                {
                                    File.Delete(strObceGzip);
                                    File.Delete(strObceXml);
                                }
                            }
                            iOKObci++;
                        }
                        else
                        {
                            log.WriteToLog(Properties.Resources.ERR_DOWNLOADING, Log.LOG_TYPE.INFO);
                            // One failed download ends the whole run: the remaining municipalities
                            // are skipped and the finally block still flushes the log.
                            return false;
                        }
                    }
					// The import counts as failed unless every listed code was counted in iOKObci.
					if (iOKObci != configuration.KodyObci.Count)
					{
						log.WriteToLog(Properties.Resources.STR_IMPORTKO, Log.LOG_TYPE.ERROR);
						return false;
					}
                }
                log.WriteToLog(Properties.Resources.STR_IMPORTOK, Log.LOG_TYPE.INFO);
            }
            catch (Exception ex)
            {
                // The exception message is logged with the failure text. For the plain exceptions
                // thrown above this is only the default message, so the preceding log lines hold
                // the detail.
                log.WriteToLog(Properties.Resources.STR_IMPORTKO, ex.Message, Log.LOG_TYPE.ERROR);
                return false;
            }
            finally
            {
                log.FlushLog();
                Utils.GarbageCollector();
            }
            return true;
        }

        /// <summary>
        /// Deletes the imported data from the configured database. ClearDB_DoWork rethrows after
        /// setting Cancel, so in silent mode its exception reaches the catch here directly, before
        /// RunSilent checks Cancel.
        /// </summary>
        public bool ClearDatabase(ref RuianConfiguration configuration, bool bSilent)
        {
            try
            {
                log.WriteToLog(Properties.Resources.STR_ERASINGDB, "", Log.LOG_TYPE.INFO);
                if (bSilent)
                {
                    RunSilent(ClearDB_DoWork, configuration);
                }
                else
                {
                    using (ProgressInfoForm frmProgressClear = new ProgressInfoForm())
                    {
                        frmProgressClear.Init(Properties.Resources.STR_ERASINGDB, ProgressBarStyle.Marquee, true, bSilent);
                        frmProgressClear.SET_WORKER_METHOD = new DoWorkEventHandler(ClearDB_DoWork);
                        frmProgressClear.StartProgress(configuration);
                        DialogResult r = frmProgressClear.ShowDialog();
                        if (r != DialogResult.OK)
                            throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                log.WriteToLog(Properties.Resources.STR_IMPORTKO, Log.LOG_TYPE.ERROR);
                return false;
            }
            finally
            {
                log.FlushLog();
            }
            return true;
        }

        /// <summary>
        /// Runs the backend's geometry correction. A worker failure only sets Cancel, which becomes
        /// false here through RunSilent or through the dialog result.
        /// </summary>
        public bool RectifyGeometry(ref RuianConfiguration configuration, bool bSilent)
        {
            try
            {
                log.WriteToLog(Properties.Resources.STR_RECTIFYGEOM, "", Log.LOG_TYPE.INFO);
                if (bSilent)
                {
                    RunSilent(RectifyGeometry_DoWork, configuration);
                }
                else
                {
                    using (ProgressInfoForm frmProgressRectify = new ProgressInfoForm())
                    {
                        frmProgressRectify.Init(Properties.Resources.STR_RECTIFYGEOM, ProgressBarStyle.Marquee, true, bSilent);
                        frmProgressRectify.SET_WORKER_METHOD = new DoWorkEventHandler(RectifyGeometry_DoWork);
                        frmProgressRectify.StartProgress(configuration);
                        DialogResult r = frmProgressRectify.ShowDialog();
                        if (r != DialogResult.OK)
                            throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                log.WriteToLog(Properties.Resources.STR_IMPORTKO, Log.LOG_TYPE.ERROR);
                return false;
            }
            finally
            {
                log.FlushLog();
            }
            return true;
        }

        /// <summary>
        /// Runs the backend's duplicate removal and logs the success text only when the worker
        /// completes without cancelling.
        /// </summary>
        public bool RemoveDuplicity(ref RuianConfiguration configuration, bool bSilent)
        {
            try
            {
                log.WriteToLog(Properties.Resources.STR_REMOVEDUPLICITY, "", Log.LOG_TYPE.INFO);
                if (bSilent)
                {
					RunSilent(RemoveDuplicity_DoWork, configuration);
                }
                else
                {
					using (ProgressInfoForm frmProgressRemoveDuplicity = new ProgressInfoForm())
					{
						frmProgressRemoveDuplicity.Init(Properties.Resources.STR_REMOVEDUPLICITY, ProgressBarStyle.Marquee, true, bSilent);
						frmProgressRemoveDuplicity.SET_WORKER_METHOD = new DoWorkEventHandler(RemoveDuplicity_DoWork);
						frmProgressRemoveDuplicity.StartProgress(configuration);
						DialogResult r = frmProgressRemoveDuplicity.ShowDialog();
						if (r != DialogResult.OK)
							throw new Exception();
					}
                }
                log.WriteToLog(Properties.Resources.STR_REMOVEDUPLICITY_OK, Log.LOG_TYPE.INFO);
            }
            catch (Exception)
            {
                log.WriteToLog(Properties.Resources.STR_IMPORTKO, Log.LOG_TYPE.ERROR);
                return false;
            }
            finally
            {
                log.FlushLog();
            }
            return true;
        }

        /// <summary>
        /// Checks that the backend accepts the connection string, with no RuianConfiguration
        /// involved, so a DOWORK_DATA carries the type and the string. For SQLite the worker checks
        /// nothing, so the result is true whenever the call completes.
        /// </summary>
        public bool CheckConnectionString(RuianConfiguration.DATABASE database, string strConnectionString, bool bSilent = false)
		{
            try
            {
				DOWORK_DATA data = new DOWORK_DATA();
				data.database = database;
                data.strConnectionString = strConnectionString;
				data.ResultCode = RETURN_CODE.SUCCESS;
				if (bSilent)
                {
					RunSilent(CheckConnectionString_DoWork, data);
                }
                else
                {
					using (ProgressInfoForm frmProgress = new ProgressInfoForm())
					{
                        // The last argument is false rather than bSilent because this branch is
                        // reached only when bSilent is false.
                        frmProgress.Init(Properties.Resources.STR_CHECKINGCONNSTR, ProgressBarStyle.Marquee, true, false);
						frmProgress.SET_WORKER_METHOD = new DoWorkEventHandler(CheckConnectionString_DoWork);
						frmProgress.StartProgress(data);
						DialogResult r = frmProgress.ShowDialog();
						if (r != DialogResult.OK)
							throw new Exception();
					}
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates the database schema, always through a dialog. On failure the code the worker
        /// stored in data.ResultCode selects the message. If the worker failed before storing a
        /// code, ResultCode keeps its initial SUCCESS and no message is shown.
        /// </summary>
        public bool CreateSchema(RuianConfiguration.DATABASE database, string strConnectionString)
        {
            try
            {
                using (ProgressInfoForm frmProgress = new ProgressInfoForm())
                {
					DOWORK_DATA data = new DOWORK_DATA();
					data.database = database;
					data.strConnectionString = strConnectionString;
					data.ResultCode = RETURN_CODE.SUCCESS;
					frmProgress.Init(Properties.Resources.STR_CREATESCHEMA, ProgressBarStyle.Marquee, true, false);
					frmProgress.SET_WORKER_METHOD = new DoWorkEventHandler(CreateSchema_DoWork);
                    frmProgress.StartProgress(data);
                    DialogResult r = frmProgress.ShowDialog();
                    if (r == DialogResult.OK)
                    {
                        MessageBox.Show(Properties.Resources.STR_SCHEMA_CREATED_OK, Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ProcessReturnCode(data.ResultCode);
                        throw new Exception();
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the SQL script at strPostScriptFilePath against the database. The path travels to
        /// the worker in data.Data, and on failure in dialog mode the worker's result code picks
        /// the message. A silent failure only returns false.
        /// </summary>
        public bool RunPostScript(RuianConfiguration.DATABASE database, string strConnectionString, bool bSilent, string strPostScriptFilePath)
        {
            log.WriteToLog("Pouštím post-skript: " + strPostScriptFilePath, Log.LOG_TYPE.INFO);
            try
            {
				DOWORK_DATA data = new DOWORK_DATA();
				data.database = database;
				data.strConnectionString = strConnectionString;
				data.ResultCode = RETURN_CODE.SUCCESS;
				data.Data = strPostScriptFilePath;
				if (bSilent)
                {
					RunSilent(RunPostScript_DoWork, data);
                }
                else
                {
					using (ProgressInfoForm frmProgress = new ProgressInfoForm())
					{
						frmProgress.Init(Properties.Resources.STR_RUNSCRIPT, ProgressBarStyle.Marquee, true, bSilent);
						frmProgress.SET_WORKER_METHOD = new DoWorkEventHandler(RunPostScript_DoWork);
						frmProgress.StartProgress(data);
						DialogResult r = frmProgress.ShowDialog();
						if (r != DialogResult.OK)
						{
							if (!bSilent)
                                ProcessReturnCode(data.ResultCode);
							throw new Exception();
						}
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs a worker directly, as the silent mode does, and turns its e.Cancel into an
        /// exception for the caller's catch.
        /// </summary>
        static void RunSilent(DoWorkEventHandler worker, object argument)
        {
            // The worker runs on the calling thread with a null sender. A worker that sets Cancel
            // becomes an exception here, while a worker that rethrows skips this check and
            // propagates its own exception.
            DoWorkEventArgs e = new DoWorkEventArgs(argument);
            worker(null, e);
            if (e.Cancel)
                throw new Exception();
        }

        void NactiStat_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // The argument must be a RuianConfiguration. With any other object the as-cast yields
            // null, and the access in the try block throws, so the worker cancels.
            RuianConfiguration configuration = e.Argument as RuianConfiguration;
            try
            {
                string path = Path.Combine(configuration.TmpFolder, FILENAME_STAT_XML);
                // The second argument is true here and false in NactiObce_DoWork. It only switches
                // ReadStat's progress log lines on; both files are parsed the same way.
                if (!ruianXML.ReadStat(path, true))
                    throw new Exception();
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        void NactiObec_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            RuianConfiguration configuration = e.Argument as RuianConfiguration;
            try
            {
                // Must produce the same path that NactiObec and ImportDat download to: TmpFolder
                // plus the code, an underscore and the XML name, such as 500011_ruian_obec.xml.
                string path = Path.Combine(configuration.TmpFolder, configuration.KodObce.ToString() + "_" + FILENAME_OBEC_XML);
                if (!ruianXML.ReadObec(path))
                    throw new Exception();
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the municipality list from the module folder through ReadStat with progress
        /// logging off. Its result is ignored and every exception is swallowed, so this worker
        /// never cancels.
        /// </summary>
        void NactiObce_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            RuianConfiguration configuration = e.Argument as RuianConfiguration;
            try
            {
                string filePath = Path.Combine(Utils.getModulePath(), FILENAME_OBCE_XML);
                ruianXML.ReadStat(filePath, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Imports the parsed state data into the configured backend, disposing the backend object
        /// afterwards. A false result becomes an exception, which sets Cancel and is rethrown to
        /// the caller.
        /// </summary>
        void ImportStat_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            RuianConfiguration configuration = e.Argument as RuianConfiguration;
            try
            {
                switch (configuration.Database)
                {
                    case RuianConfiguration.DATABASE.ORACLE:
                        using (RuianOracle ruian = new RuianOracle())
                        {
                            if (!ruian.ImportStat(ref configuration))
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.MSSQL:
                        using (RuianMsSQL ruian = new RuianMsSQL())
                        {
                            if (!ruian.ImportStat(ref configuration))
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.SQLLITE:
                        break;
                }
            }
            catch
            {
                e.Cancel = true;
                throw;
            }
        }

        /// <summary>
        /// Imports the municipality named by configuration.KodObce. A failure only sets Cancel,
        /// which the caller checks through RunSilent or the dialog result.
        /// </summary>
        void ImportObec_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            RuianConfiguration configuration = e.Argument as RuianConfiguration;
            try
            {
                switch (configuration.Database)
                {
                    case RuianConfiguration.DATABASE.ORACLE:
                        using (RuianOracle ruian = new RuianOracle())
                        {
                            if (!ruian.ImportObec(ref configuration, configuration.KodObce))
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.MSSQL:
                        using (RuianMsSQL ruian = new RuianMsSQL())
                        {
                            if (!ruian.ImportObec(ref configuration, configuration.KodObce))
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.SQLLITE:
                        break;
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Empties the configured database. For SQLite a RuianSqLite object is created and disposed
        /// with no call made, so that case always succeeds. Failures set Cancel and are rethrown,
        /// as in ImportStat_DoWork.
        /// </summary>
        void ClearDB_DoWork(object sender, DoWorkEventArgs e)
        {
			BackgroundWorker worker = (BackgroundWorker)sender;
			RuianConfiguration configuration = e.Argument as RuianConfiguration;
			try
            {
                switch (configuration.Database)
                {
                    case RuianConfiguration.DATABASE.ORACLE:
                        using (RuianOracle ruian = new RuianOracle())
                        {
                            if (!ruian.ClearDB(ref configuration))
                                throw new Exception();
                        }
                        break;
					case RuianConfiguration.DATABASE.MSSQL:
						using (RuianMsSQL ruian = new RuianMsSQL())
						{
							if (!ruian.ClearDB(ref configuration))
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.SQLLITE:
						using (RuianSqLite ruian = new RuianSqLite())
						{
						}
						break;
				}
            }
            catch
            {
                e.Cancel = true;
                throw;
            }
        }

        /// <summary>
        /// Same dispatch pattern as ImportObec_DoWork, calling RectifyGeometry on the backend.
        /// </summary>
        void RectifyGeometry_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            RuianConfiguration configuration = e.Argument as RuianConfiguration;
            try
            {
                switch (configuration.Database)
                {
                    case RuianConfiguration.DATABASE.ORACLE:
                        using (RuianOracle ruian = new RuianOracle())
                        {
                            if (!ruian.RectifyGeometry(ref configuration))
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.MSSQL:
                        using (RuianMsSQL ruian = new RuianMsSQL())
                        {
                            if (!ruian.RectifyGeometry(ref configuration))
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.SQLLITE:
                        break;
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

		/// <summary>
		/// Same dispatch pattern, calling RemoveDuplicity on the backend. A false result or an
		/// exception cancels the work.
		/// </summary>
		void RemoveDuplicity_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			RuianConfiguration configuration = e.Argument as RuianConfiguration;
			try
			{
				switch (configuration.Database)
				{
					case RuianConfiguration.DATABASE.ORACLE:
						using (RuianOracle ruian = new RuianOracle())
						{
							if (!ruian.RemoveDuplicity(ref configuration))
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.MSSQL:
						using (RuianMsSQL ruian = new RuianMsSQL())
						{
							if (!ruian.RemoveDuplicity(ref configuration))
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.SQLLITE:
						break;
				}
			}
			catch
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Reads the database type and connection string from DOWORK_DATA instead of a
		/// configuration. The SQLite case passes without a check.
		/// </summary>
		void CheckConnectionString_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			DOWORK_DATA data = e.Argument as DOWORK_DATA;
			try
			{
                switch (data.database)
                {
					case RuianConfiguration.DATABASE.ORACLE:
						using (RuianOracle ruian = new RuianOracle())
						{
							if (!ruian.CheckConnectionString(data.strConnectionString))
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.MSSQL:
						using (RuianMsSQL ruian = new RuianMsSQL())
						{
							if (!ruian.CheckConnectionString(data.strConnectionString))
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.SQLLITE:
						break;
				}
			}
			catch
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Stores the backend's result code in data before testing it, so a failing code is still
		/// set when the caller's ProcessReturnCode reads it after Cancel.
		/// </summary>
		void CreateSchema_DoWork(object sender, DoWorkEventArgs e)
        {
			BackgroundWorker worker = (BackgroundWorker)sender;
			DOWORK_DATA data = e.Argument as DOWORK_DATA;
			try
            {
                switch (data.database)
                {
                    case RuianConfiguration.DATABASE.ORACLE:
                        {
                            using (RuianOracle ruian = new RuianOracle())
                            {
                                data.ResultCode = ruian.CreateSchema(data.strConnectionString);
                                if (data.ResultCode != RETURN_CODE.SUCCESS)
                                    throw new Exception();
                            }
                        }
                        break;
                    case RuianConfiguration.DATABASE.MSSQL:
                        using (RuianMsSQL ruian = new RuianMsSQL())
                        {
                            data.ResultCode = ruian.CreateSchema(data.strConnectionString);
                            if (data.ResultCode != RETURN_CODE.SUCCESS)
                                throw new Exception();
                        }
                        break;
                    case RuianConfiguration.DATABASE.SQLLITE:
                        break;
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

		/// <summary>
		/// Passes the script path from data.Data to the backend and, like CreateSchema_DoWork,
		/// stores the returned code in data before deciding whether to cancel.
		/// </summary>
		void RunPostScript_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			DOWORK_DATA data = e.Argument as DOWORK_DATA;
			try
			{
				switch (data.database)
				{
					case RuianConfiguration.DATABASE.ORACLE:
						using (RuianOracle ruian = new RuianOracle())
						{
							data.ResultCode = ruian.RunPostScript(data.strConnectionString, data.Data);
							if (data.ResultCode != RETURN_CODE.SUCCESS)
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.MSSQL:
						using (RuianMsSQL ruian = new RuianMsSQL())
						{
							data.ResultCode = ruian.RunPostScript(data.strConnectionString, data.Data);
							if (data.ResultCode != RETURN_CODE.SUCCESS)
								throw new Exception();
						}
						break;
					case RuianConfiguration.DATABASE.SQLLITE:
						break;
				}
			}
			catch
			{
				e.Cancel = true;
			}
		}
	}
}
