namespace SaveMe
{
    partial class AddinModule
    {
        private System.ComponentModel.IContainer components;
        private AddinExpress.MSO.ADXWordAppEvents adxWordAppEvents;
        private AddinExpress.MSO.ADXKeyboardShortcut adxKeyboardShortcutBackupNow;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonTakeBackupNow;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonShowCurrentDocumentsBackup;
        private AddinExpress.MSO.ADXRibbonSeparator adxRibbonSeparator1;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup2;
        private AddinExpress.MSO.ADXRibbonCheckBox adxRibbonCheckBoxAutoSave;
        private AddinExpress.MSO.ADXRibbonEditBox adxRibbonEditBoxAutoSaveMinutes;
        private AddinExpress.MSO.ADXRibbonLabel adxRibbonLabel1;
        private AddinExpress.MSO.ADXRibbonSeparator adxRibbonSeparator2;
        private AddinExpress.MSO.ADXRibbonCheckBox adxRibbonCheckBox2;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup3;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;
        private AddinExpress.MSO.ADXKeyboardShortcut adxKeyboardShortcutShowBackups;
        private AddinExpress.MSO.ADXKeyboardShortcut adxKeyboardShortcut1;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupFeedback;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonSendUsTheLogFiles;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupCleanUpBackups;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton2;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupHelpMe;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonShowMeHowItWorks;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonLearnAboutUs;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton3;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton4;
        private AddinExpress.MSO.ADXRibbonLabel TrialadxRibbonLabel;
        private AddinExpress.MSO.ADXRibbonButton SettingsButton;
        private AddinExpress.MSO.ADXRibbonSeparator adxRibbonSeparator3;
        private System.Windows.Forms.ImageList imageList1;
        private AddinExpress.MSO.ADXRibbonLabel adxRibbonLabel3;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton5;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton6;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup4;
        private AddinExpress.MSO.ADXRibbonDropDown adxRibbonDropDownAutoSaves;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem2;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem3;
        private AddinExpress.MSO.ADXRibbonLabel adxRibbonLabel2;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem1;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem4;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem5;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton7;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton8;
        private AddinExpress.MSO.ADXRibbonSeparator adxRibbonSeparator4;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem6;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem7;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem8;
        private AddinExpress.MSO.ADXRibbonItem adxRibbonItem9;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxWordAppEvents = new AddinExpress.MSO.ADXWordAppEvents(this.components);
            this.adxKeyboardShortcutBackupNow = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxRibbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonTakeBackupNow = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonSeparator1 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.adxRibbonButtonShowCurrentDocumentsBackup = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonSeparator4 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.adxRibbonButton8 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup2 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonCheckBoxAutoSave = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            this.adxRibbonLabel1 = new AddinExpress.MSO.ADXRibbonLabel(this.components);
            this.adxRibbonEditBoxAutoSaveMinutes = new AddinExpress.MSO.ADXRibbonEditBox(this.components);
            this.adxRibbonSeparator2 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.adxRibbonCheckBox2 = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            this.adxRibbonGroup4 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonLabel2 = new AddinExpress.MSO.ADXRibbonLabel(this.components);
            this.adxRibbonDropDownAutoSaves = new AddinExpress.MSO.ADXRibbonDropDown(this.components);
            this.adxRibbonItem2 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem3 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem1 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem6 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem7 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem4 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem8 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem5 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonItem9 = new AddinExpress.MSO.ADXRibbonItem(this.components);
            this.adxRibbonButton7 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup3 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroupCleanUpBackups = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroupFeedback = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonSendUsTheLogFiles = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroupHelpMe = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.SettingsButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonShowMeHowItWorks = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonLearnAboutUs = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton4 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton3 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonSeparator3 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.adxRibbonButton5 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.TrialadxRibbonLabel = new AddinExpress.MSO.ADXRibbonLabel(this.components);
            this.adxRibbonLabel3 = new AddinExpress.MSO.ADXRibbonLabel(this.components);
            this.adxRibbonButton6 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.adxKeyboardShortcutShowBackups = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxKeyboardShortcut1 = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            // 
            // adxKeyboardShortcutBackupNow
            // 
            this.adxKeyboardShortcutBackupNow.ShortcutText = "Alt+A";
            this.adxKeyboardShortcutBackupNow.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxKeyboardShortcutBackupNow.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcutBackupNow_Action);
            // 
            // adxRibbonTab
            // 
            this.adxRibbonTab.Caption = "SaveMe!";
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroup2);
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroup4);
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroup3);
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroupCleanUpBackups);
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroupFeedback);
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroupHelpMe);
            this.adxRibbonTab.Id = "adxRibbonTab_217c7a0e814140ab885e7e54ec5b39b6";
            this.adxRibbonTab.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Current Document";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonTakeBackupNow);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonSeparator1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonShowCurrentDocumentsBackup);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonSeparator4);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton8);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_39641cc8e3784409b2ea12f5b36e5bf6";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButtonTakeBackupNow
            // 
            this.adxRibbonButtonTakeBackupNow.Caption = "Backup Now (Alt - A)";
            this.adxRibbonButtonTakeBackupNow.Id = "adxRibbonButton_d943821d562a4fc1b7fba739ad0e1c8c";
            this.adxRibbonButtonTakeBackupNow.ImageMso = "FileUpdate";
            this.adxRibbonButtonTakeBackupNow.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonTakeBackupNow.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButtonTakeBackupNow.ScreenTip = "Click to take a backup of current document.";
            this.adxRibbonButtonTakeBackupNow.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonTakeBackupNow.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonTakeBackupNow_OnClick);
            // 
            // adxRibbonSeparator1
            // 
            this.adxRibbonSeparator1.Id = "adxRibbonSeparator_7d4d7d9c5e064110afe06c207a70c192";
            this.adxRibbonSeparator1.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButtonShowCurrentDocumentsBackup
            // 
            this.adxRibbonButtonShowCurrentDocumentsBackup.Caption = "Show Backups (Alt - Q)";
            this.adxRibbonButtonShowCurrentDocumentsBackup.Id = "adxRibbonButton_71aa79d429b140b7bd5f9c23a6dc6497";
            this.adxRibbonButtonShowCurrentDocumentsBackup.ImageMso = "FileOpenDatabase";
            this.adxRibbonButtonShowCurrentDocumentsBackup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonShowCurrentDocumentsBackup.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButtonShowCurrentDocumentsBackup.ScreenTip = "Open folder with backups of  current document.";
            this.adxRibbonButtonShowCurrentDocumentsBackup.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonShowCurrentDocumentsBackup.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonShowCurrentDocumentsBackup_OnClick_1);
            // 
            // adxRibbonSeparator4
            // 
            this.adxRibbonSeparator4.Id = "adxRibbonSeparator_c157f1140d7f490e97c5732301540854";
            this.adxRibbonSeparator4.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButton8
            // 
            this.adxRibbonButton8.Caption = "Show Docs Without Name";
            this.adxRibbonButton8.Id = "adxRibbonButton_90c7a59a070e48ebb12cc5bff8c72f1e";
            this.adxRibbonButton8.ImageMso = "FileOpenDatabase";
            this.adxRibbonButton8.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton8.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton8.ScreenTip = "Show Documents without name that were automatically saved";
            this.adxRibbonButton8.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButton8.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton8_OnClick);
            // 
            // adxRibbonGroup2
            // 
            this.adxRibbonGroup2.Caption = "Documents Automatic Save";
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonCheckBoxAutoSave);
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonLabel1);
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonEditBoxAutoSaveMinutes);
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonSeparator2);
            this.adxRibbonGroup2.Controls.Add(this.adxRibbonCheckBox2);
            this.adxRibbonGroup2.Id = "adxRibbonGroup_5b12e3f15c51498d8d04b87cab79e005";
            this.adxRibbonGroup2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup2.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonCheckBoxAutoSave
            // 
            this.adxRibbonCheckBoxAutoSave.Caption = "Auto Save";
            this.adxRibbonCheckBoxAutoSave.Id = "adxRibbonCheckBox_44e63c2cb2fc4c35a304bc2e70d40c57";
            this.adxRibbonCheckBoxAutoSave.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonCheckBoxAutoSave.ScreenTip = "Enable/Disable Automatic saving of documents";
            this.adxRibbonCheckBoxAutoSave.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonCheckBoxAutoSave_OnClick);
            // 
            // adxRibbonLabel1
            // 
            this.adxRibbonLabel1.Caption = "__________________________";
            this.adxRibbonLabel1.Id = "adxRibbonLabel_229c353f7d2a48b180743e964a3cac4c";
            this.adxRibbonLabel1.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonEditBoxAutoSaveMinutes
            // 
            this.adxRibbonEditBoxAutoSaveMinutes.Caption = "Every Minutes:";
            this.adxRibbonEditBoxAutoSaveMinutes.Id = "adxRibbonEditBox_ce35892295c6409183506ae1b7dcdc2c";
            this.adxRibbonEditBoxAutoSaveMinutes.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonEditBoxAutoSaveMinutes.MaxLength = 2;
            this.adxRibbonEditBoxAutoSaveMinutes.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonEditBoxAutoSaveMinutes.ScreenTip = "Set time in munites of automatic backups. (From 5 up to 99)";
            this.adxRibbonEditBoxAutoSaveMinutes.SizeString = "7";
            this.adxRibbonEditBoxAutoSaveMinutes.OnChange += new AddinExpress.MSO.ADXRibbonOnActionChange_EventHandler(this.adxRibbonEditBoxAutoSaveMinutes_OnChange);
            // 
            // adxRibbonSeparator2
            // 
            this.adxRibbonSeparator2.Id = "adxRibbonSeparator_3650dd44750c45c3a8e8bcaecf306b67";
            this.adxRibbonSeparator2.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonSeparator2.Visible = false;
            // 
            // adxRibbonCheckBox2
            // 
            this.adxRibbonCheckBox2.Caption = "Auto Save Unnamed";
            this.adxRibbonCheckBox2.Enabled = false;
            this.adxRibbonCheckBox2.Id = "adxRibbonCheckBox_fc8a0d173dd24d7db9a0a41301c011ff";
            this.adxRibbonCheckBox2.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonCheckBox2.ScreenTip = "Will save an unsaved/without name document for you. ";
            this.adxRibbonCheckBox2.SuperTip = "(For those who forget...)";
            this.adxRibbonCheckBox2.Visible = false;
            // 
            // adxRibbonGroup4
            // 
            this.adxRibbonGroup4.Caption = "Show Auto Saves";
            this.adxRibbonGroup4.Controls.Add(this.adxRibbonLabel2);
            this.adxRibbonGroup4.Controls.Add(this.adxRibbonDropDownAutoSaves);
            this.adxRibbonGroup4.Controls.Add(this.adxRibbonButton7);
            this.adxRibbonGroup4.Id = "adxRibbonGroup_f7c4d833836b48d281344dd402615d30";
            this.adxRibbonGroup4.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup4.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonLabel2
            // 
            this.adxRibbonLabel2.Caption = "Select Period:";
            this.adxRibbonLabel2.Id = "adxRibbonLabel_1561f9c58f884a939f545199a79151a9";
            this.adxRibbonLabel2.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonDropDownAutoSaves
            // 
            this.adxRibbonDropDownAutoSaves.Id = "adxRibbonDropDown_8daf0598faac4e1aadbea9178979b519";
            this.adxRibbonDropDownAutoSaves.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem2);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem3);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem1);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem6);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem7);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem4);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem8);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem5);
            this.adxRibbonDropDownAutoSaves.Items.Add(this.adxRibbonItem9);
            this.adxRibbonDropDownAutoSaves.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonItem2
            // 
            this.adxRibbonItem2.Caption = "Today";
            this.adxRibbonItem2.Id = "Today";
            this.adxRibbonItem2.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem3
            // 
            this.adxRibbonItem3.Caption = "Yesterday";
            this.adxRibbonItem3.Id = "Yesterday";
            this.adxRibbonItem3.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem1
            // 
            this.adxRibbonItem1.Caption = "This week";
            this.adxRibbonItem1.Id = "This week";
            this.adxRibbonItem1.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem6
            // 
            this.adxRibbonItem6.Caption = "Last week";
            this.adxRibbonItem6.Id = "Last week";
            this.adxRibbonItem6.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem7
            // 
            this.adxRibbonItem7.Caption = "Last two weeks";
            this.adxRibbonItem7.Id = "Last two weeks";
            this.adxRibbonItem7.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem4
            // 
            this.adxRibbonItem4.Caption = "This month";
            this.adxRibbonItem4.Id = "This month";
            this.adxRibbonItem4.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem8
            // 
            this.adxRibbonItem8.Caption = "Last month";
            this.adxRibbonItem8.Id = "Last month";
            this.adxRibbonItem8.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem5
            // 
            this.adxRibbonItem5.Caption = "This year";
            this.adxRibbonItem5.Id = "This year";
            this.adxRibbonItem5.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonItem9
            // 
            this.adxRibbonItem9.Caption = "Last year";
            this.adxRibbonItem9.Id = "Last year";
            this.adxRibbonItem9.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonButton7
            // 
            this.adxRibbonButton7.Caption = "Click to Show";
            this.adxRibbonButton7.Id = "adxRibbonButton_213b86ffa02c451ea950b1d9944cb78f";
            this.adxRibbonButton7.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton7.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton7.ScreenTip = "Select a date period and click to see Automatic Saves performed by SaveMe!";
            this.adxRibbonButton7.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton7_OnClick);
            // 
            // adxRibbonGroup3
            // 
            this.adxRibbonGroup3.Caption = "Comparisons";
            this.adxRibbonGroup3.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonGroup3.Id = "adxRibbonGroup_b1f7b56158a545c59069cd3eae64299c";
            this.adxRibbonGroup3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup3.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = "Compare";
            this.adxRibbonButton1.Id = "adxRibbonButton_be5b166a20f24d3bb07ae4c7e8c820e2";
            this.adxRibbonButton1.ImageMso = "ReviewViewChangesInTheSourceDocument";
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton1.ScreenTip = "Show comparison between current and backup documents.";
            this.adxRibbonButton1.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick);
            // 
            // adxRibbonGroupCleanUpBackups
            // 
            this.adxRibbonGroupCleanUpBackups.Caption = "Clean Up";
            this.adxRibbonGroupCleanUpBackups.Controls.Add(this.adxRibbonButton2);
            this.adxRibbonGroupCleanUpBackups.Id = "adxRibbonGroup_64abb9a550f846739ea6a2e87bf90008";
            this.adxRibbonGroupCleanUpBackups.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupCleanUpBackups.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButton2
            // 
            this.adxRibbonButton2.Caption = "Cleanup Backups";
            this.adxRibbonButton2.Id = "adxRibbonButton_533c51e98858408f8976406ab3c7a086";
            this.adxRibbonButton2.ImageMso = "Delete";
            this.adxRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton2.KeyTip = "If ";
            this.adxRibbonButton2.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton2.ScreenTip = "Clean Up Old Backups.";
            this.adxRibbonButton2.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButton2.SuperTip = "If you want to remove older backups click this button.";
            this.adxRibbonButton2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton2_OnClick);
            // 
            // adxRibbonGroupFeedback
            // 
            this.adxRibbonGroupFeedback.Caption = "Feedback";
            this.adxRibbonGroupFeedback.Controls.Add(this.adxRibbonButtonSendUsTheLogFiles);
            this.adxRibbonGroupFeedback.Id = "adxRibbonGroup_b67abb7e55a2488792a0079e76e84872";
            this.adxRibbonGroupFeedback.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupFeedback.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButtonSendUsTheLogFiles
            // 
            this.adxRibbonButtonSendUsTheLogFiles.Caption = "Send us feedback";
            this.adxRibbonButtonSendUsTheLogFiles.Id = "adxRibbonButton_44847f8e6c26459faee0355ba8b60068";
            this.adxRibbonButtonSendUsTheLogFiles.ImageMso = "ForwardAsAttachment";
            this.adxRibbonButtonSendUsTheLogFiles.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonSendUsTheLogFiles.KeyTip = "Ema";
            this.adxRibbonButtonSendUsTheLogFiles.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButtonSendUsTheLogFiles.ScreenTip = "Help us make this application better. ";
            this.adxRibbonButtonSendUsTheLogFiles.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonSendUsTheLogFiles.SuperTip = "Send us the errors/log files of what happened during your work. No further personal information is collected.";
            this.adxRibbonButtonSendUsTheLogFiles.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonSendUsTheLogFiles_OnClick);
            // 
            // adxRibbonGroupHelpMe
            // 
            this.adxRibbonGroupHelpMe.Caption = "Other";
            this.adxRibbonGroupHelpMe.Controls.Add(this.SettingsButton);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonButtonShowMeHowItWorks);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonButtonLearnAboutUs);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonButton4);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonButton3);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonSeparator3);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonButton5);
            this.adxRibbonGroupHelpMe.Controls.Add(this.TrialadxRibbonLabel);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonLabel3);
            this.adxRibbonGroupHelpMe.Controls.Add(this.adxRibbonButton6);
            this.adxRibbonGroupHelpMe.Id = "adxRibbonGroup_ccb7705bae774ec1af344a37a5084191";
            this.adxRibbonGroupHelpMe.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupHelpMe.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // SettingsButton
            // 
            this.SettingsButton.Caption = "Settings";
            this.SettingsButton.Id = "adxRibbonButton_534ad2649c5c4dcda14434b7bd0be1a4";
            this.SettingsButton.ImageMso = "ControlToolboxOutlook";
            this.SettingsButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.SettingsButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.SettingsButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.SettingsButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.SettingsButton_OnClick);
            // 
            // adxRibbonButtonShowMeHowItWorks
            // 
            this.adxRibbonButtonShowMeHowItWorks.Caption = "Show me how it works";
            this.adxRibbonButtonShowMeHowItWorks.Id = "adxRibbonButton_70e0f0566a554d01b0a8ebb4f5055452";
            this.adxRibbonButtonShowMeHowItWorks.ImageMso = "Help";
            this.adxRibbonButtonShowMeHowItWorks.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonShowMeHowItWorks.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButtonShowMeHowItWorks.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonShowMeHowItWorks.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonShowMeHowItWorks_OnClick);
            // 
            // adxRibbonButtonLearnAboutUs
            // 
            this.adxRibbonButtonLearnAboutUs.Caption = "Learn more about us";
            this.adxRibbonButtonLearnAboutUs.Id = "adxRibbonButton_c3266fcd84f14e73af828137e5fce537";
            this.adxRibbonButtonLearnAboutUs.ImageMso = "OutlookGlobe";
            this.adxRibbonButtonLearnAboutUs.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonLearnAboutUs.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButtonLearnAboutUs.ScreenTip = "See More of our Products";
            this.adxRibbonButtonLearnAboutUs.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonLearnAboutUs.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonLearnAboutUs_OnClick);
            // 
            // adxRibbonButton4
            // 
            this.adxRibbonButton4.Caption = "Buy Now!";
            this.adxRibbonButton4.Id = "adxRibbonButton_BuyNow";
            this.adxRibbonButton4.ImageMso = "AdpPrimaryKey";
            this.adxRibbonButton4.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton4.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton4.ScreenTip = "Get your License Now !";
            this.adxRibbonButton4.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButton4.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton4_OnClick);
            // 
            // adxRibbonButton3
            // 
            this.adxRibbonButton3.Caption = "License";
            this.adxRibbonButton3.Id = "adxRibbonButton_License";
            this.adxRibbonButton3.ImageMso = "DatabaseMakeMdeFile";
            this.adxRibbonButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton3.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton3.ScreenTip = "Register your License.";
            this.adxRibbonButton3.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButton3.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton3_OnClick);
            // 
            // adxRibbonSeparator3
            // 
            this.adxRibbonSeparator3.Id = "adxRibbonSeparator_7b3b5be003c44c9bb3c5bf89fb012e88";
            this.adxRibbonSeparator3.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonButton5
            // 
            this.adxRibbonButton5.Id = "adxRibbonButton_8727d4880d9a4ba3b03baf957f71858a";
            this.adxRibbonButton5.ImageMso = "HighImportance";
            this.adxRibbonButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton5.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton5.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            // 
            // TrialadxRibbonLabel
            // 
            this.TrialadxRibbonLabel.Caption = "            ";
            this.TrialadxRibbonLabel.Id = "adxRibbonLabel_4a468a17a0e44d5691cd67f97443c8cb";
            this.TrialadxRibbonLabel.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // adxRibbonLabel3
            // 
            this.adxRibbonLabel3.Caption = "! Your Trial Has Expired !";
            this.adxRibbonLabel3.Id = "adxRibbonLabel_0e3925ac492c4284ae7a78fd081d3dd2";
            this.adxRibbonLabel3.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonLabel3.ScreenTip = "Trial Status";
            // 
            // adxRibbonButton6
            // 
            this.adxRibbonButton6.Id = "adxRibbonButton_28583cf2845343c6aec7425483e76244";
            this.adxRibbonButton6.ImageMso = "HighImportance";
            this.adxRibbonButton6.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton6.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.adxRibbonButton6.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "trialExpired.png");
            this.imageList1.Images.SetKeyName(1, "trialExpired.png");
            // 
            // adxKeyboardShortcutShowBackups
            // 
            this.adxKeyboardShortcutShowBackups.ShortcutText = "Alt+Q";
            this.adxKeyboardShortcutShowBackups.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxKeyboardShortcutShowBackups.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcutShowBackups_Action);
            // 
            // adxKeyboardShortcut1
            // 
            this.adxKeyboardShortcut1.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxKeyboardShortcut1.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcut1_Action);
            // 
            // AddinModule
            // 
            this.AddinName = "SaveMe";
            this.HandleShortcuts = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
        }
    }
}
