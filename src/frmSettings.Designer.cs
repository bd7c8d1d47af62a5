namespace SaveMe
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkIgnoreDocumentsAsOutlookAttachments = new System.Windows.Forms.CheckBox();
            this.chkAutoSaveDocsWithoutName = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkIgnoreDocumentsAsOutlookAttachments
            // 
            this.chkIgnoreDocumentsAsOutlookAttachments.AutoSize = true;
            this.chkIgnoreDocumentsAsOutlookAttachments.Location = new System.Drawing.Point(15, 15);
            this.chkIgnoreDocumentsAsOutlookAttachments.Name = "chkIgnoreDocumentsAsOutlookAttachments";
            this.chkIgnoreDocumentsAsOutlookAttachments.Size = new System.Drawing.Size(330, 21);
            this.chkIgnoreDocumentsAsOutlookAttachments.TabIndex = 0;
            this.chkIgnoreDocumentsAsOutlookAttachments.Text = "Ignore documents opened as Outlook attachments";
            this.chkIgnoreDocumentsAsOutlookAttachments.UseVisualStyleBackColor = true;
            this.chkIgnoreDocumentsAsOutlookAttachments.CheckedChanged += new System.EventHandler(this.chkIgnoreDocumentsAsOutlookAttachments_CheckedChanged);
            // 
            // chkAutoSaveDocsWithoutName
            // 
            this.chkAutoSaveDocsWithoutName.AutoSize = true;
            this.chkAutoSaveDocsWithoutName.Location = new System.Drawing.Point(15, 45);
            this.chkAutoSaveDocsWithoutName.Name = "chkAutoSaveDocsWithoutName";
            this.chkAutoSaveDocsWithoutName.Size = new System.Drawing.Size(250, 21);
            this.chkAutoSaveDocsWithoutName.TabIndex = 1;
            this.chkAutoSaveDocsWithoutName.Text = "Auto save documents without name";
            this.chkAutoSaveDocsWithoutName.UseVisualStyleBackColor = true;
            this.chkAutoSaveDocsWithoutName.CheckedChanged += new System.EventHandler(this.chkAutoSaveDocsWithoutName_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(250, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(117, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(385, 130);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkAutoSaveDocsWithoutName);
            this.Controls.Add(this.chkIgnoreDocumentsAsOutlookAttachments);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSettings_FormClosed);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkIgnoreDocumentsAsOutlookAttachments;
        private System.Windows.Forms.CheckBox chkAutoSaveDocsWithoutName;
        private System.Windows.Forms.Button btnClose;
    }
}
