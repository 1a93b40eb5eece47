/*
 * Copies the database file to a backup and copies a chosen backup back over it. DatabaseFile
 * locates that file by reading the Data Source from the connection string. The two browse buttons
 * only fill the folder and file text boxes, which the Backup and Restore handlers then read. Both
 * copy steps run inside try blocks, so any error, including a bad connection string, is shown as a
 * failure message instead of being thrown.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using Attendance.BLL;
using ElvaRio.WinForms.Views;

namespace Attendance
{
    /// <summary>
    /// Backs up the database file into a chosen folder, named backup_yyyyMMdd_HHmmss.db as the
    /// automatic backup on closing names it, and restores a chosen backup over the database file.
    /// </summary>
    public partial class FrmBackup : FormBase
    {
        public FrmBackup()
        {
            InitializeComponent();
            // Starts from the Backup_location setting, which frmCompanyInfo edits.
            txtBackupFolder.Text = DbAppSetting.Backup_location;
        }

        /// <summary>The file the program works on: the Data Source of its connection string.</summary>
        private static string DatabaseFile()
        {
            // The builder parses the key=value pairs. Its indexer throws if the string has no
            // "Data Source" key. GetFullPath resolves a relative path against the current
            // directory.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = GlobalResources.ConnectionString };
            return Path.GetFullPath(builder["Data Source"].ToString());
        }

        private void cmdBrowseFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = txtBackupFolder.Text })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtBackupFolder.Text = dlg.SelectedPath;
        }

        private void cmdBrowseFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Backup (*.db)|*.db|All files (*.*)|*.*", InitialDirectory = txtBackupFolder.Text })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtRestoreFile.Text = dlg.FileName;
        }

        private void cmdBackup_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty. The untrimmed text is used from here on.
            if (txtBackupFolder.Text.Trim().Length == 0)
            {
                MsgBox.Show(this, "Please choose the backup folder.", MessageBoxButtons.OK);
                return;
            }
            try
            {
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(txtBackupFolder.Text))
                    Directory.CreateDirectory(txtBackupFolder.Text);
                // The name has one-second resolution, so two backups made in the same second share
                // one name, and the overwrite flag below lets the second replace the first.
                string targetPath = Path.Combine(txtBackupFolder.Text, $"backup_{DateTime.Now:yyyyMMdd_HHmmss}.db");
                File.Copy(DatabaseFile(), targetPath, true);
                MsgBox.Show(this, "Backup completed successfully: " + targetPath, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MsgBox.Show(this, "Backup failed: " + ex.Message, MessageBoxButtons.OK);
            }
        }

        private void cmdRestore_Click(object sender, EventArgs e)
        {
            // File.Exists is false for empty text, so this single check also covers a blank box.
            if (!File.Exists(txtRestoreFile.Text))
            {
                MsgBox.Show(this, "Please choose the backup file to restore.", MessageBoxButtons.OK);
                return;
            }
            if (MsgBox.Show(this, "The data now in use is replaced by the backup. Do you want to restore it?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // Overwrites the live database file in place, with no copy of it kept first.
                File.Copy(txtRestoreFile.Text, DatabaseFile(), true);
                MsgBox.Show(this, "Restore completed successfully.", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MsgBox.Show(this, "Restore failed: " + ex.Message, MessageBoxButtons.OK);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
