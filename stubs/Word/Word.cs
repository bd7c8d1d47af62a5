// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word), which no
// registry reachable here serves. It holds only the types and members that src/AddinModule.cs
// and src/frmCompare.cs use, and does Word's part for real on documents kept as plain text in
// their files, whatever the extension. stubs/WordWindow shows it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Each enumeration keeps only the value the add-in passes, unlike Word's interop, where they
    /// list many values. View and Options only store what is set and change no display, unlike
    /// Word's.
    /// </summary>
    public enum WdRevisionsMode { wdInLineRevisions }
    public enum WdRevisionsView { wdRevisionsViewFinal }
    public enum WdInsertedTextMark { wdInsertedTextMarkItalic }
    public enum WdDeletedTextMark { wdDeletedTextMarkStrikeThrough }
    public enum WdColorIndex { wdBlue, wdRed }
    public enum WdCompareDestination { wdCompareDestinationNew }
    public enum WdGranularity { wdGranularityWordLevel }

    public interface _Application
    {
        Document ActiveDocument { get; }
        Documents Documents { get; }
        Window ActiveWindow { get; }
        Options Options { get; }
        Document CompareDocuments(Document OriginalDocument, Document RevisedDocument, WdCompareDestination Destination,
            WdGranularity Granularity, bool CompareFormatting, bool CompareCaseChanges, bool CompareWhitespace,
            bool CompareTables, bool CompareHeaders, bool CompareFootnotes, bool CompareTextboxes, bool CompareFields,
            bool CompareComments, bool CompareMoves, string RevisedAuthor, bool IgnoreAllComparisonWarnings);
    }

    public class Application : _Application
    {
        public Documents Documents { get; } = new Documents();
        public Window ActiveWindow { get; } = new Window();
        public Options Options { get; } = new Options();

        public Document ActiveDocument
        {
            get { return Documents.Active ?? throw new COMException("This command is not available because no document is open.", unchecked((int)0x800A1098)); }
        }

        // A new active document with the word-level comparison: [-deleted-] and {+inserted+} words.
        public Document CompareDocuments(Document OriginalDocument, Document RevisedDocument, WdCompareDestination Destination,
            WdGranularity Granularity, bool CompareFormatting, bool CompareCaseChanges, bool CompareWhitespace,
            bool CompareTables, bool CompareHeaders, bool CompareFootnotes, bool CompareTextboxes, bool CompareFields,
            bool CompareComments, bool CompareMoves, string RevisedAuthor, bool IgnoreAllComparisonWarnings)
        {
            string[] a = Words(OriginalDocument.Text), b = Words(RevisedDocument.Text);
            int[,] common = new int[a.Length + 1, b.Length + 1];
            for (int i = a.Length - 1; i >= 0; i--)
                for (int j = b.Length - 1; j >= 0; j--)
                    common[i, j] = a[i] == b[j] ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);
            var words = new List<string>();
            int x = 0, y = 0;
            while (x < a.Length || y < b.Length)
            {
                if (x < a.Length && y < b.Length && a[x] == b[y]) { words.Add(a[x]); x++; y++; }
                else if (y < b.Length && (x == a.Length || common[x, y + 1] >= common[x + 1, y])) words.Add("{+" + b[y++] + "+}");
                else words.Add("[-" + a[x++] + "-]");
            }
            return Documents.Create("", string.Join(" ", words));
        }

        static string[] Words(string text) { return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries); }
    }

    public class Documents : IEnumerable
    {
        readonly List<Document> list = new List<Document>();
        int created;

        public Document Active { get; set; }
        public int Count { get { return list.Count; } }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }

        // A new unnamed document based on the template's text.
        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            string path = Template as string;
            return Create("", string.IsNullOrEmpty(path) ? "" : File.ReadAllText(path));
        }

        public Document Open(object FileName)
        {
            string path = (string)FileName;
            // A missing file opens here as an empty document named by its path, where Word's Open
            // raises an error.
            return Create(path, File.Exists(path) ? File.ReadAllText(path) : "");
        }

        internal Document Create(string fullName, string text)
        {
            var doc = new Document(this, fullName == "" ? "Document" + ++created : fullName, text);
            list.Add(doc);
            return Active = doc;
        }

        internal void Remove(Document doc)
        {
            list.Remove(doc);
            if (Active == doc) Active = list.LastOrDefault();
        }
    }

    public class Document
    {
        readonly Documents owner;
        bool named;

        internal Document(Documents owner, string fullName, string text)
        {
            this.owner = owner;
            named = System.IO.Path.IsPathRooted(fullName);
            FullName = fullName;
            Text = text;
        }

        public string Text { get; set; }
        public string FullName { get; private set; }
        public string Name { get { return System.IO.Path.GetFileName(FullName); } }
        public string Path { get { return named ? System.IO.Path.GetDirectoryName(FullName) : ""; } }
        public Characters Characters { get { return new Characters { Count = Text.Length + 1 }; } }

        public Range Range(object Start = null, object End = null)
        {
            int start = Math.Min(Convert.ToInt32(Start ?? 0), Text.Length);
            int end = Math.Min(Convert.ToInt32(End ?? Text.Length), Text.Length);
            return new Range { Text = Text.Substring(start, Math.Max(end - start, 0)) };
        }

        public void Save() { File.WriteAllText(FullName, Text); }

        public void SaveAs(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null,
            object AddToRecentFiles = null, object WritePassword = null, object ReadOnlyRecommended = null, object EmbedTrueTypeFonts = null,
            object SaveNativePictureFormat = null, object SaveFormsData = null, object SaveAsAOCELetter = null, object Encoding = null,
            object InsertLineBreaks = null, object AllowSubstitutions = null, object LineEnding = null, object AddBiDiMarks = null)
        {
            string path = (string)FileName;
            if (!System.IO.Path.HasExtension(path)) path += ".docx";
            // Writes plain text whatever FileFormat says, where Word writes the chosen format.
            File.WriteAllText(path, Text);
            FullName = path;
            named = true;
        }

        /// <summary>
        /// SaveChanges is ignored and nothing is saved, whereas Word saves the document or prompts
        /// according to that argument.
        /// </summary>
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null) { owner.Remove(this); }
    }

    public class Characters { public int Count { get; internal set; } }
    public class Range { public string Text { get; internal set; } }
    public class Window { public View View { get; } = new View(); }

    public class View
    {
        public WdRevisionsMode MarkupMode { get; set; }
        public WdRevisionsView RevisionsView { get; set; }
    }

    public class Options
    {
        public WdInsertedTextMark InsertedTextMark { get; set; }
        public WdColorIndex InsertedTextColor { get; set; }
        public WdDeletedTextMark DeletedTextMark { get; set; }
        public WdColorIndex DeletedTextColor { get; set; }
    }
}
