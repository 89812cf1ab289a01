namespace RUIANApp
{
    partial class Form2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.button_Import = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_EditConnString = new System.Windows.Forms.Button();
            this.button_TestConnStr = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_SRID = new System.Windows.Forms.ComboBox();
            this.textBox_ConnectionString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_DatabaseType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_LoadConfiguration = new System.Windows.Forms.Button();
            this.button_SaveConfiguration = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Help = new System.Windows.Forms.Button();
            this.Verze = new System.Windows.Forms.Label();
            this.button_Konec = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_RemoveSel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_InvertSel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip_Rectify = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Import = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_TestConnStr = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Log = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_RemoveDuplicity = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Import
            // 
            this.button_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Import.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_Import.Location = new System.Drawing.Point(627, 18);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(174, 23);
            this.button_Import.TabIndex = 3;
            this.button_Import.Text = "&Vytvořit schema";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Controls.Add(this.button_EditConnString);
            this.groupBox2.Controls.Add(this.button_TestConnStr);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.comboBox_SRID);
            this.groupBox2.Controls.Add(this.textBox_ConnectionString);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBox_DatabaseType);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(871, 78);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Konfigurace";
            // 
            // button_EditConnString
            // 
            this.button_EditConnString.Location = new System.Drawing.Point(768, 48);
            this.button_EditConnString.Name = "button_EditConnString";
            this.button_EditConnString.Size = new System.Drawing.Size(56, 23);
            this.button_EditConnString.TabIndex = 7;
            this.button_EditConnString.Text = "&Editovat";
            this.button_EditConnString.UseVisualStyleBackColor = true;
            this.button_EditConnString.Click += new System.EventHandler(this.button_EditConnString_Click);
            // 
            // button_TestConnStr
            // 
            this.button_TestConnStr.Location = new System.Drawing.Point(829, 48);
            this.button_TestConnStr.Name = "button_TestConnStr";
            this.button_TestConnStr.Size = new System.Drawing.Size(36, 23);
            this.button_TestConnStr.TabIndex = 6;
            this.button_TestConnStr.Text = "&Test";
            this.button_TestConnStr.UseVisualStyleBackColor = true;
            this.button_TestConnStr.Click += new System.EventHandler(this.button_TestConnStr_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(744, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "SRID";
            this.label6.Visible = false;
            // 
            // comboBox_SRID
            // 
            this.comboBox_SRID.FormattingEnabled = true;
            this.comboBox_SRID.Items.AddRange(new object[] {
            "null",
            "auto",
            "2065",
            "100000",
            "102067"});
            this.comboBox_SRID.Location = new System.Drawing.Point(783, 19);
            this.comboBox_SRID.Name = "comboBox_SRID";
            this.comboBox_SRID.Size = new System.Drawing.Size(82, 21);
            this.comboBox_SRID.TabIndex = 3;
            this.comboBox_SRID.Visible = false;
            // 
            // textBox_ConnectionString
            // 
            this.textBox_ConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ConnectionString.Location = new System.Drawing.Point(101, 48);
            this.textBox_ConnectionString.Name = "textBox_ConnectionString";
            this.textBox_ConnectionString.ReadOnly = true;
            this.textBox_ConnectionString.Size = new System.Drawing.Size(659, 20);
            this.textBox_ConnectionString.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Connection string";
            // 
            // comboBox_DatabaseType
            // 
            this.comboBox_DatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DatabaseType.FormattingEnabled = true;
            this.comboBox_DatabaseType.Items.AddRange(new object[] {
            "Oracle",
            "MS SQL"});
            this.comboBox_DatabaseType.Location = new System.Drawing.Point(101, 19);
            this.comboBox_DatabaseType.Name = "comboBox_DatabaseType";
            this.comboBox_DatabaseType.Size = new System.Drawing.Size(140, 21);
            this.comboBox_DatabaseType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ &databáze";
            // 
            // button_LoadConfiguration
            // 
            this.button_LoadConfiguration.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_LoadConfiguration.Location = new System.Drawing.Point(11, 18);
            this.button_LoadConfiguration.Name = "button_LoadConfiguration";
            this.button_LoadConfiguration.Size = new System.Drawing.Size(148, 23);
            this.button_LoadConfiguration.TabIndex = 1;
            this.button_LoadConfiguration.Text = "&Načíst konfiguraci a výběr";
            this.button_LoadConfiguration.UseVisualStyleBackColor = true;
            this.button_LoadConfiguration.Click += new System.EventHandler(this.button_LoadConfiguration_Click);
            // 
            // button_SaveConfiguration
            // 
            this.button_SaveConfiguration.Location = new System.Drawing.Point(165, 18);
            this.button_SaveConfiguration.Name = "button_SaveConfiguration";
            this.button_SaveConfiguration.Size = new System.Drawing.Size(148, 23);
            this.button_SaveConfiguration.TabIndex = 2;
            this.button_SaveConfiguration.Text = "&Uložit konfiguraci a výběr";
            this.button_SaveConfiguration.UseVisualStyleBackColor = true;
            this.button_SaveConfiguration.Click += new System.EventHandler(this.button_SaveConfiguration_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.button_Help);
            this.panel1.Controls.Add(this.Verze);
            this.panel1.Controls.Add(this.button_Konec);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.button_LoadConfiguration);
            this.panel1.Controls.Add(this.button_SaveConfiguration);
            this.panel1.Controls.Add(this.button_Import);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 53);
            this.panel1.TabIndex = 15;
            // 
            // button_Help
            // 
            this.button_Help.BackgroundImage = global::RUIANApp.Properties.Resources.help;
            this.button_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Help.FlatAppearance.BorderSize = 0;
            this.button_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Help.Location = new System.Drawing.Point(555, 10);
            this.button_Help.Margin = new System.Windows.Forms.Padding(0);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(40, 40);
            this.button_Help.TabIndex = 16;
            this.button_Help.UseVisualStyleBackColor = true;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // Verze
            // 
            this.Verze.AutoSize = true;
            this.Verze.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Verze.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Verze.Location = new System.Drawing.Point(430, 23);
            this.Verze.Name = "Verze";
            this.Verze.Size = new System.Drawing.Size(34, 13);
            this.Verze.TabIndex = 5;
            this.Verze.Text = "Verze";
            this.Verze.Click += new System.EventHandler(this.Verze_Click);
            // 
            // button_Konec
            // 
            this.button_Konec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Konec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Konec.Location = new System.Drawing.Point(807, 18);
            this.button_Konec.Name = "button_Konec";
            this.button_Konec.Size = new System.Drawing.Size(75, 23);
            this.button_Konec.TabIndex = 4;
            this.button_Konec.Text = "&Konec";
            this.button_Konec.UseVisualStyleBackColor = true;
            this.button_Konec.Click += new System.EventHandler(this.button_Konec_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(894, 2);
            this.label5.TabIndex = 0;
            this.label5.Text = "label5";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // ToolStripMenuItem_RemoveSel
            // 
            this.ToolStripMenuItem_RemoveSel.Name = "ToolStripMenuItem_RemoveSel";
            this.ToolStripMenuItem_RemoveSel.Size = new System.Drawing.Size(32, 19);
            // 
            // ToolStripMenuItem_InvertSel
            // 
            this.ToolStripMenuItem_InvertSel.Name = "ToolStripMenuItem_InvertSel";
            this.ToolStripMenuItem_InvertSel.Size = new System.Drawing.Size(32, 19);
            // 
            // Form2
            // 
            this.AcceptButton = this.button_LoadConfiguration;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.button_Konec;
            this.ClientSize = new System.Drawing.Size(894, 160);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Geodata Works - Vytvoření schema RÚIAN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_DatabaseType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_ConnectionString;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_LoadConfiguration;
        private System.Windows.Forms.Button button_SaveConfiguration;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_Konec;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RemoveSel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_InvertSel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_SRID;
        private System.Windows.Forms.ToolTip toolTip_Rectify;
        private System.Windows.Forms.ToolTip toolTip_Import;
        private System.Windows.Forms.Button button_TestConnStr;
        private System.Windows.Forms.ToolTip toolTip_TestConnStr;
        private System.Windows.Forms.Label Verze;
        private System.Windows.Forms.ToolTip toolTip_Log;
        private System.Windows.Forms.ToolTip toolTip_RemoveDuplicity;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.Button button_EditConnString;

    }
}
