/*
 * Works the add-in's compare, settings, cleanup and license dialogs by control name through
 * Session.Find and Session.Click. Each dialog is reached through a static form field on
 * AddinModule, which is null again once the dialog closes. Answers for the message boxes that a
 * click will raise are queued before that click, in the order the boxes appear.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SaveMe.Tests
{
    public class FormTests
    {
        [Fact]
        public void CompareMakesANewDocumentWithTheEditsSinceTheChosenBackup()
        {
            string doc = Session.Document("Cmp.txt", "alpha beta gamma");
            Session.Run(true, s =>
            {
                // The backup is taken before the edit, so comparing against it shows the words
                // removed and added since.
                s.Word.Perform("Backup Now (Alt - A)");
                s.Word.Word.ActiveDocument.Text = "alpha gamma delta";
                s.Word.Word.ActiveDocument.Save();
                s.Word.Perform("Compare");
                DataGridView grid = Session.Find<DataGridView>(AddinModule.ffrmCompare, "dataGridView1");
                Assert.StartsWith("Cmp_", (string)grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                grid.Rows[0].Selected = true;
                Session.Click(AddinModule.ffrmCompare, "buttonCompare");

                Assert.Null(AddinModule.ffrmCompare);
                Assert.Equal(2, s.Word.Word.Documents.Count);
                // Deleted words appear as [-...-] and inserted ones as {+...+}: beta was dropped
                // and delta added.
                Assert.Equal("alpha [-beta-] gamma {+delta+}", s.Word.Word.ActiveDocument.Text);
                // Closing the dialog writes its left position as a DWORD, under a key separate
                // from Session.Key.
                Assert.IsType<int>(Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", "frmCompare_FormLeft", null));

                // A new unnamed document has no backups, so Compare only reports that.
                s.Word.Word.Documents.Add();
                s.Word.Perform("Compare");
                Assert.Equal("No backups for this document yet !", s.Messages.Last());
            }, doc);
        }

        [Fact]
        public void SettingsShowAndStoreTheOptions()
        {
            Registry.SetValue(Session.Key, "chkAutoSaveDocsWithoutName", "true");
            Session.Run(false, s =>
            {
                s.Word.Perform("Settings");
                Form form = AddinModule.ffrmSettings;
                Assert.Equal(AddinModule.chkIgnoreDocumentsAsOutlookAttachments, Session.Find<CheckBox>(form, "chkIgnoreDocumentsAsOutlookAttachments").Checked);
                CheckBox withoutName = Session.Find<CheckBox>(form, "chkAutoSaveDocsWithoutName");
                Assert.True(withoutName.Checked);
                withoutName.Checked = false;
                // Unticking the box updates the static setting at once, without closing the
                // dialog.
                Assert.False(AddinModule.chkAutoSaveDocsWithoutName);
                Session.Click(form, "btnClose");
                Assert.Null(AddinModule.ffrmSettings);
            });
            // Forcing the static back to true shows that the next start reloads it from the
            // registry, where the unticked value was stored.
            AddinModule.chkAutoSaveDocsWithoutName = true;
            Session.Run(false, s => Assert.False(AddinModule.chkAutoSaveDocsWithoutName));
        }

        [Fact]
        public void CleanupDeletesOnlyOlderBackupsOutsideWithoutName()
        {
            Directory.CreateDirectory(Session.Docx("Old"));
            Directory.CreateDirectory(Session.Docx("_WithoutName"));
            string old = Path.Combine(Session.Docx("Old"), "Old_1.txt"), recent = Path.Combine(Session.Docx("Old"), "Old_2.txt");
            string unnamed = Path.Combine(Session.Docx("_WithoutName"), "Kept.docx");
            foreach (string file in new[] { old, recent, unnamed }) File.WriteAllText(file, "x");
            // Only these two files are aged 40 days; the other keeps the current time, so it
            // counts as recent.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
            File.SetLastWriteTime(unnamed, DateTime.Now.AddDays(-40));
            Session.Run(false, s =>
            {
                s.Word.Perform("Cleanup Backups");
                // Declining the confirmation must leave every file in place.
                s.Answers.Enqueue("No");
                Session.Click(AddinModule.ffrmCleanupBackups, "btnCleanUp");
                Assert.True(File.Exists(old));

                s.Answers.Enqueue("Yes");
                Session.Click(AddinModule.ffrmCleanupBackups, "btnCleanUp");
                // Of the two aged files, only the one outside _WithoutName is deleted.
                Assert.Equal("1 backups deleted !", s.Messages.Last());
            });
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            Assert.True(File.Exists(unnamed));
        }

        [Fact]
        public void LicenseChecksTheFormAndRegistrationIsRefusedOffline()
        {
            Session.Run(false, s =>
            {
                s.Word.Perform("License");
                Form form = AddinModule.ffrmLicense;
                TextBox mail = Session.Find<TextBox>(form, "MailTextBox"), license = Session.Find<TextBox>(form, "licenseTextBox");
                // The checks run in order: an empty email, then an empty license, then a malformed
                // email, each stopping at the first failure.
                mail.Text = "";
                license.Text = "";
                Session.Click(form, "btnVerify");
                Assert.Equal("Please fill in 'Your Email'", s.Messages.Last());
                mail.Text = "me@example.com";
                Session.Click(form, "btnVerify");
                Assert.Equal("Please fill in 'Your License'", s.Messages.Last());
                mail.Text = "not an email";
                license.Text = "KEY-123";
                Session.Click(form, "btnVerify");
                Assert.Equal("Please type a valid email", s.Messages.Last());

                mail.Text = "me@example.com";
                // A valid form raises two prompts, answered Yes and then No in the order they
                // appear.
                s.Answers.Enqueue("Yes");
                s.Answers.Enqueue("No");
                Session.Click(form, "btnVerify");
                Assert.StartsWith("Your License Cannot be Registered !", s.Messages.Last());
                Assert.False(AddinModule.agorasmeno);
            });
        }
    }
}
