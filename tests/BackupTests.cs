using System;
using System.IO;
using System.Text.RegularExpressions;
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
                s.Word.Word.ActiveDocument.Text = "second draft";
                s.Word.Perform("Backup Now (Alt - A)");
            }, doc);

            string[] backups = Directory.GetFiles(Path.Combine(Session.Home, "SaveMe!", "Docx", "Report"));
            Assert.Single(backups);
            Assert.Matches(@"^Report_\d{4}-\d\d-\d\d-\w+_\d\d-\d\d-\d\d\.txt$", Path.GetFileName(backups[0]));
            Assert.Equal("second draft", File.ReadAllText(backups[0]));
            Assert.Equal("second draft", File.ReadAllText(doc));
        }
    }
}
