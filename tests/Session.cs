/*
 * Starts Word with the add-in on a new STA thread for each test, runs the test body there, and
 * rethrows any failure on the calling thread with its original stack trace. The polling timer
 * keeps ticking while a modal message box is open, because the box runs its own message loop on
 * the same thread; that is how prompts raised inside a click get answered. Tests run one at a time
 * because the add-in keeps its state in statics and all tests share the registry and folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SaveMe.Tests
{
    // One start of the stand-in Word with the add-in, on a thread of its own. Message boxes are
    // answered from Answers (else with their first button) and their texts kept in Messages.
    class Session
    {
        public const string Key = "HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!";
        public static readonly string Home = AddinModule.MyDocumentsPath;
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> Answers = new Queue<string>();
        public WordWindow.WordWindow Word;

        /// <summary>
        /// Single throws unless the add-in has exactly one ribbon tab.
        /// </summary>
        public string Caption { get { return Word.Module.GetContainer().Components.OfType<ADXRibbonTab>().Single().Caption; } }

        public static System.Timers.Timer Timer
        {
            // Read by reflection from the add-in's private static aTimer, so it always returns the
            // timer of the most recent start.
            get { return (System.Timers.Timer)typeof(AddinModule).GetField("aTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        public static string Docx(string folder)
        {
            return Path.Combine(Home, "SaveMe!", "Docx", folder);
        }

        // live: begun behind the trial check, which offline always ends expired.
        public static void Run(bool live, Action<Session> test, params string[] files)
        {
            var s = new Session();
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (o, e) => s.Answer();
                timer.Start();
                try
                {
                    s.Word = new WordWindow.WordWindow(files);
                    // Cleared after the window is built, where the trial check has run, and before
                    // it is shown.
                    if (live) AddinModule.expired = false;
                    s.Word.Show();
                    test(s);
                }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally
                {
                    // Copied to an array first because closing a form removes it from OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
                    timer.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error?.Throw();
        }

        void Answer()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
            {
                // The text is read from a private field of the box.
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                var buttons = box.Controls.OfType<Button>().ToList();
                // A queued answer is used only when a button carries its text: with "Yes" queued
                // and a box showing only OK, OK is pressed and "Yes" waits for the next box.
                Button button = buttons.FirstOrDefault(b => Answers.Count > 0 && b.Text == Answers.Peek());
                if (button != null) Answers.Dequeue();
                (button ?? buttons[0]).PerformClick();
            }
        }

        public static string Document(string name, string text)
        {
            string path = Path.Combine(Home, "docs", name);
            // Creates any subfolders in name, so a name such as Content.Outlook\Mail.txt gets its
            // own folder.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public T Ribbon<T>(string caption) where T : ADXRibbonControl
        {
            return Word.Module.GetContainer().Components.OfType<T>().First(c => c.Caption == caption);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; indexing the result throws when no control has that
            // name.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }
    }
}
