/*
 * Lets the user pick a backup copy of the active Word document and open a Word comparison between
 * that backup and the saved current file. On load, the form restores its position from the
 * registry, works out the backup folder for the active document and fills the grid with the names
 * of the files in it. That folder path is stored in a field and read again when Compare is clicked
 * or a row is double-clicked. The comparison opens temporary copies of both files, asks Word to
 * compare them into a new document, closes the copies and releases every COM reference. When the
 * form closes, its bounds are written back to the registry.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SaveMe
{
    /// <summary>
    /// Dialog that lists backup files by name and compares the selected one with the active
    /// document.
    /// </summary>
    public class frmCompare : Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button buttonCompare;
        /// <summary>
        /// The grid column whose Name, "FileName", is used as the cell key when a row is read in
        /// ClickOnCompareButton, so renaming it breaks that lookup.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;

        /// <summary>
        /// Set in frmCompare_Load to the backup folder path with a trailing separator, or to ""
        /// when no folder was found, and read when building the backup file path.
        /// </summary>
        string tmpBackupFolderofCurrentDocument = "";
        /// <summary>
        /// Holds the full path of the active document as it was when the backup folder was last
        /// computed.
        /// </summary>
        string tmpPathRevisedDocument = "";

        private System.ComponentModel.IContainer components = null;
        public frmCompare()
        {
            InitializeComponent();
        }

        private void frmCompare_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the add-in's static reference to this dialog once it has closed.
            AddinModule.ffrmCompare = null;
        }

        /// <summary>
        /// Builds the backup folder path as SaveMeDocxPath plus the document's base name, cut to a
        /// length limit, and returns "" after showing a message when the lookup fails.
        /// </summary>
        private string ReturnBackupFolderofCurrentDocument()
        {
            Document activeDocument = null;
            try
            {
                Microsoft.Office.Interop.Word._Application app = AddinModule.CurrentInstance.WordApp;

                activeDocument = app.ActiveDocument;
                string FileFullName = "";
                // For a document that has never been saved, FullName has no folder part, so the
                // paths built from it do not point at real backups.
                FileFullName =  activeDocument.FullName;
                string originalExtension = "";
                System.IO.FileInfo fi = new System.IO.FileInfo(FileFullName);
                originalExtension = fi.Extension.ToLower();
                tmpPathRevisedDocument = FileFullName;

                string originalFN = "";
                originalFN = System.IO.Path.GetFileNameWithoutExtension(FileFullName);
                // The limit is computed for a name made of a timestamp pattern plus the original
                // extension. For example, for "Quarterly Report.docx" with a limit of 10, the
                // folder becomes SaveMeDocxPath + "Quarterly ".
                int LenFN = AddinModule.RetMaxSizeofFilename(AddinModule.SaveMeDocxPath, "yyyy-MM-dd-ddd_HH-mm-ss" + originalExtension, AddinModule.ExtrasChars);
                if (originalFN.Length < LenFN) LenFN = originalFN.Length;
                string FullSaveMePath = AddinModule.SaveMeDocxPath + originalFN.Substring(0, LenFN);
                return FullSaveMePath;
            }

            catch (Exception Err)
            {
                // This one HResult is reported to the user as "no backups yet" rather than as an
                // error, and it is not logged.
                if (Err.HResult == -2147467259)
                {
                    MessageBox.Show("No backups for this document yet !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("OpenBackupFolderofCurrentDocument: " + Err.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    AddinModule.loggerError.Error("OpenBackupFolderofCurrentDocument: " + Err.Message);
                }

                return "";
            }

            finally
            {
                if (activeDocument != null)
                {
                    // The document reference is released in every case, including the error path
                    // that returns "".
                    Marshal.ReleaseComObject(activeDocument);
                    activeDocument = null;
                }
            }
        }
        private void frmCompare_Load(object sender, EventArgs e)
        {
            try
            {
                // Each value is cast to int. If a value is missing, the "" default makes the cast
                // throw, the catch ignores it, and the later bounds keep their designer values.
                this.Left = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormLeft", "");
                this.Top = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormTop", "");
                this.Width = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormWidth", "");
                this.Height = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormHeight", "");
            }
            catch (Exception)
            {
            }

            string CurrentPathFileName = "";
            try
            {
                string backupFolder = ReturnBackupFolderofCurrentDocument();
                // A separator is added only to a non-empty path, so "" still means that no folder
                // was found.
                CurrentPathFileName = backupFolder == "" ? "" : backupFolder + "\\";
                tmpBackupFolderofCurrentDocument = CurrentPathFileName;

                // Returning here leaves the grid empty but the dialog still opens. An empty path means
                // the helper has already shown its own message.
                if (CurrentPathFileName == "" || Directory.Exists(CurrentPathFileName) == false)
                {
                    if (CurrentPathFileName != "") MessageBox.Show("No backups for this document yet !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // Because the path ends with a separator, fi.Directory resolves to the backup
                // folder itself, and its files are the ones enumerated.
                System.IO.FileInfo fi = new System.IO.FileInfo(CurrentPathFileName);
                IEnumerable<System.IO.FileInfo> files =
                    fi.Directory.EnumerateFiles();
                foreach (System.IO.FileInfo f in files)
                {
                    if (f.Name != fi.Name)
                    {
                        DataGridViewRow xr = new DataGridViewRow();
                        // CreateCells builds cells matching the grid's columns, so Cells[0] is the
                        // FileName column.
                        xr.CreateCells(this.dataGridView1);
                        xr.Cells[0].Value = f.Name;
                        this.dataGridView1.Rows.Add(xr);
                    }
                }
                

            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnClose2_Click(object sender, EventArgs e)
        {
           this.Close();
        }

        /// <summary>
        /// Runs the comparison for the selected row and then closes the dialog. An unsaved active
        /// document stops the method early, before anything else is opened.
        /// </summary>
        private void ClickOnCompareButton()
        { 
            Document activeDocument=null;
            Documents docs = null;
            Document docCurrent = null;
            Document docBackup = null;
            Options WordOptions = null;
            Window activeWin= null;
            Microsoft.Office.Interop.Word.View activeView = null;
            try
            {
                Microsoft.Office.Interop.Word._Application app = AddinModule.CurrentInstance.WordApp;

                activeDocument = app.ActiveDocument;
                // A document that has never been saved has an empty Path and has no backups to
                // compare against.
                if (activeDocument.Path == "")
                {
                    MessageBox.Show("Please open a Document first !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (activeDocument != null)
                    { 
                        Marshal.ReleaseComObject(activeDocument);
                        activeDocument = null;
                    }
                    // This return runs the outer finally but skips the this.Close() at the end, so
                    // the dialog stays open.
                    return;
                }

                // MultiSelect is off, so there is at most one selected row. With no selection,
                // nothing is compared and the dialog still closes.
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    string strPathCurrent = activeDocument.Path + "\\" + activeDocument.Name;

                    DataGridViewRow xr = dataGridView1.SelectedRows[0];

                    // tmpBackupFolderofCurrentDocument already ends with a separator, so the
                    // file name is appended directly.
                    string strPathBackup = tmpBackupFolderofCurrentDocument + xr.Cells["FileName"].Value.ToString();

                    object missing = System.Reflection.Missing.Value;

                    // Open the documents for comparison

                    docs = app.Documents;
                    
                    // Documents.Add bases a new document on the saved file on disk. Edits in the
                    // active document that have not been saved are therefore not part of the
                    // comparison.
                    docCurrent = docs.Add(strPathCurrent,
                       Type.Missing, Type.Missing, Type.Missing);

                    // Set the algorithm options using the options object.
                    try
                    {
                        docBackup = docs.Add(strPathBackup,
                            Type.Missing, Type.Missing, Type.Missing);

                        // These marks are set on the application's Options object, so the
                        // comparison shows insertions in blue italics and deletions in red
                        // strike-through.
                        WordOptions = app.Options;
                        WordOptions.InsertedTextMark = Microsoft.Office.Interop.Word.WdInsertedTextMark.wdInsertedTextMarkItalic;
                        WordOptions.InsertedTextColor = Microsoft.Office.Interop.Word.WdColorIndex.wdBlue;
                        WordOptions.DeletedTextMark = Microsoft.Office.Interop.Word.WdDeletedTextMark.wdDeletedTextMarkStrikeThrough;
                        WordOptions.DeletedTextColor = Microsoft.Office.Interop.Word.WdColorIndex.wdRed;

                        // The backup is passed as the original and the current copy as the revised
                        // document, so text added since the backup shows as insertions. The result
                        // goes into a new document at word level, with all ten comparison flags
                        // turned on.
                        app.CompareDocuments(docBackup, docCurrent,
                                        Microsoft.Office.Interop.Word.WdCompareDestination.wdCompareDestinationNew,
                                        Microsoft.Office.Interop.Word.WdGranularity.wdGranularityWordLevel,
                                        true, true, true, true, true, true, true, true, true, true, "", false);

                        // The new comparison document is now the active one: its window gets the
                        // markup mode and the final view.
                        activeWin = app.ActiveWindow;
                        activeView = activeWin.View;
                        try
                        {
                            // If Word rejects this setting, the failure is ignored and the
                            // comparison document stays open as it is.
                            activeView.MarkupMode = Microsoft.Office.Interop.Word.WdRevisionsMode.wdInLineRevisions;
                        }
                        catch
                        {

                        }

                        try
                        {
                            activeView.RevisionsView = Microsoft.Office.Interop.Word.WdRevisionsView.wdRevisionsViewFinal;
                        }
                        catch
                        {

                        }
                    }
                    
                    catch (Exception Err)
                    {
                        // Errors from opening the backup or from comparing are logged and shown
                        // here, so the finally below still closes both temporary documents.
                        AddinModule.loggerError.Error(Err.Message);
                        MessageBox.Show(Err.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    finally
                    {
                        // Close the copies of the current document and of the backup.
                        if (docBackup != null) docBackup.Close(false, missing, missing);
                        // The two temporary documents are closed without saving, also when the
                        // comparison fails, leaving only the new comparison document open.
                        docCurrent.Close(false, missing, missing);
                    }

                }
            }
            catch (Exception Err)
            {
                AddinModule.loggerError.Error(Err.Message);
                MessageBox.Show(Err.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                // Every COM reference taken in this method is released and set to null here,
                // whether the method succeeded, failed or returned early.
                if (docBackup != null)
                {
                    Marshal.ReleaseComObject(docBackup);
                    docBackup = null;
                }
                if (docCurrent != null)
                {
                    Marshal.ReleaseComObject(docCurrent);
                    docCurrent = null;
                }
                if (docs != null)
                {
                    Marshal.ReleaseComObject(docs);
                    docs = null;
                }
                if (activeDocument != null)
                {
                    Marshal.ReleaseComObject(activeDocument);
                    activeDocument = null;
                }
                if (WordOptions != null)
                {
                    Marshal.ReleaseComObject(WordOptions);
                    WordOptions = null;
                }
                if (activeWin != null)
                {
                    Marshal.ReleaseComObject(activeWin);
                    activeWin = null;
                }
                if (activeView != null)
                {
                    Marshal.ReleaseComObject(activeView);
                    activeView = null;
                }

            }

            // Reached after a comparison, after a missing selection and after a caught error.
            this.Close();

        }

        /// <summary>
        /// Compare and a double-click on a grid cell both run the same comparison.
        /// </summary>
        private void buttonCompare_Click(object sender, EventArgs e)
        {
            ClickOnCompareButton();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ClickOnCompareButton();
        }

        private void frmCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The form's bounds are saved under its own Name, which frmCompare_Load reads back
                // on the next opening. Failures to write are ignored.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormLeft", this.Left);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormTop", this.Top);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormWidth", this.Width);
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Contoso Software llc\\SaveMe!", this.Name + "_FormHeight", this.Height);

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a read-only grid that selects one full row at a time, anchored to fill
        /// the form, with Compare and Close buttons anchored to the bottom right. Close is the
        /// form's cancel button, and the form stays on top of other windows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompare));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.buttonCompare = new System.Windows.Forms.Button();
           
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(776, 360);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // FileName
            // 
            this.FileName.HeaderText = "File Name";
            this.FileName.MinimumWidth = 100;
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;

            // 
            // btnClose2
            // 
            this.btnClose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose2.AutoSize = true;
            this.btnClose2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose2.Location = new System.Drawing.Point(660, 396);
            this.btnClose2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(117, 30);
            this.btnClose2.TabIndex = 9;
            this.btnClose2.Text = "Close";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.btnClose2_Click);
            // 
            // buttonCompare
            // 
            this.buttonCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCompare.AutoSize = true;
            this.buttonCompare.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCompare.Location = new System.Drawing.Point(523, 396);
            this.buttonCompare.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCompare.Name = "buttonCompare";
            this.buttonCompare.Size = new System.Drawing.Size(117, 30);
            this.buttonCompare.TabIndex = 10;
            this.buttonCompare.Text = "Compare";
            this.buttonCompare.UseVisualStyleBackColor = true;
            this.buttonCompare.Click += new System.EventHandler(this.buttonCompare_Click);

            // 
            // frmCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose2;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.buttonCompare);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCompare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compare Current Document With Backups";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCompare_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCompare_FormClosed);
            this.Load += new System.EventHandler(this.frmCompare_Load);

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
