namespace RUIANApp
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_EditConnString = new System.Windows.Forms.Button();
            this.button_TestConnStr = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_SRID = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_RUIAN_Date = new System.Windows.Forms.ComboBox();
            this.textBox_ConnectionString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_DatabaseType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_TmpFolder = new System.Windows.Forms.TextBox();
            this.button_TmpFolder = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_LogFolder = new System.Windows.Forms.TextBox();
            this.button_LogFolder = new System.Windows.Forms.Button();
            this.groupBox_Categories = new System.Windows.Forms.GroupBox();
            this.checkedListBox_Categories = new System.Windows.Forms.CheckedListBox();
            this.groupBox_Options = new System.Windows.Forms.GroupBox();
            this.checkBox_DeleteAll = new System.Windows.Forms.CheckBox();
            this.checkBox_Import = new System.Windows.Forms.CheckBox();
            this.checkBox_DownloadAndImport = new System.Windows.Forms.CheckBox();
            this.checkBox_TryToReadDataFromDiskAtFirst = new System.Windows.Forms.CheckBox();
            this.checkBox_RemoveFileAfterImport = new System.Windows.Forms.CheckBox();
            this.checkBox_RemoveEmptyGeoms = new System.Windows.Forms.CheckBox();
            this.checkBox_StopOnError = new System.Windows.Forms.CheckBox();
            this.checkBox_RectifyGeom = new System.Windows.Forms.CheckBox();
            this.checkBox_RemoveDuplicity = new System.Windows.Forms.CheckBox();
            this.checkBox_RunPostScript = new System.Windows.Forms.CheckBox();
            this.textBox_PostScript = new System.Windows.Forms.TextBox();
            this.button_SelectScript = new System.Windows.Forms.Button();
            this.groupBox_Obce = new System.Windows.Forms.GroupBox();
            this.label_Filter = new System.Windows.Forms.Label();
            this.textBox_Filter = new System.Windows.Forms.TextBox();
            this.label_RecordsNumber = new System.Windows.Forms.Label();
            this.dataGridView_Obce = new System.Windows.Forms.DataGridView();
            this.Column_Vybrat = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Nazev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_RemoveSel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_InvertSel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_LoadConfiguration = new System.Windows.Forms.Button();
            this.button_SaveConfiguration = new System.Windows.Forms.Button();
            this.button_Log = new System.Windows.Forms.Button();
            this.button_DeleteLog = new System.Windows.Forms.Button();
            this.Verze = new System.Windows.Forms.Label();
            this.button_Help = new System.Windows.Forms.Button();
            this.button_License = new System.Windows.Forms.Button();
            this.button_RunPostScript = new System.Windows.Forms.Button();
            this.button_Import = new System.Windows.Forms.Button();
            this.button_Konec = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip_Rectify = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Import = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_TestConnStr = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Log = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_RemoveDuplicity = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_RunPostScript = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox_Categories.SuspendLayout();
            this.groupBox_Options.SuspendLayout();
            this.groupBox_Obce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Obce)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_LogFolder);
            this.groupBox2.Controls.Add(this.textBox_LogFolder);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.button_TmpFolder);
            this.groupBox2.Controls.Add(this.textBox_TmpFolder);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox_RUIAN_Date);
            this.groupBox2.Controls.Add(this.label7);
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
            this.groupBox2.Size = new System.Drawing.Size(871, 135);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Konfigurace";
            // 
            // button_EditConnString
            // 
            this.button_EditConnString.Location = new System.Drawing.Point(768, 46);
            this.button_EditConnString.Name = "button_EditConnString";
            this.button_EditConnString.Size = new System.Drawing.Size(56, 23);
            this.button_EditConnString.TabIndex = 7;
            this.button_EditConnString.Text = "&Editovat";
            this.button_EditConnString.UseVisualStyleBackColor = true;
            this.button_EditConnString.Click += new System.EventHandler(this.button_EditConnString_Click);
            // 
            // button_TestConnStr
            // 
            this.button_TestConnStr.Location = new System.Drawing.Point(829, 46);
            this.button_TestConnStr.Name = "button_TestConnStr";
            this.button_TestConnStr.Size = new System.Drawing.Size(36, 23);
            this.button_TestConnStr.TabIndex = 8;
            this.button_TestConnStr.Text = "&Test";
            this.button_TestConnStr.UseVisualStyleBackColor = true;
            this.button_TestConnStr.Click += new System.EventHandler(this.button_TestConnStr_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(260, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "SRID";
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
            this.comboBox_SRID.Location = new System.Drawing.Point(300, 19);
            this.comboBox_SRID.Name = "comboBox_SRID";
            this.comboBox_SRID.Size = new System.Drawing.Size(82, 21);
            this.comboBox_SRID.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(400, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Datum RÚIAN";
            // 
            // comboBox_RUIAN_Date
            // 
            this.comboBox_RUIAN_Date.FormattingEnabled = true;
            this.comboBox_RUIAN_Date.Location = new System.Drawing.Point(480, 19);
            this.comboBox_RUIAN_Date.Name = "comboBox_RUIAN_Date";
            this.comboBox_RUIAN_Date.Size = new System.Drawing.Size(120, 21);
            this.comboBox_RUIAN_Date.TabIndex = 4;
            // 
            // textBox_ConnectionString
            // 
            this.textBox_ConnectionString.Location = new System.Drawing.Point(101, 48);
            this.textBox_ConnectionString.Name = "textBox_ConnectionString";
            this.textBox_ConnectionString.ReadOnly = true;
            this.textBox_ConnectionString.Size = new System.Drawing.Size(659, 20);
            this.textBox_ConnectionString.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 5;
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Dočasný adresář";
            // 
            // textBox_TmpFolder
            // 
            this.textBox_TmpFolder.Location = new System.Drawing.Point(101, 75);
            this.textBox_TmpFolder.Name = "textBox_TmpFolder";
            this.textBox_TmpFolder.Size = new System.Drawing.Size(723, 20);
            this.textBox_TmpFolder.TabIndex = 10;
            // 
            // button_TmpFolder
            // 
            this.button_TmpFolder.Location = new System.Drawing.Point(829, 73);
            this.button_TmpFolder.Name = "button_TmpFolder";
            this.button_TmpFolder.Size = new System.Drawing.Size(36, 23);
            this.button_TmpFolder.TabIndex = 11;
            this.button_TmpFolder.Text = "...";
            this.button_TmpFolder.UseVisualStyleBackColor = true;
            this.button_TmpFolder.Click += new System.EventHandler(this.button_Folder_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Adresář logu";
            // 
            // textBox_LogFolder
            // 
            this.textBox_LogFolder.Location = new System.Drawing.Point(101, 103);
            this.textBox_LogFolder.Name = "textBox_LogFolder";
            this.textBox_LogFolder.Size = new System.Drawing.Size(723, 20);
            this.textBox_LogFolder.TabIndex = 13;
            // 
            // button_LogFolder
            // 
            this.button_LogFolder.Location = new System.Drawing.Point(829, 101);
            this.button_LogFolder.Name = "button_LogFolder";
            this.button_LogFolder.Size = new System.Drawing.Size(36, 23);
            this.button_LogFolder.TabIndex = 14;
            this.button_LogFolder.Text = "...";
            this.button_LogFolder.UseVisualStyleBackColor = true;
            this.button_LogFolder.Click += new System.EventHandler(this.button_Folder_Click);
            // 
            // groupBox_Categories
            // 
            this.groupBox_Categories.Controls.Add(this.checkedListBox_Categories);
            this.groupBox_Categories.Location = new System.Drawing.Point(11, 154);
            this.groupBox_Categories.Name = "groupBox_Categories";
            this.groupBox_Categories.Size = new System.Drawing.Size(200, 300);
            this.groupBox_Categories.TabIndex = 1;
            this.groupBox_Categories.TabStop = false;
            this.groupBox_Categories.Text = "Kategorie";
            // 
            // checkedListBox_Categories
            // 
            this.checkedListBox_Categories.CheckOnClick = true;
            this.checkedListBox_Categories.FormattingEnabled = true;
            this.checkedListBox_Categories.Items.AddRange(new object[] {
            "Body",
            "Polygony",
            "Linie",
            "CastiObci",
            "KatastralniUzemi",
            "Zsj",
            "Ulice",
            "Parcely",
            "StavebniObjekty",
            "AdresniMista",
            "Obce",
            "StatAzZSJ",
            "ObecOstatni"});
            this.checkedListBox_Categories.Location = new System.Drawing.Point(6, 19);
            this.checkedListBox_Categories.Name = "checkedListBox_Categories";
            this.checkedListBox_Categories.Size = new System.Drawing.Size(188, 274);
            this.checkedListBox_Categories.TabIndex = 0;
            // 
            // groupBox_Options
            // 
            this.groupBox_Options.Controls.Add(this.button_SelectScript);
            this.groupBox_Options.Controls.Add(this.textBox_PostScript);
            this.groupBox_Options.Controls.Add(this.checkBox_RunPostScript);
            this.groupBox_Options.Controls.Add(this.checkBox_RemoveDuplicity);
            this.groupBox_Options.Controls.Add(this.checkBox_RectifyGeom);
            this.groupBox_Options.Controls.Add(this.checkBox_StopOnError);
            this.groupBox_Options.Controls.Add(this.checkBox_RemoveEmptyGeoms);
            this.groupBox_Options.Controls.Add(this.checkBox_RemoveFileAfterImport);
            this.groupBox_Options.Controls.Add(this.checkBox_TryToReadDataFromDiskAtFirst);
            this.groupBox_Options.Controls.Add(this.checkBox_DownloadAndImport);
            this.groupBox_Options.Controls.Add(this.checkBox_Import);
            this.groupBox_Options.Controls.Add(this.checkBox_DeleteAll);
            this.groupBox_Options.Location = new System.Drawing.Point(217, 154);
            this.groupBox_Options.Name = "groupBox_Options";
            this.groupBox_Options.Size = new System.Drawing.Size(260, 300);
            this.groupBox_Options.TabIndex = 2;
            this.groupBox_Options.TabStop = false;
            this.groupBox_Options.Text = "Volby";
            // 
            // checkBox_DeleteAll
            // 
            this.checkBox_DeleteAll.AutoSize = true;
            this.checkBox_DeleteAll.Location = new System.Drawing.Point(6, 19);
            this.checkBox_DeleteAll.Name = "checkBox_DeleteAll";
            this.checkBox_DeleteAll.Size = new System.Drawing.Size(240, 17);
            this.checkBox_DeleteAll.TabIndex = 0;
            this.checkBox_DeleteAll.Text = "Smazat data v databázi";
            this.checkBox_DeleteAll.UseVisualStyleBackColor = true;
            // 
            // checkBox_Import
            // 
            this.checkBox_Import.AutoSize = true;
            this.checkBox_Import.Location = new System.Drawing.Point(6, 42);
            this.checkBox_Import.Name = "checkBox_Import";
            this.checkBox_Import.Size = new System.Drawing.Size(240, 17);
            this.checkBox_Import.TabIndex = 1;
            this.checkBox_Import.Text = "Importovat data";
            this.checkBox_Import.UseVisualStyleBackColor = true;
            // 
            // checkBox_DownloadAndImport
            // 
            this.checkBox_DownloadAndImport.AutoSize = true;
            this.checkBox_DownloadAndImport.Location = new System.Drawing.Point(6, 65);
            this.checkBox_DownloadAndImport.Name = "checkBox_DownloadAndImport";
            this.checkBox_DownloadAndImport.Size = new System.Drawing.Size(240, 17);
            this.checkBox_DownloadAndImport.TabIndex = 2;
            this.checkBox_DownloadAndImport.Text = "Stáhnout a importovat";
            this.checkBox_DownloadAndImport.UseVisualStyleBackColor = true;
            // 
            // checkBox_TryToReadDataFromDiskAtFirst
            // 
            this.checkBox_TryToReadDataFromDiskAtFirst.AutoSize = true;
            this.checkBox_TryToReadDataFromDiskAtFirst.Location = new System.Drawing.Point(6, 88);
            this.checkBox_TryToReadDataFromDiskAtFirst.Name = "checkBox_TryToReadDataFromDiskAtFirst";
            this.checkBox_TryToReadDataFromDiskAtFirst.Size = new System.Drawing.Size(240, 17);
            this.checkBox_TryToReadDataFromDiskAtFirst.TabIndex = 3;
            this.checkBox_TryToReadDataFromDiskAtFirst.Text = "Nejdříve číst data z disku";
            this.checkBox_TryToReadDataFromDiskAtFirst.UseVisualStyleBackColor = true;
            // 
            // checkBox_RemoveFileAfterImport
            // 
            this.checkBox_RemoveFileAfterImport.AutoSize = true;
            this.checkBox_RemoveFileAfterImport.Location = new System.Drawing.Point(6, 111);
            this.checkBox_RemoveFileAfterImport.Name = "checkBox_RemoveFileAfterImport";
            this.checkBox_RemoveFileAfterImport.Size = new System.Drawing.Size(240, 17);
            this.checkBox_RemoveFileAfterImport.TabIndex = 4;
            this.checkBox_RemoveFileAfterImport.Text = "Smazat soubory po importu";
            this.checkBox_RemoveFileAfterImport.UseVisualStyleBackColor = true;
            // 
            // checkBox_RemoveEmptyGeoms
            // 
            this.checkBox_RemoveEmptyGeoms.AutoSize = true;
            this.checkBox_RemoveEmptyGeoms.Location = new System.Drawing.Point(6, 134);
            this.checkBox_RemoveEmptyGeoms.Name = "checkBox_RemoveEmptyGeoms";
            this.checkBox_RemoveEmptyGeoms.Size = new System.Drawing.Size(240, 17);
            this.checkBox_RemoveEmptyGeoms.TabIndex = 5;
            this.checkBox_RemoveEmptyGeoms.Text = "Vynechat prázdné geometrie";
            this.checkBox_RemoveEmptyGeoms.UseVisualStyleBackColor = true;
            // 
            // checkBox_StopOnError
            // 
            this.checkBox_StopOnError.AutoSize = true;
            this.checkBox_StopOnError.Location = new System.Drawing.Point(6, 157);
            this.checkBox_StopOnError.Name = "checkBox_StopOnError";
            this.checkBox_StopOnError.Size = new System.Drawing.Size(240, 17);
            this.checkBox_StopOnError.TabIndex = 6;
            this.checkBox_StopOnError.Text = "Zastavit při chybě";
            this.checkBox_StopOnError.UseVisualStyleBackColor = true;
            // 
            // checkBox_RectifyGeom
            // 
            this.checkBox_RectifyGeom.AutoSize = true;
            this.checkBox_RectifyGeom.Location = new System.Drawing.Point(6, 180);
            this.checkBox_RectifyGeom.Name = "checkBox_RectifyGeom";
            this.checkBox_RectifyGeom.Size = new System.Drawing.Size(240, 17);
            this.checkBox_RectifyGeom.TabIndex = 7;
            this.checkBox_RectifyGeom.Text = "Spravit geometrii";
            this.checkBox_RectifyGeom.UseVisualStyleBackColor = true;
            // 
            // checkBox_RemoveDuplicity
            // 
            this.checkBox_RemoveDuplicity.AutoSize = true;
            this.checkBox_RemoveDuplicity.Location = new System.Drawing.Point(6, 203);
            this.checkBox_RemoveDuplicity.Name = "checkBox_RemoveDuplicity";
            this.checkBox_RemoveDuplicity.Size = new System.Drawing.Size(240, 17);
            this.checkBox_RemoveDuplicity.TabIndex = 8;
            this.checkBox_RemoveDuplicity.Text = "Odstranit duplicity";
            this.checkBox_RemoveDuplicity.UseVisualStyleBackColor = true;
            // 
            // checkBox_RunPostScript
            // 
            this.checkBox_RunPostScript.AutoSize = true;
            this.checkBox_RunPostScript.Location = new System.Drawing.Point(6, 226);
            this.checkBox_RunPostScript.Name = "checkBox_RunPostScript";
            this.checkBox_RunPostScript.Size = new System.Drawing.Size(240, 17);
            this.checkBox_RunPostScript.TabIndex = 9;
            this.checkBox_RunPostScript.Text = "Spustit post-skript";
            this.checkBox_RunPostScript.UseVisualStyleBackColor = true;
            // 
            // textBox_PostScript
            // 
            this.textBox_PostScript.Location = new System.Drawing.Point(6, 250);
            this.textBox_PostScript.Name = "textBox_PostScript";
            this.textBox_PostScript.ReadOnly = true;
            this.textBox_PostScript.Size = new System.Drawing.Size(210, 20);
            this.textBox_PostScript.TabIndex = 10;
            // 
            // button_SelectScript
            // 
            this.button_SelectScript.Location = new System.Drawing.Point(222, 248);
            this.button_SelectScript.Name = "button_SelectScript";
            this.button_SelectScript.Size = new System.Drawing.Size(32, 23);
            this.button_SelectScript.TabIndex = 11;
            this.button_SelectScript.Text = "...";
            this.button_SelectScript.UseVisualStyleBackColor = true;
            this.button_SelectScript.Click += new System.EventHandler(this.button_SelectScript_Click);
            // 
            // groupBox_Obce
            // 
            this.groupBox_Obce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox_Obce.Controls.Add(this.dataGridView_Obce);
            this.groupBox_Obce.Controls.Add(this.label_RecordsNumber);
            this.groupBox_Obce.Controls.Add(this.textBox_Filter);
            this.groupBox_Obce.Controls.Add(this.label_Filter);
            this.groupBox_Obce.Location = new System.Drawing.Point(483, 154);
            this.groupBox_Obce.Name = "groupBox_Obce";
            this.groupBox_Obce.Size = new System.Drawing.Size(399, 300);
            this.groupBox_Obce.TabIndex = 3;
            this.groupBox_Obce.TabStop = false;
            this.groupBox_Obce.Text = "Obce";
            // 
            // label_Filter
            // 
            this.label_Filter.AutoSize = true;
            this.label_Filter.Location = new System.Drawing.Point(6, 22);
            this.label_Filter.Name = "label_Filter";
            this.label_Filter.Size = new System.Drawing.Size(27, 13);
            this.label_Filter.TabIndex = 0;
            this.label_Filter.Text = "Filtr";
            // 
            // textBox_Filter
            // 
            this.textBox_Filter.TextChanged += new System.EventHandler(this.textBox_Filter_TextChanged);
            this.textBox_Filter.Location = new System.Drawing.Point(50, 19);
            this.textBox_Filter.Name = "textBox_Filter";
            this.textBox_Filter.Size = new System.Drawing.Size(180, 20);
            this.textBox_Filter.TabIndex = 1;
            // 
            // label_RecordsNumber
            // 
            this.label_RecordsNumber.AutoSize = true;
            this.label_RecordsNumber.Location = new System.Drawing.Point(240, 22);
            this.label_RecordsNumber.Name = "label_RecordsNumber";
            this.label_RecordsNumber.Size = new System.Drawing.Size(78, 13);
            this.label_RecordsNumber.TabIndex = 2;
            this.label_RecordsNumber.Text = "Počet záznamů";
            // 
            // dataGridView_Obce
            // 
            this.dataGridView_Obce.AllowUserToAddRows = false;
            this.dataGridView_Obce.AllowUserToDeleteRows = false;
            this.dataGridView_Obce.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Obce.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Vybrat,
            this.Column_Kod,
            this.Column_Nazev});
            this.dataGridView_Obce.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView_Obce.Location = new System.Drawing.Point(6, 45);
            this.dataGridView_Obce.Name = "dataGridView_Obce";
            this.dataGridView_Obce.RowHeadersVisible = false;
            this.dataGridView_Obce.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Obce.Size = new System.Drawing.Size(387, 249);
            this.dataGridView_Obce.TabIndex = 3;
            // 
            // Column_Vybrat
            // 
            this.Column_Vybrat.DataPropertyName = "Vybrat";
            this.Column_Vybrat.HeaderText = "";
            this.Column_Vybrat.Name = "Column_Vybrat";
            this.Column_Vybrat.Width = 30;
            // 
            // Column_Kod
            // 
            this.Column_Kod.DataPropertyName = "Kod";
            this.Column_Kod.HeaderText = "Kód";
            this.Column_Kod.Name = "Column_Kod";
            this.Column_Kod.ReadOnly = true;
            this.Column_Kod.Width = 70;
            // 
            // Column_Nazev
            // 
            this.Column_Nazev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Nazev.DataPropertyName = "Nazev";
            this.Column_Nazev.HeaderText = "Název";
            this.Column_Nazev.Name = "Column_Nazev";
            this.Column_Nazev.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_RemoveSel,
            this.ToolStripMenuItem_InvertSel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 48);
            // 
            // ToolStripMenuItem_RemoveSel
            // 
            this.ToolStripMenuItem_RemoveSel.Name = "ToolStripMenuItem_RemoveSel";
            this.ToolStripMenuItem_RemoveSel.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItem_RemoveSel.Click += new System.EventHandler(this.ToolStripMenuItem_RemoveSel_Click);
            // 
            // ToolStripMenuItem_InvertSel
            // 
            this.ToolStripMenuItem_InvertSel.Name = "ToolStripMenuItem_InvertSel";
            this.ToolStripMenuItem_InvertSel.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItem_InvertSel.Click += new System.EventHandler(this.ToolStripMenuItem_InvertSel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.button_License);
            this.panel1.Controls.Add(this.button_Help);
            this.panel1.Controls.Add(this.Verze);
            this.panel1.Controls.Add(this.button_DeleteLog);
            this.panel1.Controls.Add(this.button_Log);
            this.panel1.Controls.Add(this.button_RunPostScript);
            this.panel1.Controls.Add(this.button_Konec);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.button_LoadConfiguration);
            this.panel1.Controls.Add(this.button_SaveConfiguration);
            this.panel1.Controls.Add(this.button_Import);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 467);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 53);
            this.panel1.TabIndex = 15;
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
            // button_Log
            // 
            this.button_Log.Location = new System.Drawing.Point(319, 18);
            this.button_Log.Name = "button_Log";
            this.button_Log.Size = new System.Drawing.Size(60, 23);
            this.button_Log.TabIndex = 3;
            this.button_Log.Text = "&Log";
            this.button_Log.UseVisualStyleBackColor = true;
            this.button_Log.Click += new System.EventHandler(this.button_Log_Click);
            // 
            // button_DeleteLog
            // 
            this.button_DeleteLog.Location = new System.Drawing.Point(385, 18);
            this.button_DeleteLog.Name = "button_DeleteLog";
            this.button_DeleteLog.Size = new System.Drawing.Size(60, 23);
            this.button_DeleteLog.TabIndex = 4;
            this.button_DeleteLog.Text = "Smazat";
            this.button_DeleteLog.UseVisualStyleBackColor = true;
            this.button_DeleteLog.Click += new System.EventHandler(this.button_DeleteLog_Click);
            // 
            // Verze
            // 
            this.Verze.AutoSize = true;
            this.Verze.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Verze.Location = new System.Drawing.Point(450, 23);
            this.Verze.Name = "Verze";
            this.Verze.Size = new System.Drawing.Size(34, 13);
            this.Verze.TabIndex = 5;
            this.Verze.Text = "Verze";
            // 
            // button_Help
            // 
            this.button_Help.BackgroundImage = global::RUIANApp.Properties.Resources.help;
            this.button_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Help.FlatAppearance.BorderSize = 0;
            this.button_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Help.Location = new System.Drawing.Point(490, 10);
            this.button_Help.Margin = new System.Windows.Forms.Padding(0);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(40, 40);
            this.button_Help.TabIndex = 6;
            this.button_Help.UseVisualStyleBackColor = true;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // button_License
            // 
            this.button_License.BackgroundImage = global::RUIANApp.Properties.Resources.infobutton;
            this.button_License.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_License.FlatAppearance.BorderSize = 0;
            this.button_License.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_License.Location = new System.Drawing.Point(532, 10);
            this.button_License.Margin = new System.Windows.Forms.Padding(0);
            this.button_License.Name = "button_License";
            this.button_License.Size = new System.Drawing.Size(40, 40);
            this.button_License.TabIndex = 7;
            this.button_License.UseVisualStyleBackColor = true;
            this.button_License.Click += new System.EventHandler(this.button_License_Click);
            // 
            // button_RunPostScript
            // 
            this.button_RunPostScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_RunPostScript.Location = new System.Drawing.Point(575, 18);
            this.button_RunPostScript.Name = "button_RunPostScript";
            this.button_RunPostScript.Size = new System.Drawing.Size(135, 23);
            this.button_RunPostScript.TabIndex = 8;
            this.button_RunPostScript.Text = "SPUSTIT POST-SKRIPT";
            this.button_RunPostScript.UseVisualStyleBackColor = true;
            this.button_RunPostScript.Click += new System.EventHandler(this.button_RunPostScript_Click);
            // 
            // button_Import
            // 
            this.button_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Import.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_Import.Location = new System.Drawing.Point(716, 18);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(85, 23);
            this.button_Import.TabIndex = 9;
            this.button_Import.Text = "SPUSTIT";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // button_Konec
            // 
            this.button_Konec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Konec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Konec.Location = new System.Drawing.Point(807, 18);
            this.button_Konec.Name = "button_Konec";
            this.button_Konec.Size = new System.Drawing.Size(75, 23);
            this.button_Konec.TabIndex = 10;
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
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.button_Konec;
            this.ClientSize = new System.Drawing.Size(894, 520);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_Obce);
            this.Controls.Add(this.groupBox_Options);
            this.Controls.Add(this.groupBox_Categories);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RaldeRio - Import RÚIAN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_Categories.ResumeLayout(false);
            this.groupBox_Options.ResumeLayout(false);
            this.groupBox_Options.PerformLayout();
            this.groupBox_Obce.ResumeLayout(false);
            this.groupBox_Obce.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Obce)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_EditConnString;
        private System.Windows.Forms.Button button_TestConnStr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_SRID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_RUIAN_Date;
        private System.Windows.Forms.TextBox textBox_ConnectionString;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_DatabaseType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_TmpFolder;
        private System.Windows.Forms.Button button_TmpFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_LogFolder;
        private System.Windows.Forms.Button button_LogFolder;
        private System.Windows.Forms.GroupBox groupBox_Categories;
        private System.Windows.Forms.CheckedListBox checkedListBox_Categories;
        private System.Windows.Forms.GroupBox groupBox_Options;
        private System.Windows.Forms.CheckBox checkBox_DeleteAll;
        private System.Windows.Forms.CheckBox checkBox_Import;
        private System.Windows.Forms.CheckBox checkBox_DownloadAndImport;
        private System.Windows.Forms.CheckBox checkBox_TryToReadDataFromDiskAtFirst;
        private System.Windows.Forms.CheckBox checkBox_RemoveFileAfterImport;
        private System.Windows.Forms.CheckBox checkBox_RemoveEmptyGeoms;
        private System.Windows.Forms.CheckBox checkBox_StopOnError;
        private System.Windows.Forms.CheckBox checkBox_RectifyGeom;
        private System.Windows.Forms.CheckBox checkBox_RemoveDuplicity;
        private System.Windows.Forms.CheckBox checkBox_RunPostScript;
        private System.Windows.Forms.TextBox textBox_PostScript;
        private System.Windows.Forms.Button button_SelectScript;
        private System.Windows.Forms.GroupBox groupBox_Obce;
        private System.Windows.Forms.Label label_Filter;
        private System.Windows.Forms.TextBox textBox_Filter;
        private System.Windows.Forms.Label label_RecordsNumber;
        private System.Windows.Forms.DataGridView dataGridView_Obce;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Vybrat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Nazev;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RemoveSel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_InvertSel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_LoadConfiguration;
        private System.Windows.Forms.Button button_SaveConfiguration;
        private System.Windows.Forms.Button button_Log;
        private System.Windows.Forms.Button button_DeleteLog;
        private System.Windows.Forms.Label Verze;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.Button button_License;
        private System.Windows.Forms.Button button_RunPostScript;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Button button_Konec;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolTip toolTip_Rectify;
        private System.Windows.Forms.ToolTip toolTip_Import;
        private System.Windows.Forms.ToolTip toolTip_TestConnStr;
        private System.Windows.Forms.ToolTip toolTip_Log;
        private System.Windows.Forms.ToolTip toolTip_RemoveDuplicity;
        private System.Windows.Forms.ToolTip toolTip_RunPostScript;
    }
}
