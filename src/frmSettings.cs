/*
 * Lets the user switch two add-in options that live as static flags on AddinModule. Load copies
 * the flags into the check boxes. Each box's change handler writes its new value back to the flag
 * and saves it in the registry, under the same key Clean uses for the installation id. Closing the
 * form sets AddinModule.ffrmSettings back to null.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SaveMe
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        public frmSettings()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }


        private void frmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddinModule.ffrmSettings = null;
        }


        private void frmSettings_Load(object sender, EventArgs e)
        {
            chkIgnoreDocumentsAsOutlookAttachments.Checked = AddinModule.chkIgnoreDocumentsAsOutlookAttachments;
            chkAutoSaveDocsWithoutName.Checked = AddinModule.chkAutoSaveDocsWithoutName;
        }


        private void chkIgnoreDocumentsAsOutlookAttachments_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in Load raises this handler. The flag already equals the box at that
            // point, so returning here keeps Load from writing to the registry.
            if (AddinModule.chkIgnoreDocumentsAsOutlookAttachments == chkIgnoreDocumentsAsOutlookAttachments.Checked)
                return;

            // The flag changes before the save, so a failed registry write still leaves the new
            // value in effect for this session.
            AddinModule.chkIgnoreDocumentsAsOutlookAttachments = chkIgnoreDocumentsAsOutlookAttachments.Checked;
            SaveSetting("chkIgnoreDocumentsAsOutlookAttachments", chkIgnoreDocumentsAsOutlookAttachments.Checked);
        }


        private void chkAutoSaveDocsWithoutName_CheckedChanged(object sender, EventArgs e)
        {
            if (AddinModule.chkAutoSaveDocsWithoutName == chkAutoSaveDocsWithoutName.Checked)
                return;

            AddinModule.chkAutoSaveDocsWithoutName = chkAutoSaveDocsWithoutName.Checked;
            SaveSetting("chkAutoSaveDocsWithoutName", chkAutoSaveDocsWithoutName.Checked);
        }


        private static void SaveSetting(string name, bool value)
        {
            try
            {
                // The value is stored as the string "true" or "false" (REG_SZ), not as a number.
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", name, value ? "true" : "false");
                AddinModule.logger.Info("User Set " + name + " to " + value.ToString());
            }
            catch (Exception ecx)
            {
                MessageBox.Show("Settings: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                AddinModule.loggerError.Info("Settings " + ecx.Message);
            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
