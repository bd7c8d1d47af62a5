/*
 * Checks the ribbon commands: first start, the Auto Save toggle, the minutes box, the
 * show-autosaves button and feedback. Results are read back from the tab caption, the ribbon
 * controls, the registry values under Session.Key and the add-in's timer.
 */
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using Microsoft.Win32;
using Xunit;

namespace SaveMe.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void StartMakesTheFoldersAndDefaultsAndOfflineEndsExpired()
        {
            // Removing the settings key and the SaveMe! folder makes the add-in start with no
            // stored settings or folders.
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\SelraFen\\SaveMe!", false);
            if (Directory.Exists(Path.Combine(Session.Home, "SaveMe!"))) Directory.Delete(Path.Combine(Session.Home, "SaveMe!"), true);
            string doc = Session.Document("Start.txt", "text");
            Session.Run(false, s =>
            {
                Assert.Contains(s.Messages, m => m.Contains("needs to access the internet"));
                Assert.Equal("SaveMe! (Expired)", s.Caption);
                Assert.True(s.Ribbon<ADXRibbonCheckBox>("Auto Save").Pressed);
                // While expired, Backup Now makes no folder for the document, though start-up has
                // already created _WithoutName.
                s.Word.Perform("Backup Now (Alt - A)");
            }, doc);

            Assert.True(Directory.Exists(Session.Docx("_WithoutName")));
            Assert.False(Directory.Exists(Session.Docx("Start")));
            // With no stored value, start-up writes the default interval of 15 minutes.
            Assert.Equal("15", Registry.GetValue(Session.Key, "adxRibbonEditBoxAutoSaveMinutes", null));
        }

        [Fact]
        public void AutoSaveUntickedIsStoredAndReadBackAtTheNextStart()
        {
            Registry.SetValue(Session.Key, "adxRibbonCheckBoxAutoSave", "true");
            Session.Run(false, s =>
            {
                // Auto Save was stored as ticked, so this click unticks it.
                s.Word.Perform("Auto Save");
                Assert.Equal("SaveMe! (Disabled)", s.Caption);
            });
            Assert.Equal("false", Registry.GetValue(Session.Key, "adxRibbonCheckBoxAutoSave", null));
            Session.Run(false, s => Assert.False(s.Ribbon<ADXRibbonCheckBox>("Auto Save").Pressed));
        }

        [Fact]
        public void EveryMinutesSetsTheTimerAndFallsBackTo15()
        {
            Session.Run(false, s =>
            {
                s.Word.Perform("Every Minutes:", "5");
                // Minutes convert to milliseconds: 5 gives 5 * 60 * 1000 = 300000.
                Assert.Equal(5 * 60 * 1000, Session.Timer.Interval);
                Assert.Equal("5", Registry.GetValue(Session.Key, "adxRibbonEditBoxAutoSaveMinutes", null));

                // Text that is not a number falls back to 15, and the box is rewritten to show it.
                s.Word.Perform("Every Minutes:", "x");
                Assert.Equal(15 * 60 * 1000, Session.Timer.Interval);
                Assert.Equal("15", s.Ribbon<ADXRibbonEditBox>("Every Minutes:").Text);

                // Zero is refused the same way, storing 15 in place of 0.
                s.Word.Perform("Every Minutes:", "0");
                Assert.Equal("15", Registry.GetValue(Session.Key, "adxRibbonEditBoxAutoSaveMinutes", null));
            });
            Session.Run(false, s => Assert.True(Session.Timer.Enabled));
        }

        [Fact]
        public void ShowAutoSavesAsksForAPeriodFirst()
        {
            Session.Run(false, s =>
            {
                s.Word.Perform("Click to Show");
                Assert.Equal("Please select a date period first.", s.Messages.Last());
            });
        }

        [Fact]
        public void FeedbackFindsTheLogFilesUntilTheyAreGone()
        {
            Session.Run(false, s =>
            {
                s.Word.Perform("Auto Save");
                // Toggled off and straight back on, Auto Save ends as it began.
                s.Word.Perform("Auto Save");
                s.Answers.Enqueue("Yes");
                s.Word.Perform("Send us feedback");
                Assert.Equal("Problem sending the email !", s.Messages.Last());

                // With the logs folder deleted, the command reports that no log files exist.
                Directory.Delete(Path.Combine(AddinModule.CurrentInstance.directoryPath, "logs"), true);
                s.Answers.Enqueue("Yes");
                s.Word.Perform("Send us feedback");
                Assert.Equal("No Log files yet !", s.Messages.Last());
            });
        }
    }
}
