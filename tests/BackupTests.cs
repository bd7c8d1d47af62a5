/*
 * Exercises the add-in's backups end to end: a manual Backup Now on a saved file, the refusal on
 * an unsaved one, and the timed backup of the open documents. Settings go into the registry and
 * documents onto disk before Session.Run opens Word, and the results are read from the folders
 * under Session.Docx. The timer test fires the add-in's own timer once through RaiseTimer instead
 * of waiting out the configured interval.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace SaveMe.Tests
{
    public class BackupTests
    {
        [Fact]
        public void BackupNowCopiesTheSavedDocumentIntoItsBackupFolder()
        {
            string doc = Session.Document("Report.txt", "first draft");
            Session.Run(true, s =>
            {
                // The edit exists only in the open document, so finding it in both the backup and
                // the original file below shows the command saves before it copies.
                s.Word.Word.ActiveDocument.Text = "second draft";
                s.Word.Perform("Backup Now (Alt - A)");
            }, doc);

            string[] backups = Directory.GetFiles(Session.Docx("Report"));
            Assert.Single(backups);
            // Expected name: the document's base name, a yyyy-MM-dd date, a run of word
            // characters, an hh-mm-ss time and the original extension.
            Assert.Matches(@"^Report_\d{4}-\d\d-\d\d-\w+_\d\d-\d\d-\d\d\.txt$", Path.GetFileName(backups[0]));
            Assert.Equal("second draft", File.ReadAllText(backups[0]));
            Assert.Equal("second draft", File.ReadAllText(doc));
        }

        [Fact]
        public void BackupNowAsksToSaveAnUnsavedDocumentFirst()
        {
            Session.Run(true, s =>
            {
                s.Word.Perform("Backup Now (Alt - A)");
                Assert.Equal("Please save your Document first !", s.Messages.Last());
            });
        }

        [Fact]
        public void TimerBacksUpTheOpenDocumentsOnlyWhileAutoSaveIsOn()
        {
            Registry.SetValue(Session.Key, "adxRibbonCheckBoxAutoSave", "true");
            Registry.SetValue(Session.Key, "chkAutoSaveDocsWithoutName", "true");
            Registry.SetValue(Session.Key, "chkIgnoreDocumentsAsOutlookAttachments", "true");
            string doc = Session.Document("Auto.txt", "named text");
            // The Content.Outlook folder in this path marks the file as an Outlook attachment, so
            // with the ignore setting on it gets no backup folder.
            string attachment = Session.Document("Content.Outlook\\Mail.txt", "mail text");
            Session.Run(true, s =>
            {
                s.Word.Word.Documents.Add().Text = "Notes about things";
                s.Word.Word.Documents.Open(attachment);
                // A second unnamed document with the same text is saved under the first one's name
                // plus a " (1)" suffix.
                s.Word.Word.Documents.Add().Text = "Notes about things";
                RaiseTimer();
                Assert.Equal("named text", File.ReadAllText(Directory.GetFiles(Session.Docx("Auto")).Single()));
                Assert.Equal("Notes about things", File.ReadAllText(Path.Combine(Session.Docx("_WithoutName"), "Notes about things.docx")));
                Assert.True(File.Exists(Path.Combine(Session.Docx("_WithoutName"), "Notes about things (1).docx")));
                Assert.False(Directory.Exists(Session.Docx("Mail")));

                s.Word.Perform("Auto Save");
                // Backup names only go down to the second, so waiting past one second means any
                // new backup would show up as a second file.
                Thread.Sleep(1100);
                RaiseTimer();
                Assert.Single(Directory.GetFiles(Session.Docx("Auto")));
                Assert.False(Directory.Exists(Session.Docx("Notes about things")));
            }, doc);
        }

        // The auto-save timer's own event, raised by the timer.
        static void RaiseTimer()
        {
            var done = new ManualResetEventSlim();
            System.Timers.ElapsedEventHandler handler = (o, e) => done.Set();
            Session.Timer.Elapsed += handler;
            // AutoReset false with a 1 ms interval makes the timer fire once almost at once and
            // then stop.
            Session.Timer.AutoReset = false;
            Session.Timer.Interval = 1;
            Session.Timer.Enabled = true;
            Assert.True(done.Wait(10000));
            Session.Timer.Elapsed -= handler;
        }
    }
}
