/*
 * Deletes backup files older than a chosen number of days. Clean Up asks for confirmation, then
 * walks the subfolders of AddinModule.SaveMeDocxPath except the one for unnamed documents, deletes
 * the files written before the cutoff and reports how many it deleted. Any exception ends the
 * walk, and the error is shown and logged. Closing the form sets AddinModule.ffrmCleanupBackups
 * back to null.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SaveMe
{
    public partial class frmCleanupBackups : System.Windows.Forms.Form
    {
        public frmCleanupBackups()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }


        private void frmCleanupBackups_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddinModule.ffrmCleanupBackups = null;
        }


        private void btnCleanUp_Click(object sender, EventArgs e)
        {
            int days = (int)numDays.Value;

            // Button2 makes No the default, so pressing Enter cancels the deletion.
            DialogResult r = MessageBox.Show("Delete the backups older than " + days.ToString() + " days ?", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.No)
                return;

            try
            {
                int deleted = 0;
                // The cutoff is in local time, as File.GetLastWriteTime is. With 30 days, a file
                // last written 31 days ago is deleted and one written 29 days ago is kept.
                DateTime olderThan = DateTime.Now.AddDays(-days);

                // _WithoutName holds the only saved copy of documents that never had a name: it is left alone
                foreach (string folder in Directory.GetDirectories(AddinModule.SaveMeDocxPath))
                {
                    // GetDirectories gives full paths, so only the last folder name plus a
                    // backslash is compared. This matches only if SaveMeFolderWithoutName is a
                    // bare folder name ending in a backslash.
                    if (Path.GetFileName(folder) + "\\" == AddinModule.SaveMeFolderWithoutName)
                        continue;

                    // Only files directly inside each subfolder are checked; files at the root and
                    // in deeper folders stay.
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        if (File.GetLastWriteTime(file) < olderThan)
                        {
                            File.Delete(file);
                            deleted++;
                        }
                    }
                }

                AddinModule.logger.Info("User Cleaned Up " + deleted.ToString() + " Backups");

                if (deleted == 0)
                    MessageBox.Show("No backups older than " + days.ToString() + " days !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(deleted.ToString() + " backups deleted !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ecx)
            {
                // Files deleted before the failure stay deleted, and no count is logged.
                MessageBox.Show("CleanupBackups: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                AddinModule.loggerError.Info("CleanupBackups " + ecx.Message);
            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
