namespace Attendance
{
    partial class FrmBackup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblBackupFolder = new System.Windows.Forms.Label();
            this.txtBackupFolder = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.cmdBrowseFolder = new System.Windows.Forms.Button();
            this.cmdBackup = new System.Windows.Forms.Button();
            this.lblRestoreFile = new System.Windows.Forms.Label();
            this.txtRestoreFile = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.cmdBrowseFile = new System.Windows.Forms.Button();
            this.cmdRestore = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBackupFolder
            // 
            this.lblBackupFolder.AutoSize = true;
            this.lblBackupFolder.Location = new System.Drawing.Point(20, 55);
            this.lblBackupFolder.Name = "lblBackupFolder";
            this.lblBackupFolder.Text = "Backup Folder";
            // 
            // txtBackupFolder
            // 
            this.txtBackupFolder.Location = new System.Drawing.Point(130, 52);
            this.txtBackupFolder.Name = "txtBackupFolder";
            this.txtBackupFolder.Size = new System.Drawing.Size(300, 22);
            this.txtBackupFolder.TabIndex = 0;
            // 
            // cmdBrowseFolder
            // 
            this.cmdBrowseFolder.Location = new System.Drawing.Point(435, 51);
            this.cmdBrowseFolder.Name = "cmdBrowseFolder";
            this.cmdBrowseFolder.Size = new System.Drawing.Size(30, 24);
            this.cmdBrowseFolder.TabIndex = 1;
            this.cmdBrowseFolder.Text = "...";
            this.cmdBrowseFolder.Click += new System.EventHandler(this.cmdBrowseFolder_Click);
            // 
            // cmdBackup
            // 
            this.cmdBackup.Location = new System.Drawing.Point(475, 48);
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Size = new System.Drawing.Size(95, 30);
            this.cmdBackup.TabIndex = 2;
            this.cmdBackup.Text = "&Backup";
            this.cmdBackup.Click += new System.EventHandler(this.cmdBackup_Click);
            // 
            // lblRestoreFile
            // 
            this.lblRestoreFile.AutoSize = true;
            this.lblRestoreFile.Location = new System.Drawing.Point(20, 95);
            this.lblRestoreFile.Name = "lblRestoreFile";
            this.lblRestoreFile.Text = "Backup File";
            // 
            // txtRestoreFile
            // 
            this.txtRestoreFile.Location = new System.Drawing.Point(130, 92);
            this.txtRestoreFile.Name = "txtRestoreFile";
            this.txtRestoreFile.Size = new System.Drawing.Size(300, 22);
            this.txtRestoreFile.TabIndex = 3;
            // 
            // cmdBrowseFile
            // 
            this.cmdBrowseFile.Location = new System.Drawing.Point(435, 91);
            this.cmdBrowseFile.Name = "cmdBrowseFile";
            this.cmdBrowseFile.Size = new System.Drawing.Size(30, 24);
            this.cmdBrowseFile.TabIndex = 4;
            this.cmdBrowseFile.Text = "...";
            this.cmdBrowseFile.Click += new System.EventHandler(this.cmdBrowseFile_Click);
            // 
            // cmdRestore
            // 
            this.cmdRestore.Location = new System.Drawing.Point(475, 88);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(95, 30);
            this.cmdRestore.TabIndex = 5;
            this.cmdRestore.Text = "&Restore";
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(475, 135);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(95, 30);
            this.cmdClose.TabIndex = 6;
            this.cmdClose.Text = "&Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(571, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(552, 6);
            // 
            // FrmBackup
            // 
            this.ClientSize = new System.Drawing.Size(590, 180);
            this.Controls.Add(this.lblBackupFolder);
            this.Controls.Add(this.txtBackupFolder);
            this.Controls.Add(this.cmdBrowseFolder);
            this.Controls.Add(this.cmdBackup);
            this.Controls.Add(this.lblRestoreFile);
            this.Controls.Add(this.txtRestoreFile);
            this.Controls.Add(this.cmdBrowseFile);
            this.Controls.Add(this.cmdRestore);
            this.Controls.Add(this.cmdClose);
            this.Name = "FrmBackup";
            this.Text = "Backup and Restore";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBackupFolder;
        private ElvaRio.WinForms.Views.CrudeTextBox txtBackupFolder;
        private System.Windows.Forms.Button cmdBrowseFolder;
        private System.Windows.Forms.Button cmdBackup;
        private System.Windows.Forms.Label lblRestoreFile;
        private ElvaRio.WinForms.Views.CrudeTextBox txtRestoreFile;
        private System.Windows.Forms.Button cmdBrowseFile;
        private System.Windows.Forms.Button cmdRestore;
        private System.Windows.Forms.Button cmdClose;
    }
}
