namespace RUIANApp
{
    partial class SelectScriptForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectScriptForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Konec = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.ToolStripMenuItem_RemoveSel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_InvertSel = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_Path = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_BrowseForScriptFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.button_Konec);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 53);
            this.panel1.TabIndex = 15;
            // 
            // button_Konec
            // 
            this.button_Konec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Konec.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Konec.Location = new System.Drawing.Point(421, 18);
            this.button_Konec.Name = "button_Konec";
            this.button_Konec.Size = new System.Drawing.Size(75, 23);
            this.button_Konec.TabIndex = 4;
            this.button_Konec.Text = "OK";
            this.button_Konec.UseVisualStyleBackColor = true;
            this.button_Konec.Click += new System.EventHandler(this.button_Konec_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(508, 2);
            this.label5.TabIndex = 0;
            this.label5.Text = "label5";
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
            // textBox_Path
            // 
            this.textBox_Path.Location = new System.Drawing.Point(8, 40);
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.Size = new System.Drawing.Size(488, 20);
            this.textBox_Path.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Cesta ke skriptu:";
            // 
            // button_BrowseForScriptFile
            // 
            this.button_BrowseForScriptFile.Location = new System.Drawing.Point(464, 72);
            this.button_BrowseForScriptFile.Name = "button_BrowseForScriptFile";
            this.button_BrowseForScriptFile.Size = new System.Drawing.Size(36, 23);
            this.button_BrowseForScriptFile.TabIndex = 18;
            this.button_BrowseForScriptFile.Text = "...";
            this.button_BrowseForScriptFile.UseVisualStyleBackColor = true;
            this.button_BrowseForScriptFile.Click += new System.EventHandler(this.button_BrowseForScriptFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "SQL soubor (*.sql)|*.sql|Všechny soubory (*.*)|*.*";
            this.openFileDialog1.ShowReadOnly = true;
            this.openFileDialog1.Title = "Výběr skriptu";
            // 
            // SelectScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.button_Konec;
            this.ClientSize = new System.Drawing.Size(508, 166);
            this.Controls.Add(this.button_BrowseForScriptFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Path);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectScriptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RaldeRio - Výběr post-skriptu";
            this.Load += new System.EventHandler(this.SelectScriptForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_Konec;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RemoveSel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_InvertSel;
        private System.Windows.Forms.TextBox textBox_Path;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_BrowseForScriptFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
