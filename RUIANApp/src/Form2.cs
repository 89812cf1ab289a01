/*
 * Lets the user pick a database type and connection string, then test that connection or create
 * the schema through m_Ruian. The real connection string lives only in _strConnectionString, and
 * the read-only text box shows a masked copy. m_Configuration carries settings in several ways:
 * from the registry when the form loads, to and from files chosen in dialogs, and out again when
 * the user confirms the closing prompt. StoreData2Configuration copies controls into
 * m_Configuration, and ReadConfiguration copies them back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RUIANLibrary;

namespace RUIANApp
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
            // Index 0 selects "Oracle" and SRID index 1 selects "auto". These act as defaults
            // until a stored configuration overwrites them.
            comboBox_DatabaseType.SelectedIndex = 0;
            comboBox_SRID.SelectedIndex = 1;
            toolTip_TestConnStr.SetToolTip(this.button_TestConnStr, Properties.Resources.STR_TOOLTIP_TEST_CONNSTR);
            Verze.Text = UtilsRuianApp.GetVersion();
        }

        private Ruian m_Ruian = new Ruian();
        private RuianConfiguration m_Configuration = new RuianConfiguration();

        /// <summary>
        /// Unmasked connection string. Import, Test, the editor and saving all read this field
        /// rather than the text box, so the two must be updated together.
        /// </summary>
        private string _strConnectionString = string.Empty;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // The constructor's defaults stay in place when LoadFromRegistry returns false.
            if (m_Configuration.LoadFromRegistry())
            {
                ReadConfiguration();
            }
        }
        private void StoreData2Configuration()
        {
            StoreData2Configuration(true);
        }
        private void StoreData2Configuration(bool bStoreKodyObci)
        {
            // Enum.Parse on the index text maps the combo position to the enum member with that
            // numeric value. For example, index 1 gives "1", which gives the member valued 1. The
            // item order must therefore match the enum values, and ReadConfiguration relies on the
            // reverse cast.
            m_Configuration.Database = (RuianConfiguration.DATABASE)Enum.Parse(typeof(RuianConfiguration.DATABASE), comboBox_DatabaseType.SelectedIndex.ToString());
            m_Configuration.ConnectionString = _strConnectionString;
            // Reads Text rather than the selected item, so a value typed into the editable combo
            // is stored as typed.
            m_Configuration.SDO_SRID = comboBox_SRID.Text;
        }
        private void ReadConfiguration()
        {
            comboBox_DatabaseType.SelectedIndex = (int)m_Configuration.Database;
            comboBox_SRID.Text = m_Configuration.SDO_SRID;
            _strConnectionString = m_Configuration.ConnectionString;
            // ReplaceSubString receives the "PASSWORD=" and ";" markers and the '*' character to
            // build the displayed text. The field keeps the original string.
            textBox_ConnectionString.Text = UtilsRuianApp.ReplaceSubString(_strConnectionString, "PASSWORD=", ";", '*');
        }

        private bool CheckValues()
        {
            // Checks the displayed text, not _strConnectionString.
            if (string.IsNullOrEmpty(textBox_ConnectionString.Text))
            {
                return false;
            }
            return true;
        }

        private void button_LoadConfiguration_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Without a previously used file, the dialog opens at a fixed default name and folder.
            // Otherwise it reopens at the last file's name and folder.
            if (string.IsNullOrEmpty(m_Configuration.ConfigFilePath))
            {
                openFileDialog1.FileName = "config.ruian";
                openFileDialog1.InitialDirectory = "c:\\Temp\\";
            }
            else
            {
                openFileDialog1.FileName = Path.GetFileName(m_Configuration.ConfigFilePath);
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(m_Configuration.ConfigFilePath);
            }
            openFileDialog1.Filter = "ruian files (*.ruian)|*.ruian|Všechny soubory (*.*)|*.*";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (m_Configuration.Load(openFileDialog1.FileName))
                {
                    ReadConfiguration();
                    // The path is recorded only after a successful Load, so a failed load keeps
                    // the previous path.
                    m_Configuration.ConfigFilePath = openFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// Loads a given file without a dialog and, unlike the button, leaves ConfigFilePath
        /// unchanged.
        /// </summary>
        public void LoadConfiguration(string strPath)
        {
            if (m_Configuration.Load(strPath))
            {
                ReadConfiguration();
            }
        }
        private void button_SaveConfiguration_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            if (string.IsNullOrEmpty(m_Configuration.ConfigFilePath))
            {
                saveFileDialog1.FileName = "config.ruian";
                saveFileDialog1.InitialDirectory = "c:\\Temp\\";
            }
            else
            {
                saveFileDialog1.FileName = Path.GetFileName(m_Configuration.ConfigFilePath);
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(m_Configuration.ConfigFilePath);
            }
            saveFileDialog1.Filter = "ruian files (*.ruian)|*.ruian|Všechny soubory (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Copies the current control values into the configuration before saving, so the
                // file reflects what is on screen.
                StoreData2Configuration(false);
                m_Configuration.ConfigFilePath = saveFileDialog1.FileName;
                m_Configuration.Save(saveFileDialog1.FileName);
            }
        }
        private void button_Import_Click(object sender, EventArgs e)
        {
            // When no connection string has been set, nothing happens and no message is shown. The
            // same applies to the Test button.
            if (!string.IsNullOrEmpty(_strConnectionString))
            {
               m_Ruian.CreateSchema((RuianConfiguration.DATABASE)Enum.Parse(typeof(RuianConfiguration.DATABASE), comboBox_DatabaseType.SelectedIndex.ToString()), _strConnectionString);
            }
        }
        private void button_Konec_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_TestConnStr_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_strConnectionString))
            {
                // The boolean result only chooses between an information box and a warning box.
                if (m_Ruian.CheckConnectionString((RuianConfiguration.DATABASE)Enum.Parse(typeof(RuianConfiguration.DATABASE), comboBox_DatabaseType.SelectedIndex.ToString()), _strConnectionString, false))
                {
                    MessageBox.Show(RUIANApp.Properties.Resources.STR_CONNSTR_OK, RUIANApp.Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(RUIANApp.Properties.Resources.STR_CONNSTR_KO, RUIANApp.Properties.Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void Verze_Click(object sender, EventArgs e)
        {
            try
            {
                double dVer = UtilsRuianApp.GetVersion2();
                // Replacing ',' with '.' keeps the version text the same in cultures that use a
                // decimal comma. For example, 1,5 becomes "1.5".
                string strVer = dVer.ToString().Replace(',', '.');
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "http://www.geodataworks.example/ruian?ver=" + strVer;
                // Any failure to start the process is swallowed silently.
                process.Start();
            }
            catch
            { }
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the folder of the assembly's first module by cutting its full path at the
                // last backslash. The manual PDF is looked up in that folder, and errors are
                // ignored.
                string path = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
                path = path.Substring(0, path.LastIndexOf('\\'));

                System.Diagnostics.Process.Start(Path.Combine(path, "ImportRÚIAN_manual.pdf"));
            }
            catch
            { }
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user get the prompt. Yes stores the controls and saves,
            // No closes without saving, and Cancel keeps the form open.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult drr = MessageBox.Show(RUIANApp.Properties.Resources.STR_SAVEQUESTION, RUIANApp.Properties.Resources.STR_APPNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (DialogResult.Yes == drr)
                {
                    StoreData2Configuration(true);
                    m_Configuration.Save(null);
                }
                else if (DialogResult.Cancel == drr)
                {
                    e.Cancel = true;
                }
            }
        }

        private void button_EditConnString_Click(object sender, EventArgs e)
        {
            using EditConnStringForm editConnStringForm = new EditConnStringForm((RuianConfiguration.DATABASE)Enum.Parse(typeof(RuianConfiguration.DATABASE), comboBox_DatabaseType.SelectedIndex.ToString()), _strConnectionString);
            // The editor gets the current database type and the unmasked string. On OK the field
            // and the masked display are both updated, and on any other result they stay
            // unchanged.
            if (editConnStringForm.ShowDialog() == DialogResult.OK)
            {
                this.textBox_ConnectionString.Text = UtilsRuianApp.ReplaceSubString(editConnStringForm.ConnectionString, "PASSWORD=", ";", '*');
                _strConnectionString = editConnStringForm.ConnectionString;
            }
        }

    }
}
