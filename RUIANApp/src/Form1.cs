/*
 * Drives a RUIAN import from a Windows Forms window, or without showing it when run in batch mode.
 * The constructor loads the registry copy of the settings, fills the municipality grid and copies
 * the configuration into the controls. StoreData2Configuration copies the controls back before an
 * import, a save or a close. DoImport then runs the configured database steps through the shared
 * Ruian instance, passing m_Configuration by reference. The static Ruian.OBCE code-to-name map
 * feeds the trial filter. In batch mode DoImport neither opens the log nor reads the controls, so
 * LogStart and any LoadConfiguration must come before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RUIANApp.Properties;
using RUIANLibrary;

namespace RUIANApp
{
    /// <summary>
    /// Hlavní okno: nastavení importu, výběr obcí a spuštění importu. V dávkovém režimu
    /// (bSilent) se okno nezobrazuje, na nic se neptá a zprávy jdou do logu.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// While the licence is a trial, only the municipality of this name is imported.
        /// </summary>
        private const string TRIAL_OBEC = "Bylany";

        /// <summary>
        /// A log bigger than this is offered for deletion when the log is started interactively.
        /// </summary>
        private const long LOG_MAX_SIZE = 10 * 1024 * 1024;

        /// <summary>
        /// Does the database work. The log and the OBCE map used here are static members of Ruian,
        /// shared by every instance.
        /// </summary>
        private Ruian m_Ruian = new Ruian();
        /// <summary>
        /// The single configuration the controls are read from and written to. It is passed by
        /// reference to the Ruian steps, so a callee may replace the instance.
        /// </summary>
        private RuianConfiguration m_Configuration = new RuianConfiguration();

        /// <summary>
        /// The real connection string; the read-only text box shows it with the password masked.
        /// </summary>
        private string _strConnectionString = string.Empty;

        /// <summary>
        /// Set once by the constructor. It decides between message boxes and log entries, and
        /// whether DoImport takes its settings from the controls.
        /// </summary>
        private bool m_bSilent;

        /// <summary>
        /// Set when the batch configuration file could not be read: DoImport then imports nothing
        /// rather than the registry copy.
        /// </summary>
        private bool m_bConfigError = false;

        /// <summary>
        /// The end of a run closes the log; the next interactive import starts it again.
        /// </summary>
        private bool m_bLogOpen = false;

        /// <summary>
        /// Municipality list shown in the grid: Vybrat (checked), Kod, Nazev.
        /// </summary>
        private DataTable m_Obce = new DataTable();

        /// <summary>
        /// Its check box marks or clears every row the filter currently shows.
        /// </summary>
        private DataGridViewCheckBoxHeaderCell m_HeaderCell = new DataGridViewCheckBoxHeaderCell();

        public Form1(bool bSilent)
        {
            InitializeComponent();
            m_bSilent = bSilent;
            // These are only defaults: ReadConfiguration below overwrites both selections with the
            // stored values.
            comboBox_DatabaseType.SelectedIndex = 0;
            comboBox_SRID.SelectedIndex = 1;
            comboBox_RUIAN_Date.Items.Add(Resources.STR_ACTUALDATE);
            checkBox_RectifyGeom.Text = Resources.STR_RECTIFYGEOM;
            checkBox_RemoveDuplicity.Text = Resources.STR_REMOVEDUPLICITY;
            button_Import.Text = Resources.STR_RUN;
            button_RunPostScript.Text = Resources.STR_RUNPOSTSCRIPT;
            button_DeleteLog.Text = Resources.STR_DELETE;
            label_Filter.Text = Resources.STR_FILTER;
            ToolStripMenuItem_RemoveSel.Text = Resources.STR_CONTEXTMENU_REMOVESEL;
            ToolStripMenuItem_InvertSel.Text = Resources.STR_CONTEXTMENU_INVERTSEL;
            toolTip_Import.SetToolTip(button_Import, Resources.STR_TOOLTIP_IMPORT);
            toolTip_Log.SetToolTip(button_Log, Resources.STR_TOOLTIP_LOG);
            toolTip_Rectify.SetToolTip(checkBox_RectifyGeom, Resources.STR_TOOLTIP_RECTIFY);
            toolTip_RemoveDuplicity.SetToolTip(checkBox_RemoveDuplicity, Resources.STR_TOOLTIP_REMOVEDUPLICITY);
            toolTip_RunPostScript.SetToolTip(button_RunPostScript, Resources.STR_TOOLTIP_RUNPOSTSCRIPT);
            toolTip_TestConnStr.SetToolTip(button_TestConnStr, Resources.STR_TOOLTIP_TEST_CONNSTR);
            // Replaces the plain header of the Vybrat column, so a click in the header selects or
            // deselects the visible rows.
            Column_Vybrat.HeaderCell = m_HeaderCell;
            Column_Vybrat.ToolTipText = Resources.STR_TOOLTIP_OBECOSTATNI;
            m_HeaderCell.OnCheckBoxClicked += new CheckBoxClickedHandler(HeaderCell_OnCheckBoxClicked);
            Verze.Text = UtilsRuianApp.GetVersion();

            // The registry copy of the last settings; in batch mode the configuration file is
            // loaded over it.
            m_Configuration.LoadFromRegistry();
            // NactiObce must run before ReadConfiguration, which marks the Vybrat flags on rows
            // that only exist once NactiObce has added them.
            NactiObce();
            ReadConfiguration();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Configuration

        private RuianConfiguration.DATABASE DatabaseType
        {
            // The combo items follow the order of RuianConfiguration.DATABASE (as in Form2).
            get { return (RuianConfiguration.DATABASE)comboBox_DatabaseType.SelectedIndex; }
        }

        /// <summary>
        /// Built from the configuration, not from the text box, so a log folder typed in takes
        /// effect only after StoreData2Configuration.
        /// </summary>
        private string LogFilePath
        {
            get { return Path.Combine(m_Configuration.LogFolder, Ruian.LOG_NAME); }
        }

        /// <summary>
        /// Loads the municipality list and fills Ruian.OBCE (code -> name) and the grid from it.
        /// </summary>
        private void NactiObce()
        {
            // Loads using the current configuration; the loop below then reads the municipalities
            // from the static Ruian.ruianXML.
            m_Ruian.NactiStatAzObec(ref m_Configuration, m_bSilent);
            m_Obce.Columns.Add("Vybrat", typeof(bool));
            m_Obce.Columns.Add("Kod", typeof(int));
            m_Obce.Columns.Add("Nazev", typeof(string));
            // Emptied first, so the map holds only the municipalities of this load.
            Ruian.OBCE.Clear();
            foreach (ObecGMLType obec in Ruian.ruianXML.featuresObec)
            {
                // A municipality without a code goes neither into the map nor into the grid.
                if (obec.Kod.HasValue)
                {
                    // The indexer overwrites. A code that appears twice keeps the last name in the
                    // map but still adds two grid rows.
                    Ruian.OBCE[obec.Kod.Value] = obec.Nazev;
                    m_Obce.Rows.Add(false, obec.Kod.Value, obec.Nazev);
                }
            }
            // With generation off, the grid shows only its designer columns, not one per table
            // column.
            dataGridView_Obce.AutoGenerateColumns = false;
            // Bound to the default view, so the RowFilter set by the filter box hides rows in the
            // grid.
            dataGridView_Obce.DataSource = m_Obce.DefaultView;
            UpdateRecordsNumber();
        }

        private void SetConnectionString(string strConnectionString)
        {
            // The field keeps the full string for saving, testing and editing. Only the text box
            // gets the copy passed through ReplaceSubString with the PASSWORD= marker, the ';' end
            // and '*'.
            _strConnectionString = strConnectionString;
            textBox_ConnectionString.Text = UtilsRuianApp.ReplaceSubString(strConnectionString, "PASSWORD=", ";", '*');
        }

        private void ReadConfiguration()
        {
            // The enum value is used as the combo index, the reverse of the DatabaseType getter.
            comboBox_DatabaseType.SelectedIndex = (int)m_Configuration.Database;
            comboBox_SRID.Text = m_Configuration.SDO_SRID;
            // None yet (no registry copy): an empty one, which the configuration can save.
            SetConnectionString(m_Configuration.ConnectionString ?? string.Empty);
            textBox_TmpFolder.Text = m_Configuration.TmpFolder;
            textBox_LogFolder.Text = m_Configuration.LogFolder;
            comboBox_RUIAN_Date.Text = m_Configuration.RUIAN_Date;
            // The list items are the names of RuianConfiguration.CategoriesBitField members.
            for (int i = 0; i < checkedListBox_Categories.Items.Count; i++)
            {
                // Enum.Parse throws if an item's text is not a member name.
                RuianConfiguration.CategoriesBitField category = (RuianConfiguration.CategoriesBitField)Enum.Parse(typeof(RuianConfiguration.CategoriesBitField), (string)checkedListBox_Categories.Items[i]);
                // An item is checked only when all of its bits are set. For example, with
                // Categories = A|B, item A gives (A|B)&A = A, so it is checked.
                checkedListBox_Categories.SetItemChecked(i, (m_Configuration.Categories & category) == category);
            }
            checkBox_DeleteAll.Checked = m_Configuration.DeleteAll;
            checkBox_Import.Checked = m_Configuration.Import;
            checkBox_DownloadAndImport.Checked = m_Configuration.DownloadAndImport;
            checkBox_TryToReadDataFromDiskAtFirst.Checked = m_Configuration.TryToReadDataFromDiskAtFirst;
            checkBox_RemoveFileAfterImport.Checked = m_Configuration.RemoveFileAfterImport;
            checkBox_RemoveEmptyGeoms.Checked = m_Configuration.RemoveEmptyGeoms;
            checkBox_StopOnError.Checked = m_Configuration.StopOnError;
            checkBox_RectifyGeom.Checked = m_Configuration.RectifyGeom;
            checkBox_RemoveDuplicity.Checked = m_Configuration.RemoveDuplicity;
            checkBox_RunPostScript.Checked = m_Configuration.RunPostScript;
            textBox_PostScript.Text = m_Configuration.PostScriptFilePath;
            // Codes in KodyObci that have no grid row are not shown here. They stay in the
            // configuration until StoreData2Configuration(true) rebuilds the list.
            foreach (DataRow row in m_Obce.Rows)
            {
                row["Vybrat"] = m_Configuration.KodyObci.Contains((int)row["Kod"]);
            }
        }

        /// <summary>
        /// With bStoreKodyObci false, KodyObci is left as it is. Every caller in this class passes
        /// true.
        /// </summary>
        private void StoreData2Configuration(bool bStoreKodyObci)
        {
            m_Configuration.Database = DatabaseType;
            m_Configuration.ConnectionString = _strConnectionString;
            m_Configuration.SDO_SRID = comboBox_SRID.Text;
            m_Configuration.TmpFolder = textBox_TmpFolder.Text;
            m_Configuration.LogFolder = textBox_LogFolder.Text;
            m_Configuration.RUIAN_Date = comboBox_RUIAN_Date.Text;
            // Starts at NONE and ORs in each checked item, so no checked item stores NONE.
            RuianConfiguration.CategoriesBitField categories = RuianConfiguration.CategoriesBitField.NONE;
            foreach (string strCategory in checkedListBox_Categories.CheckedItems)
            {
                categories |= (RuianConfiguration.CategoriesBitField)Enum.Parse(typeof(RuianConfiguration.CategoriesBitField), strCategory);
            }
            m_Configuration.Categories = categories;
            m_Configuration.DeleteAll = checkBox_DeleteAll.Checked;
            m_Configuration.Import = checkBox_Import.Checked;
            m_Configuration.DownloadAndImport = checkBox_DownloadAndImport.Checked;
            m_Configuration.TryToReadDataFromDiskAtFirst = checkBox_TryToReadDataFromDiskAtFirst.Checked;
            m_Configuration.RemoveFileAfterImport = checkBox_RemoveFileAfterImport.Checked;
            m_Configuration.RemoveEmptyGeoms = checkBox_RemoveEmptyGeoms.Checked;
            m_Configuration.StopOnError = checkBox_StopOnError.Checked;
            m_Configuration.RectifyGeom = checkBox_RectifyGeom.Checked;
            m_Configuration.RemoveDuplicity = checkBox_RemoveDuplicity.Checked;
            m_Configuration.RunPostScript = checkBox_RunPostScript.Checked;
            if (bStoreKodyObci)
            {
                // A check still being edited in the grid counts too.
                dataGridView_Obce.EndEdit();
                // Rebuilt from m_Obce.Rows, not from the filtered view, so rows hidden by the
                // filter keep their checks.
                m_Configuration.KodyObci.Clear();
                foreach (DataRow row in m_Obce.Rows)
                {
                    if ((bool)row["Vybrat"])
                    {
                        m_Configuration.KodyObci.Add((int)row["Kod"]);
                    }
                }
            }
        }

        /// <summary>
        /// RuianConfiguration.Load; a failure is shown, or in batch mode kept for DoImport, which
        /// logs it (the log is opened only by LogStart).
        /// </summary>
        public bool LoadConfiguration(string strPath)
        {
            // On success the controls are refreshed to show the loaded values.
            if (m_Configuration.Load(strPath))
            {
                ReadConfiguration();
                return true;
            }
            if (m_bSilent)
            {
                // Nothing is logged here. DoImport writes the error once the log has been opened.
                m_bConfigError = true;
            }
            else
            {
                MessageBox.Show(Resources.STR_CONFIGERR, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        #endregion

        #region Import

        /// <summary>
        /// Opens the log and writes the configuration at the start of a run.
        /// </summary>
        public void LogStart()
        {
            // Asked only interactively, and only when the log file exists and is over 10 MB. With
            // a 12 MB log, Yes deletes it before the start entry is written and No keeps it.
            if (!m_bSilent && File.Exists(LogFilePath) && new FileInfo(LogFilePath).Length > LOG_MAX_SIZE
                && MessageBox.Show(Resources.STR_LOG_FILEISTOOBIG, Resources.STR_APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                File.Delete(LogFilePath);
            }
            // The (true, false) flags mark the start of a run; DoImport passes (false, true) at
            // the end.
            m_Ruian.WriteConfiguration2Log(true, false, ref m_Configuration);
            m_bLogOpen = true;
        }

        /// <summary>
        /// Runs what the configuration asks, in this order: clear the database, import, rectify
        /// geometry, remove duplicities, run the post-script; a failed step ends the run. The end
        /// is written to the log, which closes it.
        /// </summary>
        public void DoImport()
        {
            if (!m_bSilent)
            {
                // Interactively the run uses the current controls. In batch mode it uses the
                // configuration as loaded.
                StoreData2Configuration(true);
                // The question shown depends on DownloadAndImport, and the current time is
                // formatted into it.
                string strQuestion = m_Configuration.DownloadAndImport ? Resources.STR_IMPORTQUESTION : Resources.STR_IMPORTQUESTION_DOWNLOADONLY;
                if (MessageBox.Show(string.Format(strQuestion, DateTime.Now), Resources.STR_APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Declining ends here, before the log is opened and before any step.
                    return;
                }
                // The log is opened once per run; DoImport resets the flag at the end.
                if (!m_bLogOpen)
                {
                    LogStart();
                }
            }

            // With a configuration error every step is skipped, so the run reports failure with
            // zero tasks.
            bool bOK = !m_bConfigError;
            if (m_bConfigError)
            {
                Ruian.log.WriteToLog(Resources.STR_CONFIGERR, Log.LOG_TYPE.ERROR);
            }
            // A trial leaves every municipality but one out of this run; the selection itself is
            // kept.
            List<int> kodyObci = m_Configuration.KodyObci;
            if (LMS.IsTrial)
            {
                // For example, three selected codes of which one is the trial municipality leave a
                // one-code run and show the trial message. The full list comes back after the
                // steps.
                m_Configuration.KodyObci = kodyObci.FindAll(IsTrialObec);
                if (m_Configuration.KodyObci.Count != kodyObci.Count)
                {
                    ShowMessage(Resources.STR_TRIAL_MESSAGE, MessageBoxIcon.Information);
                }
            }
            // Counts the steps attempted, including one that fails. With DeleteAll and Import set
            // and ClearDatabase failing, iTasks is 1 and the import is skipped.
            int iTasks = 0;
            if (bOK && m_Configuration.DeleteAll)
            {
                iTasks++;
                bOK = m_Ruian.ClearDatabase(ref m_Configuration, m_bSilent);
            }
            if (bOK && m_Configuration.Import)
            {
                iTasks++;
                bOK = m_Ruian.ImportDat(ref m_Configuration, m_bSilent);
            }
            if (bOK && m_Configuration.RectifyGeom)
            {
                iTasks++;
                bOK = m_Ruian.RectifyGeometry(ref m_Configuration, m_bSilent);
            }
            if (bOK && m_Configuration.RemoveDuplicity)
            {
                iTasks++;
                bOK = m_Ruian.RemoveDuplicity(ref m_Configuration, m_bSilent);
            }
            if (bOK && m_Configuration.RunPostScript)
            {
                iTasks++;
                // Takes the database type and connection string directly, not the configuration by
                // reference.
                bOK = m_Ruian.RunPostScript(m_Configuration.Database, m_Configuration.ConnectionString, m_bSilent, m_Configuration.PostScriptFilePath);
            }
            // Restored whether or not the run failed, so a later save or close stores the full
            // selection.
            m_Configuration.KodyObci = kodyObci;

            // With m_bLogOpen cleared, the next interactive import calls LogStart again.
            m_Ruian.WriteConfiguration2Log(false, true, ref m_Configuration);
            m_bLogOpen = false;
            if (!m_bSilent)
            {
                MessageBox.Show((bOK ? Resources.STR_IMPORT_OK : Resources.STR_IMPORT_KO) + Environment.NewLine + string.Format(Resources.STR_IMPORT_TASKS, iTasks),
                    Resources.STR_APPNAME, MessageBoxButtons.OK, bOK ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Static so it can serve as the FindAll predicate. A code missing from Ruian.OBCE counts
        /// as not the trial municipality.
        /// </summary>
        private static bool IsTrialObec(int iKodObce)
        {
            string strNazevObce;
            return Ruian.OBCE.TryGetValue(iKodObce, out strNazevObce) && strNazevObce == TRIAL_OBEC;
        }

        /// <summary>
        /// A message box, or in batch mode a log entry.
        /// </summary>
        private void ShowMessage(string strMessage, MessageBoxIcon icon)
        {
            if (m_bSilent)
            {
                // Only the Error icon becomes an ERROR entry; every other icon is logged as INFO.
                Ruian.log.WriteToLog(strMessage, icon == MessageBoxIcon.Error ? Log.LOG_TYPE.ERROR : Log.LOG_TYPE.INFO);
            }
            else
            {
                MessageBox.Show(strMessage, Resources.STR_APPNAME, MessageBoxButtons.OK, icon);
            }
        }

        #endregion

        #region Municipality grid

        private void UpdateRecordsNumber()
        {
            // Without a filter the label shows one count. With one it shows the rows shown and the
            // total, for example 3 and 20.
            label_RecordsNumber.Text = string.IsNullOrEmpty(m_Obce.DefaultView.RowFilter)
                ? string.Format(Resources.STR_RECORDSNUMBER, m_Obce.DefaultView.Count)
                : string.Format(Resources.STR_RECORDSNUMBER_FILTER, m_Obce.DefaultView.Count, m_Obce.Rows.Count);
        }

        /// <summary>
        /// Checks or unchecks every municipality the filter shows; null inverts each check.
        /// </summary>
        private void SetVybrat(bool? bChecked)
        {
            // Commits a check still being edited, so it is neither lost nor written over after the
            // loop.
            dataGridView_Obce.EndEdit();
            // The view's rows are collected first, so changing values cannot alter the view while
            // it is enumerated; a sort on Vybrat would reorder it.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRowView rowView in m_Obce.DefaultView)
            {
                rows.Add(rowView.Row);
            }
            foreach (DataRow row in rows)
            {
                // Null inverts each row, so true becomes false; otherwise every row gets the given
                // value.
                row["Vybrat"] = bChecked ?? !(bool)row["Vybrat"];
            }
        }

        private void HeaderCell_OnCheckBoxClicked(bool state)
        {
            SetVybrat(state);
        }

        private void ToolStripMenuItem_RemoveSel_Click(object sender, EventArgs e)
        {
            SetVybrat(false);
        }

        private void ToolStripMenuItem_InvertSel_Click(object sender, EventArgs e)
        {
            SetVybrat(null);
        }

        private void textBox_Filter_TextChanged(object sender, EventArgs e)
        {
            // LIKE wildcards and brackets are taken literally, quotes are doubled.
            StringBuilder sb = new StringBuilder();
            // For example, a*b becomes a[*]b and gives Nazev LIKE '*a[*]b*'. A name with an
            // apostrophe has the quote doubled.
            foreach (char c in textBox_Filter.Text)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            // An empty filter text removes the filter, so every row is shown again.
            m_Obce.DefaultView.RowFilter = sb.Length == 0 ? string.Empty : "Nazev LIKE '*" + sb.ToString() + "*'";
            UpdateRecordsNumber();
        }

        #endregion

        #region Buttons

        private void button_Import_Click(object sender, EventArgs e)
        {
            DoImport();
        }

        private void button_RunPostScript_Click(object sender, EventArgs e)
        {
            // Runs interactively with the database type and connection string from the controls,
            // but with the script path from the configuration, which button_SelectScript_Click
            // writes.
            m_Ruian.RunPostScript(DatabaseType, _strConnectionString, false, m_Configuration.PostScriptFilePath);
        }

        private void button_SelectScript_Click(object sender, EventArgs e)
        {
            // SelectScriptForm proposes the default script of the database type shown and writes
            // the chosen path into the configuration.
            m_Configuration.Database = DatabaseType;
            using (SelectScriptForm selectScriptForm = new SelectScriptForm(m_Configuration))
            {
                selectScriptForm.ShowDialog(this);
            }
            // Read back from the configuration, whether the dialog was confirmed or not.
            textBox_PostScript.Text = m_Configuration.PostScriptFilePath;
        }

        private void button_EditConnString_Click(object sender, EventArgs e)
        {
            // The dialog gets the unmasked string; Cancel leaves the current one unchanged.
            using (EditConnStringForm editConnStringForm = new EditConnStringForm(DatabaseType, _strConnectionString))
            {
                if (editConnStringForm.ShowDialog(this) == DialogResult.OK)
                {
                    SetConnectionString(editConnStringForm.ConnectionString);
                }
            }
        }

        private void button_TestConnStr_Click(object sender, EventArgs e)
        {
            // Tests the database type and connection string currently in the window, not the
            // stored configuration.
            if (m_Ruian.CheckConnectionString(DatabaseType, _strConnectionString, false))
            {
                MessageBox.Show(Resources.STR_CONNSTR_OK, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Resources.STR_CONNSTR_KO, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button_Folder_Click(object sender, EventArgs e)
        {
            // Shared by both folder buttons. Any sender other than button_TmpFolder fills the log
            // folder box.
            TextBox textBox = sender == button_TmpFolder ? textBox_TmpFolder : textBox_LogFolder;
            // The dialog starts at the folder already in the box.
            folderBrowserDialog1.SelectedPath = textBox.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// The configuration file dialogs open at the file used last.
        /// </summary>
        private void PrepareFileDialog(FileDialog fileDialog)
        {
            // This default name is used until a configuration file has been loaded or saved.
            fileDialog.FileName = "config.ruian";
            if (!string.IsNullOrEmpty(m_Configuration.ConfigFilePath))
            {
                fileDialog.FileName = Path.GetFileName(m_Configuration.ConfigFilePath);
                fileDialog.InitialDirectory = Path.GetDirectoryName(m_Configuration.ConfigFilePath);
            }
            fileDialog.Filter = "ruian files (*.ruian)|*.ruian|Všechny soubory (*.*)|*.*";
            // After the dialog closes, the process's current directory is put back.
            fileDialog.RestoreDirectory = true;
        }

        private void button_LoadConfiguration_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                PrepareFileDialog(openFileDialog1);
                // Short-circuit evaluation loads only after OK, and the path is remembered only
                // when the load succeeded.
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK && LoadConfiguration(openFileDialog1.FileName))
                {
                    m_Configuration.ConfigFilePath = openFileDialog1.FileName;
                }
            }
        }

        private void button_SaveConfiguration_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                PrepareFileDialog(saveFileDialog1);
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // The current controls are stored first, so the file holds what the window
                    // shows. The path is set before Save, so the saved configuration carries it.
                    StoreData2Configuration(true);
                    m_Configuration.ConfigFilePath = saveFileDialog1.FileName;
                    m_Configuration.Save(saveFileDialog1.FileName);
                }
            }
        }

        private void button_Log_Click(object sender, EventArgs e)
        {
            // Flushed first, so the existence check and the opened file include the latest
            // entries.
            Ruian.log.FlushLog();
            if (!File.Exists(LogFilePath))
            {
                MessageBox.Show(Resources.STR_LOG_FILENOTFOUND_ERROR, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Opens the log with its associated program; any failure is ignored.
                System.Diagnostics.Process.Start(LogFilePath);
            }
            catch
            { }
        }

        private void button_DeleteLog_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.STR_LOG_REMOVE_QUESTION, Resources.STR_APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Deletes the file LogFilePath names, which uses the stored log folder, not
                    // the one typed in the box.
                    File.Delete(LogFilePath);
                    MessageBox.Show(Resources.STR_LOG_REMOVED, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button_License_Click(object sender, EventArgs e)
        {
            LMS.ShowLicenseInfo();
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked for in the module's folder; a failure to open it is
                // ignored.
                System.Diagnostics.Process.Start(Path.Combine(Utils.getModulePath(), "ImportRÚIAN_manual.pdf"));
            }
            catch
            { }
        }

        private void button_Konec_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // As in Form2: only a close by the user asks; Yes writes the registry copy, Cancel
            // keeps the window open.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult drr = MessageBox.Show(Resources.STR_SAVEQUESTION, Resources.STR_APPNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (DialogResult.Yes == drr)
                {
                    // The controls are copied in first, so the saved copy matches the window.
                    StoreData2Configuration(true);
                    m_Configuration.Save(null);
                }
                else if (DialogResult.Cancel == drr)
                {
                    // Cancelling the close event keeps the window open with nothing saved.
                    e.Cancel = true;
                }
            }
        }

        #endregion
    }
}
