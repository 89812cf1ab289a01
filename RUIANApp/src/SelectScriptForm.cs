/*
 * Dialog for choosing the SQL post-script run after an import, writing the chosen path back into
 * the RuianConfiguration it was given. The constructor prefills the text box from the
 * configuration or a database-specific default in the module's Scripts folder, browsing fills it
 * from a file dialog, and OK stores it only if the file exists.
 */
using RUIANLibrary;
using System;
using System.Windows.Forms;
using RUIANApp.Properties;
using System.IO;

namespace RUIANApp
{
    public partial class SelectScriptForm : System.Windows.Forms.Form
    {
        private Ruian m_Ruian = new Ruian();

        private RuianConfiguration m_Configuration;

        public SelectScriptForm(RuianConfiguration configuration)
		{
			
			InitializeComponent();

            m_Configuration = configuration;
            // With no stored path, Oracle gets RUIAN_ORACLE_POST.sql and every other database gets
            // the MSSQL script.
            if (string.IsNullOrEmpty(m_Configuration.PostScriptFilePath))
            {
                if (m_Configuration.Database == RuianConfiguration.DATABASE.ORACLE)
                {
                    textBox_Path.Text = Path.Combine(RUIANLibrary.Utils.getModulePath(), @"Scripts\RUIAN_ORACLE_POST.sql");
                }
                else
                {
                    textBox_Path.Text = Path.Combine(RUIANLibrary.Utils.getModulePath(), @"Scripts\RUIAN_MSSQL_POST.sql");
                }
            }
            else
            {
                textBox_Path.Text = m_Configuration.PostScriptFilePath;
            }
        }

        private void SelectScriptForm_Load(object sender, EventArgs e)
        {
            
        }

        private void button_Konec_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_Path.Text) || File.Exists(textBox_Path.Text) == false)
            {
                // The button's DialogResult is OK, so resetting it to None keeps the dialog open;
                // Esc also lands here because the same button is the CancelButton.
                DialogResult = DialogResult.None;
                textBox_Path.Focus();
                textBox_Path.SelectAll();
                MessageBox.Show(Resources.STR_POSTSCRIPT_ERR, Resources.STR_APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The configuration object is shared with the caller, so the caller sees the new
                // path after the dialog closes.
                m_Configuration.PostScriptFilePath = textBox_Path.Text;
                Close();
            }
        }

        private void button_BrowseForScriptFile_Click(object sender, EventArgs e)
        {
            // Opens the file dialog at the current file when it exists, otherwise in the Scripts
            // folder.
            if (!string.IsNullOrEmpty(textBox_Path.Text) && File.Exists(textBox_Path.Text))
            {
                string sFileName = Path.GetFileName(textBox_Path.Text);
                string sFilePath = Path.GetDirectoryName(textBox_Path.Text);
                openFileDialog1.FileName = sFileName;
                openFileDialog1.InitialDirectory = sFilePath;
            }
            else
            {
                openFileDialog1.InitialDirectory = Path.Combine(RUIANLibrary.Utils.getModulePath(), "Scripts");
            }
            
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                textBox_Path.Text = openFileDialog1.FileName;
            }
        }
    }
}
