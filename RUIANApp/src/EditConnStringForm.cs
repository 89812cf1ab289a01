using System;
using System.Windows.Forms;
using RUIANLibrary;

namespace RUIANApp
{
    /// <summary>
    /// Edits the full (unmasked) connection string of the chosen database type.
    /// </summary>
    public partial class EditConnStringForm : Form
    {
        public EditConnStringForm(RuianConfiguration.DATABASE database, string connectionString)
        {
            InitializeComponent();
            label_Database.Text = "Typ databáze: " + database.ToString();
            // With no string yet, the keys of the chosen database type are offered empty.
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = database == RuianConfiguration.DATABASE.ORACLE
                    ? "Data Source=;User Id=;Password=;"
                    : "Data Source=;Initial Catalog=;User ID=;Password=;";
            }
            textBox_ConnectionString.Text = connectionString;
        }

        public string ConnectionString
        {
            get { return textBox_ConnectionString.Text; }
        }
    }
}
