// Stand-in for Microsoft Word as the add-in's host, and the program's start. It opens the files
// named on its command line (a new unnamed document when none is given), creates the add-in
// from its ProgId as Word does, hands it the stand-in Word (stubs/Word) and raises
// AddinInitialize, then shows the add-in's ribbon tab as WinForms controls, the active
// document's text and the list of open documents. Nothing more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using Word = Microsoft.Office.Interop.Word;

namespace WordWindow
{
    /// <summary>
    /// Only buttons, check boxes, edit boxes, drop-downs and labels are drawn, where Word's ribbon
    /// also shows separators and other controls. Only Alt key combinations reach the add-in's
    /// keyboard shortcuts.
    /// </summary>
    public class WordWindow : Form
    {
        public readonly Word.Application Word = new Word.Application();
        public readonly ADXAddinModule Module;
        readonly ADXRibbonTab tab;
        readonly List<Action> updates = new List<Action>();
        readonly Label tabCaption = new Label { AutoSize = true, Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold) };
        readonly ListBox documents = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
        readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both };

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new WordWindow(args));
        }

        public WordWindow(params string[] files)
        {
            foreach (string file in files) Word.Documents.Open(Path.GetFullPath(file));
            if (files.Length == 0) Word.Documents.Add();

            Module = CreateAddin("SaveMe.AddinModule");
            Module.OnConnection(Word);
            tab = Module.GetContainer().Components.OfType<ADXRibbonTab>().First();

            Text = "Word";
            Size = new System.Drawing.Size(1100, 700);
            KeyPreview = true;
            var ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ribbon.Controls.Add(tabCaption);
            foreach (ADXRibbonControl group in tab.Controls)
            {
                var box = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
                foreach (ADXRibbonControl c in group.Controls) Render(c, box);
                var frame = new GroupBox { Text = group.Caption, AutoSize = true };
                frame.Controls.Add(box);
                box.Location = new System.Drawing.Point(3, 16);
                ribbon.Controls.Add(frame);
            }
            var newDocument = new Button { Text = "New Document", Dock = DockStyle.Bottom };
            newDocument.Click += (s, e) => { Word.Documents.Add(); Sync(); };
            documents.SelectedIndexChanged += (s, e) => { if (documents.SelectedItem != null && documents.SelectedItem != Word.Documents.Active) { Word.Documents.Active = (Word.Document)documents.SelectedItem; Sync(); } };
            text.TextChanged += (s, e) => { if (Word.Documents.Active != null) Word.Documents.Active.Text = text.Text; };
            var side = new Panel { Dock = DockStyle.Left, Width = 220 };
            side.Controls.Add(documents);
            side.Controls.Add(newDocument);
            Controls.Add(text);
            Controls.Add(side);
            Controls.Add(ribbon);
            Sync();
        }

        /// <summary>
        /// Loads every DLL beside the executable and creates the first type whose ProgId attribute
        /// matches, where Word looks the add-in up through its registry entries.
        /// </summary>
        static ADXAddinModule CreateAddin(string progId)
        {
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try { types = Assembly.Load(AssemblyName.GetAssemblyName(dll)).GetTypes(); }
                catch (Exception) { continue; }
                foreach (Type t in types)
                    if (t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == progId))
                        return (ADXAddinModule)Activator.CreateInstance(t);
            }
            throw new InvalidOperationException("No add-in has the ProgId " + progId);
        }

        void Render(ADXRibbonControl c, Control box)
        {
            Control ui;
            if (c is ADXRibbonButton)
            {
                ui = new Button { AutoSize = true };
                ui.Click += (s, e) => Act(c, null);
                updates.Add(() => ui.Text = c.Caption);
            }
            else if (c is ADXRibbonCheckBox check)
            {
                var ui2 = new CheckBox { AutoSize = true, AutoCheck = false, Text = c.Caption };
                ui2.Click += (s, e) => Act(c, null);
                updates.Add(() => ui2.Checked = check.Pressed);
                ui = ui2;
            }
            else if (c is ADXRibbonEditBox edit)
            {
                var input = new TextBox { Width = 40, MaxLength = edit.MaxLength };
                input.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && input.Text != edit.Text) Act(c, input.Text); };
                input.Leave += (s, e) => { if (input.Text != edit.Text) Act(c, input.Text); };
                updates.Add(() => input.Text = edit.Text);
                ui = new FlowLayoutPanel { AutoSize = true };
                ui.Controls.Add(new Label { Text = c.Caption, AutoSize = true });
                ui.Controls.Add(input);
            }
            else if (c is ADXRibbonDropDown list)
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.AddRange(list.Items.Select(i => i.Caption).ToArray());
                combo.SelectionChangeCommitted += (s, e) => Act(c, list.Items[combo.SelectedIndex].Id);
                updates.Add(() => combo.SelectedIndex = list.Items.FindIndex(i => i.Id == list.SelectedItemId));
                ui = combo;
            }
            else if (c is ADXRibbonLabel)
            {
                ui = new Label { AutoSize = true };
                updates.Add(() => ui.Text = c.Caption);
            }
            else return;
            updates.Add(() => { ui.Visible = c.Visible; ui.Enabled = c.Enabled; });
            box.Controls.Add(ui);
        }

        void Act(ADXRibbonControl c, string value)
        {
            c.Perform(value);
            Sync();
        }

        // What the user does on the ribbon: the visible control with that caption, or the drop-down
        // item with that caption; value is the text typed into an edit box.
        public void Perform(string caption, string value = null)
        {
            foreach (ADXRibbonControl c in tab.Controls.SelectMany(g => g.Controls).Where(c => c.Visible))
            {
                ADXRibbonItem item = (c as ADXRibbonDropDown)?.Items.FirstOrDefault(i => i.Caption == caption);
                if (item != null) { Act(c, item.Id); return; }
                if (c.Caption == caption) { Act(c, value); return; }
            }
            throw new ArgumentException("No visible ribbon control " + caption);
        }

        // A keyboard shortcut such as "Alt+A".
        public bool Shortcut(string keys)
        {
            ADXKeyboardShortcut shortcut = Module.GetContainer().Components.OfType<ADXKeyboardShortcut>().FirstOrDefault(k => k.ShortcutText == keys);
            if (shortcut == null) return false;
            shortcut.PerformAction();
            Sync();
            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.Modifiers) == Keys.Alt && Shortcut("Alt+" + (keyData & Keys.KeyCode))) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void Sync()
        {
            tabCaption.Text = tab.Caption;
            updates.ForEach(u => u());
            documents.Items.Clear();
            documents.Items.AddRange(Word.Documents.Cast<object>().ToArray());
            documents.SelectedItem = Word.Documents.Active;
            text.Text = Word.Documents.Active?.Text ?? "";
        }
    }
}
