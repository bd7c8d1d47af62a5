/*
 * Backs up open Word documents into per-document folders under My Documents, both on a repeating
 * timer and on demand, and handles the ribbon tab and shortcuts wired up in InitializeComponent.
 * AddinModule_AddinInitialize runs the startup chain: it creates the backup folders, derives the
 * purchase and trial state into the static flags agorasmeno and expired, loads settings from HKCU
 * into static fields, starts the timer and sends a heartbeat request. Each timer tick passes every
 * open document to TakeAutomaticBackup, which either saves a named document in place and copies it
 * to a timestamped file, or saves an unnamed one once into the _WithoutName folder. The expired
 * and FlagAutoSave flags gate those backups, and the auto-save ribbon controls change the settings
 * and write them back to the registry so the next start restores them. The cleanup, license,
 * settings and compare forms are kept in static fields so each opens as a single non-modal window.
 */
using AddinExpress.MSO;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Words = Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.Timers;
using NLog;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;




namespace SaveMe
{
    [ProgId("SaveMe.AddinModule")]
    [Guid("8C07FF88-25B1-4A4C-BB5B-879760C7FBE0")]
    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {

        public class OpenedDocumentsListClass
        {
            public string DocumentName { get; set; }
            public int DocumentCharactersCount { get; set; }
            public bool SkipSavingThisDocument { get ; set ; }
        }

        private List<OpenedDocumentsListClass> OpenedDocumentsList = new List<OpenedDocumentsListClass>();

        /// <summary>
        /// Shorthand for the platform newline, used to build multi-line message box texts.
        /// </summary>
        public static string nl = Environment.NewLine;
        /// <summary>
        /// COM HRESULT RPC_E_SERVERCALL_RETRYLATER, which Word returns when it is busy and rejects
        /// an incoming call; unchecked is needed because the hex literal is larger than
        /// int.MaxValue. TakeAutomaticBackup only logs this code instead of showing a message box.
        /// </summary>
        private static readonly int RPC_E_SERVERCALL_RETRYLATER = unchecked((int)0x8001010A);

        /// <summary>
        /// Filled at startup from versionApplication.txt beside the add-in assembly, or with a
        /// fixed version string when that file can't be read.
        /// </summary>
        public static string CurrentVersion = "";

        public static string MyDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Root of all backups; every named document gets its own subfolder here. MyDocumentsPath
        /// has no trailing separator, hence the leading backslash.
        /// </summary>
        public static string SaveMeDocxPath = MyDocumentsPath + "\\SaveMe!\\Docx\\";
        /// <summary>
        /// Relative subfolder of SaveMeDocxPath for unnamed documents; it ends in a backslash so a
        /// file name can be appended directly.
        /// </summary>
        public static string SaveMeFolderWithoutName = "_WithoutName\\";
        public static string SaveMeXlsXPath = MyDocumentsPath + "\\SaveMe!\\Xlsx\\";
        /// <summary>
        /// Two spare characters that RetMaxSizeofFilename counts into the path-length budget; only
        /// their length matters.
        /// </summary>
        public static string ExtrasChars = "  ";
        /// <summary>
        /// Named NLog loggers: routine events go to the full log, failures mostly to the error log.
        /// </summary>
        public static NLog.Logger logger = NLog.LogManager.GetLogger("FullLog");
        public static NLog.Logger loggerError = NLog.LogManager.GetLogger("ErrorLog");

        /// <summary>
        /// Folder of the add-in assembly, set in AddinModule_AddinInitialize; the version file and
        /// the logs folder are located relative to it, so it stays empty until startup has reached
        /// that step.
        /// </summary>
        public string directoryPath = "";
        /// <summary>
        /// Passed for every optional argument of Document.SaveAs so Word applies its own defaults.
        /// </summary>
        public object oMissing = System.Reflection.Missing.Value;

        /// <summary>
        /// One shared HttpClient, used for the startup heartbeat request.
        /// </summary>
        static HttpClient client = new HttpClient();

        //Εκδοσεις
        internal static bool agorasmeno = false;
        /// <summary>
        /// When true, TakeAutomaticBackup and TakeBackupNow return at once. Set by the startup
        /// checks when the trial has run out, when network time can't be read, or when the stored
        /// purchase value can't be parsed.
        /// </summary>
        internal static bool expired = false;
        internal static bool trial = false;


        /// <summary>
        /// Gates the timer handler: the timer keeps firing, but OnTimedEvent does nothing while
        /// this is false. Loaded from the registry at startup and changed by the Auto Save
        /// checkbox.
        /// </summary>
        static bool FlagAutoSave = false;
        /// <summary>
        /// When true, automatic backups skip documents whose full path looks like an Outlook
        /// attachment location.
        /// </summary>
        public static bool chkIgnoreDocumentsAsOutlookAttachments = true;
        /// <summary>
        /// When true, the timer saves unnamed documents once under the _WithoutName folder; when
        /// false they are skipped.
        /// </summary>
        public static bool chkAutoSaveDocsWithoutName = true;
        /// <summary>
        /// Timer period in minutes; 15 is used when the stored value is missing or not a number,
        /// giving 15 * 60 * 1000 = 900000 ms.
        /// </summary>
        static int AutoSaveMinutes = 15;

        /// <summary>
        /// Single repeating timer created at startup; its Elapsed handler runs on a thread-pool
        /// thread, not on Word's UI thread.
        /// </summary>
        private static System.Timers.Timer aTimer;

        static CleanupBackups.Clean clean = new CleanupBackups.Clean();
        /// <summary>
        /// Computed once when the class is first used and later sent as the Guid parameter of the
        /// heartbeat.
        /// </summary>
        internal static string cleanId = clean.Get();

        // Declare all forms that can be used as non-modal
        public static Form ffrmCleanupBackups;
        public static Form ffrmLicense;
        public static Form ffrmSettings;
        public static Form ffrmCompare;


        /// <summary>
        /// InitializeComponent builds the ribbon tab, shortcuts and event wiring from the designer
        /// partial; settings are not read here, that happens in AddinModule_AddinInitialize.
        /// </summary>
        public AddinModule()
        {
            Application.EnableVisualStyles();   // Για να δέχονται Styles οι Custom Forms
            InitializeComponent();
        }

        /// <summary>
        /// Add-in Express asks for the container that owns the designer components; it is created
        /// lazily so a call made before InitializeComponent still gets one.
        /// </summary>
        public override System.ComponentModel.IContainer GetContainer()
        {
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        /// <summary>
        /// Invoked during COM registration of the assembly, for example by regasm; ADXRegister
        /// performs the Add-in Express registration for this type.
        /// </summary>
        [ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            ADXRegister(t);
        }

        /// <summary>
        /// Counterpart of AddinRegister, invoked when the assembly is unregistered from COM.
        /// </summary>
        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        /// <summary>
        /// Returns the running add-in instance, or null when the current Add-in Express module is
        /// not an AddinModule; the as-cast never throws.
        /// </summary>
        public static AddinModule CurrentInstance
        {
            get
            {
                return ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        /// <summary>
        /// Word's application object taken from the host; the as-cast yields null in any other
        /// host, and the module declares Word as its only supported application.
        /// </summary>
        public Microsoft.Office.Interop.Word._Application WordApp
        {
            get
            {
                return HostApplication as Microsoft.Office.Interop.Word._Application;
            }
        }

        /// <summary>
        /// Opens the cleanup form non-modally the first time; while ffrmCleanupBackups still holds
        /// a form, that form is restored and raised instead of creating another. Exceptions are
        /// logged and shown rather than propagated into the ribbon callback.
        /// </summary>
        private void CleanupBackups()
        {
            try
            {
                if (ffrmCleanupBackups == null)
                {
                    ffrmCleanupBackups = new frmCleanupBackups();
                    ffrmCleanupBackups.Show();
                }
                else
                {
                    ffrmCleanupBackups.BringToFront();
                    // Setting Normal un-minimizes a form the user had minimized, so BringToFront
                    // has something visible to raise.
                    ffrmCleanupBackups.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                MessageBox.Show(e.Message, "Save Me!");

            }
        }

        /// <summary>
        /// Same single-instance pattern as CleanupBackups, for the license form opened by the
        /// License ribbon button.
        /// </summary>
        private void License()
        {
            try
            {
                if (ffrmLicense == null)
                {
                    ffrmLicense = new frmLicense();
                    ffrmLicense.Show();
                }
                else
                {
                    ffrmLicense.BringToFront();
                    ffrmLicense.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                MessageBox.Show(e.Message, "Save Me!");

            }
        }

        /// <summary>
        /// Same single-instance pattern, for the form opened by the Settings ribbon button.
        /// </summary>
        private void Settings()
        {
            try
            {
                if (ffrmSettings == null)
                {
                    ffrmSettings = new frmSettings();
                    ffrmSettings.Show();
                }
                else
                {
                    ffrmSettings.BringToFront();
                    ffrmSettings.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                MessageBox.Show(e.Message, "Save Me!");

            }
        }


        /// <summary>
        /// Same single-instance pattern, for the compare form; reached only after
        /// adxRibbonButton1_OnClick has confirmed the active document was saved to disk.
        /// </summary>
        private void Compare()
        {
            try
            {
                if (ffrmCompare == null)
                {
                    ffrmCompare = new frmCompare();
                    ffrmCompare.Show();
                }
                else
                {
                    ffrmCompare.BringToFront();
                    ffrmCompare.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                MessageBox.Show(e.Message, "Save Me!");

            }
        }




        /// <summary>
        /// Applies a rule that denies the current user full control on the Word Reading Locations
        /// key of the given Office version. The key is opened for writing first; when it doesn't
        /// exist OpenSubKey returns null, the following call throws and the exception is swallowed,
        /// so calling this for versions that aren't installed has no effect.
        /// </summary>
        private static void DoDisableWordWelcomeBackMessage(string sOfficeVersion)
        {
            try
            {
                string userAccount = System.Environment.UserDomainName + "\\" + System.Environment.UserName;
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;

                Microsoft.Win32.RegistryKey registryKey = null;
                System.Security.AccessControl.RegistrySecurity regkeySecurity = new System.Security.AccessControl.RegistrySecurity();

                try
                {
                    regkeySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userAccount, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.InheritanceFlags.None, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Deny));
                    registryKey = key.OpenSubKey("Software\\Microsoft\\Office\\" + sOfficeVersion + "\\Word\\Reading Locations", true);
                    registryKey.SetAccessControl(regkeySecurity);
                }
                catch (Exception) { }
                finally { if (registryKey != null) registryKey.Close(); }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps the purchase state in numeric values under a VB and VBA settings key in HKCU.
        /// Missing Top, Left, Width and Height values are filled with random numbers. Only ToolBar
        /// is interpreted: a missing value gets a random 1..149 and means not purchased, a stored
        /// value below 151 means not purchased, and 151 or more hides the purchase controls and
        /// sets agorasmeno. A ToolBar value that can't be parsed sets expired.
        /// </summary>
        private void Ftiajetismoufes()
        {
            string Gagats;

            Random rnd;

            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                // Split on an apostrophe, which the path doesn't contain, so the array holds the
                // whole path as one element and CreateSubKey creates every nested level in one
                // call.
                string[] subkeyNames = @"SOFTWARE\VB and VBA Program Settings\Common\Frame Settings".Split('\'');
                foreach (string subkeyName in subkeyNames)
                {
                    // CreateSubKey opens the key when it already exists, so running this at every
                    // startup leaves existing values untouched.
                    key = key.CreateSubKey(subkeyName);
                }

            }
            catch { }

            Gagats = "";

            rnd = new Random();

            try
            {
                // The key was just created, so a missing value returns the default "" rather than
                // null; only a failure to create the key makes ToString throw into the empty
                // catch.
                Gagats = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Top", "").ToString();
                if (Gagats == "")
                {
                    // Random.Next has an exclusive upper bound, so this stores a value from 20 to
                    // 389.
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Top", rnd.Next(20, 390));
                }
            }
            catch { }
            try
            {
                Gagats = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Left", "").ToString();
                if (Gagats == "")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Left", rnd.Next(10, 400));
                }
            }
            catch { }
            try
            {
                Gagats = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Width", "").ToString();
                if (Gagats == "")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Width", rnd.Next(5, 300));
                }
            }
            catch { }
            try
            {
                Gagats = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Height", "").ToString();
                if (Gagats == "")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "Height", rnd.Next(5, 330));
                }
            }
            catch { }
            try
            {
                Gagats = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "ToolBar", "").ToString();
                if (Gagats == "")
                {
                    // Next(1, 150) yields at most 149, which the check below always classifies as
                    // not purchased.
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VB and VBA Program Settings\\Common\\Frame Settings", "ToolBar", rnd.Next(1, 150));
                    agorasmeno = false;
                    expired = false;
                }
                else
                {
                    // Example: a stored "120" keeps the trial path; a stored "400" runs
                    // SviseTaKoumpia and marks the copy as purchased.
                    if (Int64.Parse(Gagats) < 151)
                    {
                        agorasmeno = false;
                        expired = false;
                    }
                    else
                    {
                        // Hiding the trial and licensing controls here matters because
                        // DesEanEinaiAgorasmenoDokimastiko returns early once agorasmeno is true
                        // and never touches them.
                        SviseTaKoumpia();
                        agorasmeno = true;
                        expired = false;
                    }
                }
            }
            catch
            {
                // Reached when ToolBar holds text that Int64.Parse rejects, which blocks backups
                // for the whole session.
                expired = true;
            }
        }



        /// <summary>
        /// Startup sequence, in a required order: Ftiajetismoufes must run before
        /// DesEanEinaiAgorasmenoDokimastiko because the latter skips the trial check when
        /// agorasmeno is set; settings must be loaded before the timer is created so its interval
        /// uses AutoSaveMinutes; directoryPath must be set before versionApplication.txt is read.
        /// </summary>
        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory creates missing parent folders and does nothing when the folder
                // already exists; failures are ignored here and caught by the Directory.Exists
                // check at the end.
                Directory.CreateDirectory(SaveMeDocxPath);
            }

            catch (System.Exception) { }
            try
            {
                Directory.CreateDirectory(SaveMeDocxPath + SaveMeFolderWithoutName);
            }
            catch (System.Exception) { }

            // Disable via Registry Reading Welcome Back Popup
            DoDisableWordWelcomeBackMessage("12.0");
            DoDisableWordWelcomeBackMessage("14.0");
            DoDisableWordWelcomeBackMessage("15.0");
            DoDisableWordWelcomeBackMessage("16.0");

            Ftiajetismoufes();

            DesEanEinaiAgorasmenoDokimastiko();

            try
            {
                // Read Stored Value From Registry
                string sGetValue = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonCheckBoxAutoSave", "true").ToString();

                // GetValue returns the default "true" only when the key exists but the value
                // doesn't; a missing key returns null, ToString throws, and the catch writes
                // "true". Any stored text other than "true" disables auto-save.
                if (sGetValue == "true")
                {
                    // Keeps the ribbon checkbox in step with the flag the timer reads.
                    adxRibbonCheckBoxAutoSave.Pressed = true;
                    FlagAutoSave = true;
                }
                else
                {
                    adxRibbonCheckBoxAutoSave.Pressed = false;
                    FlagAutoSave = false;
                }
            }
            catch (System.Exception)
            {

                // Session key not found write new one
                adxRibbonCheckBoxAutoSave.Pressed = true;
                FlagAutoSave = true;
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonCheckBoxAutoSave", "true");
            }

            try
            {
                // Read Stored Value From Registry
                string sGetValue = "";
                // An empty value means first run and an unparsable one throws into the catch; both
                // end as 15 and rewrite the registry. Any integer that parses is used unchanged,
                // e.g. "30" later gives a 1800000 ms period.
                sGetValue = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonEditBoxAutoSaveMinutes", "").ToString();
                if (sGetValue == "")
                {
                    AutoSaveMinutes = 15;
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonEditBoxAutoSaveMinutes", "15");
                }
                else
                    AutoSaveMinutes = Int32.Parse(sGetValue);
            }
            catch (System.Exception)
            {
                AutoSaveMinutes = 15;
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonEditBoxAutoSaveMinutes", "15");
            }

            // Shows the effective value, so a corrected 15 replaces a bad stored one in the edit
            // box.
            adxRibbonEditBoxAutoSaveMinutes.Text = AutoSaveMinutes.ToString();

            try
            {
                // Read Stored Value From Registry
                string sGetValue = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "chkIgnoreDocumentsAsOutlookAttachments", "").ToString();
                // Three-way read, also used for the next setting: empty stores and uses true,
                // "true" enables, anything else disables.
                if (sGetValue == "")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "chkIgnoreDocumentsAsOutlookAttachments", "true");
                    chkIgnoreDocumentsAsOutlookAttachments = true;
                }
                else if (sGetValue == "true")
                {
                    chkIgnoreDocumentsAsOutlookAttachments = true;
                }
                else
                {
                    chkIgnoreDocumentsAsOutlookAttachments = false;
                }
            }
            catch (System.Exception)
            {
                chkIgnoreDocumentsAsOutlookAttachments = true;
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "chkIgnoreDocumentsAsOutlookAttachments", "true");
            }

            try
            {
                // Read Stored Value From Registry
                string sGetValue = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "chkAutoSaveDocsWithoutName", "").ToString();
                if (sGetValue == "")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "chkAutoSaveDocsWithoutName", "true");
                    chkAutoSaveDocsWithoutName = true;
                }
                else if (sGetValue == "true")
                {
                    chkAutoSaveDocsWithoutName = true;
                }
                else
                {
                    chkAutoSaveDocsWithoutName = false;
                }
            }
            catch (System.Exception)
            {
                chkAutoSaveDocsWithoutName = true;
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "chkAutoSaveDocsWithoutName", "true");
            }

            try
            {
                // AutoReset defaults to true, so OnTimedEvent runs every interval for the life of
                // Word. A stored zero or negative minutes value makes the Interval setter throw;
                // the catch logs it and the timer is never enabled.
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                // Set the Interval to AutoSaveMinutes minutes.
                aTimer.Interval = AutoSaveMinutes * 60 * 1000;
                aTimer.Enabled = true;
            }
            catch (System.Exception exca)
            {
                loggerError.Info("On Start the timer " + exca.Message);
            }

            try
            {
                Assembly execAssembly = Assembly.GetExecutingAssembly();
                // CodeBase is a file URI; Uri.LocalPath turns it into a plain Windows path before
                // the folder is taken.
                string codeBase = execAssembly.CodeBase;
                string path = new Uri(codeBase).LocalPath;
                directoryPath = Path.GetDirectoryName(path);
            }
            catch (System.Exception excx)
            {
                MessageBox.Show("Getting directoryPath : " + excx.Message);
            }

            try
            {
                // Read as raw text, so any trailing newline in the file becomes part of
                // CurrentVersion.
                CurrentVersion = File.ReadAllText(directoryPath + "\\versionApplication.txt");
            }
            catch (System.Exception)
            {
                CurrentVersion = "20010101";
            }

            // Final guard: if the backup root still doesn't exist after the creation attempts
            // above, auto-save is switched off for this session and in the stored setting, so it
            // stays off on later starts until the user turns it back on.
            if (!Directory.Exists(SaveMeDocxPath))
            {
                MessageBox.Show("SaveMe! is not able to save under the 'My Documents' folder. Please contact us on support@backup-vendor.example", "SaveMe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.Error("SaveMe! is not able to save under the 'My Documents' folder.Please contact us on support@backup-vendor.example");
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonCheckBoxAutoSave", "false");
                FlagAutoSave = false;
                logger.Info("User Disabled Auto Save");
                adxRibbonTab.Caption = "SaveMe! (Disabled)";
            }

            // Runs last; it is async void, so its network request isn't awaited here and its
            // errors never reach this method.
            sendHeartbeat();

        }

        /// <summary>
        /// Trial check for copies that aren't purchased. The trial start is the creation date of
        /// the folder holding the add-in assembly, and the trial lasts 30 days from it, measured
        /// against network time. A running trial shows its expiry and a (Trial) caption; an expired
        /// trial, or a failed time request, shows the expired controls, sets the (Expired) caption
        /// and sets expired. Although declared async it contains no await, so it finishes before
        /// AddinModule_AddinInitialize continues.
        /// </summary>
        private async void DesEanEinaiAgorasmenoDokimastiko()
        {
            if (agorasmeno)
                return;

            string content = "";

            try
            {

                // GetFileCreationDate
                string ExePath = Assembly.GetExecutingAssembly().Location;
                string FolderPath = Path.GetDirectoryName(ExePath);
                DateTime touday = File.GetCreationTime(FolderPath).Date;
                touday = touday.ToLocalTime();
                // The date is round-tripped through a string in the current culture;
                // CheckDateFromNetwork and the caption below parse it back with the same culture.
                string fileCreatedDate = touday.ToString();

                // Example: a folder created on day D gives an expiry at midnight of D + 30 days;
                // from that moment on CheckDateFromNetwork returns false.
                if (CheckDateFromNetwork(fileCreatedDate))
                {
                    expired = false;

                    adxRibbonSeparator3.Visible = true;
                    adxRibbonButton5.Visible = false;
                    adxRibbonLabel3.Visible = true;

                    touday = DateTime.Parse(fileCreatedDate);
                    touday = touday.AddDays(30D);
                    string DateExpires = touday.ToString();
                    adxRibbonLabel3.Caption = "You Trial Expires on : " + DateExpires;
                    adxRibbonButton6.Visible = false;
                    adxRibbonTab.Caption = "SaveMe! (Trial)";
                }
                else
                {
                    adxRibbonSeparator3.Visible = true;
                    adxRibbonButton5.Visible = true;
                    adxRibbonLabel3.Visible = true;
                    adxRibbonLabel3.Caption = "! Your Trial Has Expired !";
                    adxRibbonButton6.Visible = true;
                    adxRibbonTab.Caption = "SaveMe! (Expired)";
                    expired = true;
                }
            }
            catch (System.Net.Http.HttpRequestException) { MessageBox.Show("SaveMe! Trial Version needs to access the internet in order to check it's trial status." + nl + nl + "There seems to be a problem with your Connection." + nl + nl + "We apologize, the Application will not Backup your Documents until you Connect to the Internet and Restart your Word Application.", "SaveMe", MessageBoxButtons.OK, MessageBoxIcon.Warning); expired = true; }
        }

        /// <summary>
        /// Returns true while the trial is still running. A failure to get network time shows the
        /// connection warning and returns false, so being offline counts as expired; a date string
        /// that can't be parsed lands in the outer catch and returns true instead.
        /// </summary>
        private static bool CheckDateFromNetwork(string fileCreatedDate)
        {
            try
            {

                DateTime now;

                try
                {
                    now = GetNetworkTime();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("SaveMe! Trial Version needs to access the internet in order to check it's trial status." + nl + nl + "There seems to be a problem with your Connection." + nl + nl + "We apologize, the Application will not Backup your Documents until you Connect to the Internet and Restart your Word Application.", "SaveMe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                DateTime d = DateTime.Parse(fileCreatedDate);
                DateTime d2 = d.AddDays(30D);

                DateTime norm = d.AddDays(30D);

                // The boundary counts as expired: at exactly created + 30 days the result is
                // false.
                if (d.AddDays(30D) <= now)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (System.Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Sends one SNTP client request over UDP port 123 and reads the server's transmit
        /// timestamp from bytes 40..47 of the 48-byte reply: a 32-bit seconds count and a 32-bit
        /// fraction, both big-endian, counted from the NTP epoch that the code builds as a UTC
        /// DateTime. The result is converted to local time for comparison with the local creation
        /// date.
        /// </summary>
        private static DateTime GetNetworkTime()
        {
            const string ntpServer = "time.windows.com";
            var ntpData = new byte[48];

            ntpData[0] = 0x1B; //LeapIndicator = 0 (no warning), VersionNum = 3 (IPv4 only), Mode = 3 (Client Mode)
            // The socket below is IPv4, so addresses[0] must be an IPv4 address; any DNS or socket
            // failure propagates to CheckDateFromNetwork.
            var addresses = System.Net.Dns.GetHostEntry(ntpServer).AddressList;
            var ipEndPoint = new System.Net.IPEndPoint(addresses[0], 123);

            using (var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp))
            {
                socket.Connect(ipEndPoint);
                // Without a timeout Receive would block startup for as long as no reply arrives;
                // with it, Receive throws after 3000 ms.
                socket.ReceiveTimeout = 3000;
                socket.Send(ntpData);
                // The reply overwrites the request buffer in place, so ntpData now holds the
                // server's 48 bytes.
                socket.Receive(ntpData);
                socket.Close();
            }

            // BitConverter reads in the machine's byte order, little-endian on Windows, so each
            // value is byte-swapped before use.
            ulong intPart = BitConverter.ToUInt32(ntpData, 40);
            ulong fractPart = BitConverter.ToUInt32(ntpData, 44);

            intPart = SwapEndianness(intPart);
            fractPart = SwapEndianness(fractPart);

            // The fraction is in units of 1/2^32 second; e.g. a fraction of 0x80000000 adds
            // 0x80000000 * 1000 / 0x100000000 = 500 ms. Multiplying before dividing keeps
            // precision, and ulong holds both products without overflow.
            var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
            var network_time = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)milliseconds);
            return network_time.ToLocalTime();
        }

        /// <summary>
        /// Reverses the four bytes of the low 32 bits; e.g. 0x11223344 becomes 0x44332211. Any
        /// higher bits of the ulong are masked away.
        /// </summary>
        private static uint SwapEndianness(ulong x)
        {
            return (uint)(((x & 0x000000ff) << 24) +
                           ((x & 0x0000ff00) << 8) +
                           ((x & 0x00ff0000) >> 8) +
                           ((x & 0xff000000) >> 24));
        }

        /// <summary>
        /// Budgets how many characters of the document name fit into a backup path. The name
        /// appears twice in that path, once as the folder and once in the file name, so the space
        /// left under 252 characters is halved. Example: a 36-character ProfilePath, the
        /// 28-character postfix "yyyy-MM-dd-ddd_HH-mm-ss.docx" and 2 extra characters total 66, and
        /// (252 - 66) / 2 = 93 with integer division. Callers use the result as a Substring length,
        /// lowered to the name's own length when that is shorter.
        /// </summary>
        public static int RetMaxSizeofFilename(string ProfilePath, string PostFix, string Extras)
        {
            try
            {
                int MaxFilePathSize = 252;
                int TotalFolderSize = 0;
                TotalFolderSize = ProfilePath.Length + PostFix.Length + Extras.Length;
                int MaxDocumentNameSize = MaxFilePathSize - TotalFolderSize;
                int MaxAvailableSizeForFilenameAndExtension = MaxDocumentNameSize / 2;

                return MaxAvailableSizeForFilenameAndExtension;
            }
            catch (System.Exception)
            {
                // Reached only when an argument is null.
                return 0;
            }
        }

        /// <summary>
        /// Timer callback: hands every open document to TakeAutomaticBackup, which releases each
        /// document's COM reference itself; the Documents collection is released here in finally.
        /// An exception while enumerating skips the remaining documents for this tick only, and the
        /// next tick starts over.
        /// </summary>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            if (!FlagAutoSave)
                return;

            Words.Documents docs = null;

            try
            {
                docs = WordApp.Documents;
                foreach (Words.Document doc in docs)
                {
                    TakeAutomaticBackup(doc);
                }
            }
            catch (Exception ecx)
            {
                loggerError.Info("OnTimedEvent " + ecx.Message);
            }
            finally
            {
                if (docs != null) { Marshal.ReleaseComObject(docs); docs = null; };
            }
        }

        /// <summary>
        /// Backs up one document and releases currentDoc before returning on every path. A document
        /// whose full name contains no dot is treated as never saved: with
        /// chkAutoSaveDocsWithoutName set it is saved once into the _WithoutName folder under a
        /// name built from its first characters, otherwise it is skipped. A named document is saved
        /// in place and then copied to a timestamped file in its own folder.
        /// </summary>
        private void TakeAutomaticBackup(Words.Document currentDoc)
        {
            // If expired return so no backup will be taken
            if (expired)
            {
                if (currentDoc != null) { Marshal.ReleaseComObject(currentDoc); currentDoc = null; };
                return;
            }

            // This runs on the timer thread; the cursor is reset in finally.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            int ErrorCode = 0;
            string DocumentFilename = "";
            string BackupFilename = "";
            string DocumentFullName = "";
            Words.Characters Chars = null;

            bool hasName = false;

            try
            {
                DocumentFullName = currentDoc.FullName;
                // With an empty full name there is nothing to name a backup after; the finally
                // block still releases the document.
                if (DocumentFullName == null || DocumentFullName == "") return;

                string extension = "";

                // Get only the file extension
                System.IO.FileInfo fi = new System.IO.FileInfo(DocumentFullName);
                extension = fi.Extension.ToLower();

                // Word gives never-saved documents a bare name without an extension, so the
                // presence of any dot is the test; a dot anywhere else in the full path also
                // counts as named.
                hasName = DocumentFullName.Contains(".");

                if (!chkAutoSaveDocsWithoutName && !hasName)
                {
                    return;
                }

                if (chkIgnoreDocumentsAsOutlookAttachments)
                {
                    // Matches paths containing an .outlook folder or the INetCache folder,
                    // compared in lower case.
                    if (DocumentFullName.ToLower().Contains(".outlook\\") || DocumentFullName.ToLower().Contains("inetcache\\"))
                    {
                        logger.Info("Document opened as Outlook Attachment Ignored: " + DocumentFullName);
                        return;
                    }
                }

                // Take AutoSave for Documents Without Filename
                if (chkAutoSaveDocsWithoutName && !hasName)
                {
                    string tmpFirstWords = "";

                    Chars = currentDoc.Characters;
                    // An empty document still holds its final paragraph mark, so a count of 0 or 1
                    // means no text and nothing is saved.
                    Int64 DocumentSize = Chars.Count;
                    if (DocumentSize == 1 || DocumentSize == 0) { return; }
                    // At most the first 49 characters become the file name: a 20-character
                    // document uses all 20, a 300-character one uses characters 0..48. The range
                    // can include the closing paragraph mark, which MakeValidFileName turns into
                    // an underscore.
                    if (DocumentSize < 49)
                    {
                        tmpFirstWords = currentDoc.Range(0, DocumentSize).Text;
                        tmpFirstWords = MakeValidFileName(tmpFirstWords);
                    }
                    else
                    {
                        tmpFirstWords = currentDoc.Range(0, 49).Text;
                        tmpFirstWords = MakeValidFileName(tmpFirstWords);
                    }

                    // Not to lose user data, set tmpFirstWords to NoName if the filename contain only one invalid character
                    if (tmpFirstWords == "_") tmpFirstWords = "NoName";

                    string tmpFilenamePath = "";
                    string tmpSaveFilename = "";
                    tmpFilenamePath = SaveMeDocxPath + SaveMeFolderWithoutName;
                    // A document without a name has no extension yet: it is saved as .docx, the file the checks below look for
                    extension = ".docx";

                    // tmpSaveFilename is already a full path, so the Path.Combine calls below
                    // return it unchanged and only the existence test matters.
                    tmpSaveFilename = tmpFilenamePath + tmpFirstWords;

                    // File already exists lets add (number)
                    int i;
                    // Numbering trace: if "Hello_.docx" exists the candidate becomes "Hello_ (1)";
                    // while that exists the suffix is stripped and replaced, giving "Hello_ (2)",
                    // "Hello_ (3)" and so on until a free name is found.
                    if (System.IO.File.Exists(System.IO.Path.Combine(tmpFilenamePath, tmpSaveFilename + extension)))
                    {
                        i = 1;
                        tmpSaveFilename = tmpSaveFilename + " (" + i.ToString() + ")";

                        while (System.IO.File.Exists(System.IO.Path.Combine(tmpFilenamePath, tmpSaveFilename + extension)))
                        {
                            tmpSaveFilename = tmpSaveFilename.Replace(" (" + i.ToString() + ")", string.Empty);
                            i++;
                            tmpSaveFilename = tmpSaveFilename + " (" + i.ToString() + ")";
                        }
                    }

                    if (tmpSaveFilename == null || tmpSaveFilename == "") return;
                    // SaveAs gives the open document this name, so on the next tick it contains a
                    // dot and takes the named-document path with timestamped copies.
                    currentDoc.SaveAs(tmpSaveFilename + extension, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);

                    return;
                }
                else
                {
                    // Trimmed the same way as in TakeBackupNow, so automatic and manual backups of
                    // one document land in the same folder with the same prefix.
                    DocumentFilename = System.IO.Path.GetFileNameWithoutExtension(DocumentFullName).Trim();
                }

                // Timestamp plus the original extension forms the file suffix; the format includes
                // the abbreviated day name.
                string datetimenow = System.DateTime.Now.ToString("yyyy-MM-dd-ddd_HH-mm-ss") + extension;

                // The format pattern itself is passed for the length budget; it has the same
                // character count as the timestamp it produces when the day name is three
                // characters long.
                int MaxAvailableSizeForFilenameAndExtension = RetMaxSizeofFilename(SaveMeDocxPath, "yyyy-MM-dd-ddd_HH-mm-ss" + extension, ExtrasChars);
                if (DocumentFilename.Length <= MaxAvailableSizeForFilenameAndExtension) MaxAvailableSizeForFilenameAndExtension = DocumentFilename.Length;

                try
                {
                    // A failure to create the folder is ignored here; the File.Copy below then
                    // fails and is reported by the catch.
                    Directory.CreateDirectory(SaveMeDocxPath + DocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension));
                }
                catch (System.Exception) { }

                // Resulting path: root, prefix, backslash, prefix, underscore, timestamp and
                // extension, where prefix is the document name cut to the length budget, e.g.
                // Report\Report_yyyy-MM-dd-ddd_HH-mm-ss.docx under the root.
                BackupFilename = SaveMeDocxPath + DocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension) + "\\" + DocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension) + "_" + datetimenow;

                ErrorCode = 1;
                ErrorCode = 0;

                // Saving first puts the current edits on disk, since File.Copy copies the file
                // rather than Word's in-memory document; the user's document is therefore saved in
                // place on every tick.
                currentDoc.Save();
                // overwrite: true lets a second backup within the same second replace the first.
                File.Copy(DocumentFullName, BackupFilename, true);

                logger.Info("Automatic Backup");
            }
            catch (Exception ecx)
            {
                if (ErrorCode == 1)
                {
                    MessageBox.Show("Please shorten the document filename, it has to be less than 250 chars or even less !!!", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Busy-Word rejections are only logged, so a tick that collides with user activity
                // doesn't raise a message box; the next tick tries again.
                if (ecx.HResult == RPC_E_SERVERCALL_RETRYLATER)
                {
                    loggerError.Info("TakeAutomaticBackup: " + RPC_E_SERVERCALL_RETRYLATER.ToString());
                }
                else
                {
                    MessageBox.Show("TakeAutomaticBackup: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    loggerError.Info("TakeAutomaticBackup " + ecx.Message);
                    loggerError.Info("DocumentFullName: " + DocumentFullName);
                    loggerError.Info("BackupFileName: " + BackupFilename);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                // Chars is set only on the unnamed-document path; both COM references are released
                // however the method exits.
                if (Chars != null) { Marshal.ReleaseComObject(Chars); Chars = null; };
                if (currentDoc != null) { Marshal.ReleaseComObject(currentDoc); currentDoc = null; };
            }
        }

        /// <summary>
        /// Manual backup of the active document, reached from the Backup Now button or Alt+A. Same
        /// naming and save-then-copy steps as the named path of TakeAutomaticBackup, but an unsaved
        /// document gets a prompt instead of being saved for the user, and the time taken by the
        /// save and copy is logged.
        /// </summary>
        private void TakeBackupNow()
        {
            if (expired)
                return;

            Cursor.Current = Cursors.WaitCursor;
            var Backupstopwatch = new System.Diagnostics.Stopwatch();

            int ErrorCode = 0;
            Words.Document tmpDoc = null;

            try
            {
                string datetimenow = "";

                Backupstopwatch.Start();

                tmpDoc = WordApp.ActiveDocument;
                string sSaveFilename = "";
                sSaveFilename = tmpDoc.FullName;

                string tmpExt = "";

                // Get only the file extension
                System.IO.FileInfo fi = new System.IO.FileInfo(sSaveFilename);
                tmpExt = fi.Extension.ToLower();

                bool hasName = false;
                hasName = sSaveFilename.Contains(".");

                // Same dot test as TakeAutomaticBackup: a name without a dot has never been saved,
                // so there is no file to copy.
                if (!hasName)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Please save your Document first !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (tmpDoc != null) { Marshal.ReleaseComObject(tmpDoc); tmpDoc = null; };
                    return;
                }


                string tmpDocumentFilename = "";
                tmpDocumentFilename = System.IO.Path.GetFileNameWithoutExtension(sSaveFilename).Trim();

                datetimenow = System.DateTime.Now.ToString("yyyy-MM-dd-ddd_HH-mm-ss") + tmpExt;

                int MaxAvailableSizeForFilenameAndExtension = RetMaxSizeofFilename(SaveMeDocxPath, "yyyy-MM-dd-ddd_HH-mm-ss" + tmpExt, ExtrasChars);
                if (tmpDocumentFilename.Length <= MaxAvailableSizeForFilenameAndExtension) MaxAvailableSizeForFilenameAndExtension = tmpDocumentFilename.Length;

                try
                {
                    Directory.CreateDirectory(SaveMeDocxPath + tmpDocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension));
                }
                catch (System.Exception) { }

                sSaveFilename = SaveMeDocxPath + tmpDocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension) + "\\" + tmpDocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension) + "_" + datetimenow;

                // ErrorCode is 1 only while Save and Copy run, so the catch can tell a too-long
                // path in those steps from failures earlier in the method.
                ErrorCode = 1;

                tmpDoc.Save();
                // Copies from FullName after Save, which names the on-disk file that Save just
                // wrote.
                System.IO.File.Copy(tmpDoc.FullName, sSaveFilename, true);
                ErrorCode = 0;

                logger.Info("User Performed Manual Backup");

                Backupstopwatch.Stop();
                logger.Info(string.Format("Time to save : {0} ms", Backupstopwatch.ElapsedMilliseconds));
            }
            catch (Exception ecx)
            {
                if (ErrorCode == 1 && ecx is PathTooLongException)
                {
                    MessageBox.Show("Please shorten the document filename, it has to be less than 250 chars or even less !!!", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The finally block still runs after this return, resetting the cursor and
                    // releasing tmpDoc.
                    return;
                }

                MessageBox.Show("TakeBackupNow: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                loggerError.Info("TakeBackupNow " + ecx.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                if (tmpDoc != null) { Marshal.ReleaseComObject(tmpDoc); tmpDoc = null; };
            }
        }

        private void adxRibbonButtonShowCurrentDocumentsBackup_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            OpenBackupFolderofCurrentDocument();
        }

        /// <summary>
        /// Alt+Q shortcut; does the same as the Show Backups button.
        /// </summary>
        private void adxKeyboardShortcutShowBackups_Action(object sender)
        {
            OpenBackupFolderofCurrentDocument();
        }

        /// <summary>
        /// Opens the active document's backup folder in Explorer. The folder name is recomputed
        /// with the same RetMaxSizeofFilename budget as the backup methods, so any change to backup
        /// naming has to be repeated here. Process.Start throws on a missing folder, and the catch
        /// turns the one HResult it checks into a no-backups-yet prompt.
        /// </summary>
        private void OpenBackupFolderofCurrentDocument()
        {
            Words.Document tmpDoc = null;

            try
            {
                tmpDoc = WordApp.ActiveDocument;
                string sSaveFilename = "";
                sSaveFilename = tmpDoc.FullName;

                string tmpExt = "";

                // Get only the file extension
                System.IO.FileInfo fi = new System.IO.FileInfo(sSaveFilename);
                tmpExt = fi.Extension.ToLower();

                string tmpDocumentFilename = "";
                tmpDocumentFilename = System.IO.Path.GetFileNameWithoutExtension(sSaveFilename);

                int MaxAvailableSizeForFilenameAndExtension = RetMaxSizeofFilename(SaveMeDocxPath, "yyyy-MM-dd-ddd_HH-mm-ss" + tmpExt, ExtrasChars);
                if (tmpDocumentFilename.Length <= MaxAvailableSizeForFilenameAndExtension) MaxAvailableSizeForFilenameAndExtension = tmpDocumentFilename.Length;

                System.Diagnostics.Process.Start(SaveMeDocxPath + tmpDocumentFilename.Substring(0, MaxAvailableSizeForFilenameAndExtension));

                logger.Info("User Opened Current Document Backup Folder.");
            }
            catch (Exception ecx)
            {
                if (ecx.HResult == -2147467259)
                {
                    MessageBox.Show("No backups for this document yet !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("OpenBackupFolderofCurrentDocument: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    loggerError.Error("OpenBackupFolderofCurrentDocument: " + ecx.Message);
                }
            }
            finally
            {
                if (tmpDoc != null) { Marshal.ReleaseComObject(tmpDoc); tmpDoc = null; };
            }
        }

        /// <summary>
        /// Alt+A shortcut; does the same as the Backup Now button.
        /// </summary>
        private void adxKeyboardShortcutBackupNow_Action(object sender)
        {
            TakeBackupNow();
        }

        private void adxRibbonButtonShowCurrentDocumentsBackup_OnClick_1(object sender, IRibbonControl control, bool pressed)
        {
            OpenBackupFolderofCurrentDocument();
        }

        /// <summary>
        /// Stores the checkbox state so AddinModule_AddinInitialize restores it at the next start.
        /// Only FlagAutoSave changes: the timer keeps running and simply does nothing while the
        /// flag is false.
        /// </summary>
        private void adxRibbonCheckBoxAutoSave_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            try
            {
                if (adxRibbonCheckBoxAutoSave.Pressed)
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonCheckBoxAutoSave", "true");
                    FlagAutoSave = true;
                    logger.Info("User Enabled Auto Save");
                    adxRibbonTab.Caption = "SaveMe!";
                }
                else
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonCheckBoxAutoSave", "false");
                    FlagAutoSave = false;
                    logger.Info("User Disabled Auto Save");
                    adxRibbonTab.Caption = "SaveMe! (Disabled)";
                }
            }
            catch (Exception ecx)
            {
                MessageBox.Show("adxRibbonCheckBoxAutoSave_OnClick: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                loggerError.Info("adxRibbonCheckBoxAutoSave_OnClick " + ecx.Message);
            }
        }

        /// <summary>
        /// Writes the raw text to the registry before parsing it. Valid text such as "30" sets a
        /// 1800000 ms interval; text that fails to parse, such as "ab", is replaced by 15 in the
        /// box and in the registry. Disabling and re-enabling the timer restarts the countdown from
        /// the moment of the change.
        /// </summary>
        private void adxRibbonEditBoxAutoSaveMinutes_OnChange(object sender, IRibbonControl Control, string text)
        {
            try
            {
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonEditBoxAutoSaveMinutes", adxRibbonEditBoxAutoSaveMinutes.Text);
                AutoSaveMinutes = Int32.Parse(adxRibbonEditBoxAutoSaveMinutes.Text);

                // Set the Interval to x minutes (x * 60 * 1000 milliseconds).
                // First disable timer change value and enable it again
                aTimer.Enabled = false;
                aTimer.Interval = AutoSaveMinutes * 60 * 1000;
                aTimer.Enabled = true;

                logger.Info("User Set AutoSaveMinutes to " + AutoSaveMinutes.ToString());
            }
            catch (Exception)
            {
                // The value is not a valid number set to default 15, also in the registry
                adxRibbonEditBoxAutoSaveMinutes.Text = "15";
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "adxRibbonEditBoxAutoSaveMinutes", "15");
                AutoSaveMinutes = Int32.Parse(adxRibbonEditBoxAutoSaveMinutes.Text);

                // Set the Interval to x minutes (x * 60 * 1000 milliseconds).
                // First disable timer change value and enable it again
                aTimer.Enabled = false;
                aTimer.Interval = AutoSaveMinutes * 60 * 1000;
                aTimer.Enabled = true;
            }
        }

        private void adxKeyboardShortcut1_Action(object sender)
        {
        }

        /// <summary>
        /// After a Yes/No prompt that defaults to No, collects every *.log file directly inside the
        /// logs folder beside the add-in and opens an Outlook mail with them attached. Outlook is
        /// reached by late binding through its ProgID, and dynamic resolves the mail members at run
        /// time, so no Outlook interop reference is needed.
        /// </summary>
        private void adxRibbonButtonSendUsTheLogFiles_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            DialogResult dialog = MessageBox.Show("This option will send us your SaveMe! log files attached to an email." + nl + "No personal data will be transfered." + nl + nl + "Are you sure?", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

            if (dialog == DialogResult.Yes)
            {
                try
                {
                    if (!Directory.Exists(directoryPath + @"\logs\"))
                    {
                        MessageBox.Show("No Log files yet !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    string[] files = Directory.GetFiles(directoryPath + "\\logs\\", "*.log", System.IO.SearchOption.TopDirectoryOnly);


                    if (files.Count() == 0)
                    {
                        MessageBox.Show("No Log files found to send with email !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        loggerError.Info("No Log files found to send with email !");
                        return;
                    }


                    try
                    {
                        dynamic oApp, oMsg, oAttachment;

                        // create the Outlook application.
                        oApp = Activator.CreateInstance(Type.GetTypeFromProgID("Outlook.Application"));
                        // create a new mail item.
                        oMsg = oApp.CreateItem(0);

                        oMsg.Subject = "Please review the attached log files...";

                        oMsg.Body = "Please review the attached log files...";
                        // Add an attachment.
                        oAttachment = oMsg.Attachments;

                        // Add Log files
                        for (int i = 0; i < files.Count(); i++)
                        {
                            oAttachment.Add(files[i]);
                        }

                        oMsg.To = "support@apps-vendor.example";
                        // Display(true) shows the mail modally and waits until the user closes it;
                        // the mail is only sent if the user sends it.
                        oMsg.Display(true);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Problem sending the email !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Problem sending the email !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }


        private void adxRibbonButtonTakeBackupNow_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            TakeBackupNow();
        }

        /// <summary>
        /// Opens a video playlist in the default browser through the shell; failures are shown and
        /// logged.
        /// </summary>
        private void adxRibbonButtonShowMeHowItWorks_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.youtube.com/playlist?list=PLAsOkJu4PEeQnvv1GynZtW9NJAU-VwQOo");
            }
            catch (Exception ecx)
            {
                MessageBox.Show("adxRibbonButtonShowMeHowItWorks_OnClick: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                loggerError.Info("adxRibbonButtonShowMeHowItWorks " + ecx.Message);
            }

        }

        private void adxRibbonButtonLearnAboutUs_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            try
            {
                System.Diagnostics.Process.Start("https://backup-vendor.example");
            }
            catch (Exception ecx)
            {
                MessageBox.Show("adxRibbonButtonLearnAboutUs_OnClick: " + ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                loggerError.Info("adxRibbonButtonLearnAboutUs_OnClick " + ecx.Message);
            }
        }

        private void adxRibbonButton2_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            CleanupBackups();
        }

        private void adxRibbonButton3_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            License();
        }

        /// <summary>
        /// Hides the trial status controls and the Buy Now and License buttons; called from
        /// Ftiajetismoufes when the stored value marks the copy as purchased. The empty catch keeps
        /// a failure here from aborting that check.
        /// </summary>
        public void SviseTaKoumpia()
        {
            try
            {
                adxRibbonSeparator3.Visible = false;
                adxRibbonButton5.Visible = false;
                adxRibbonLabel3.Visible = false;
                adxRibbonButton6.Visible = false;
                adxRibbonButton4.Visible = false;
                adxRibbonButton3.Visible = false;
            }
            catch (Exception) { }
        }

        private void SettingsButton_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Settings();
        }

        private void adxRibbonButton4_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            try
            {
                System.Diagnostics.Process.Start("https://backup-vendor.example/saveme-how-to-never-lose-another-document-again/#buysaveme");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// An empty Path means the active document was never saved, so it can have no backups;
        /// otherwise the compare form opens. The document reference is released either way.
        /// </summary>
        private void adxRibbonButton1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Words.Document tmpDoc = null;

            try
            {
                tmpDoc = WordApp.ActiveDocument;

                if (tmpDoc.Path == "")
                {
                    MessageBox.Show("No backups for this document yet !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The reference is set to null after release, so the finally block below
                    // doesn't release it a second time.
                    if (tmpDoc != null) { Marshal.ReleaseComObject(tmpDoc); tmpDoc = null; };
                    return;
                }

                Compare();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Compare : " + ex.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (tmpDoc != null) { Marshal.ReleaseComObject(tmpDoc); tmpDoc = null; };
            }
        }

        /// <summary>
        /// Opens a Windows Search results window over the backup root, filtered to *.doc* files
        /// whose date falls in the period picked in the dropdown. The search syntax depends on the
        /// UI language, so the period keywords and the date property are chosen by culture: English
        /// names for cultures containing "en", Greek names for cultures containing "gr", and
        /// nothing happens for any other culture.
        /// </summary>
        private void adxRibbonButton7_OnClick(object sender, IRibbonControl control, bool pressed)
        {

            if (adxRibbonDropDownAutoSaves.SelectedItemId == "") { MessageBox.Show("Please select a date period first.", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
            try
            {
                string datePeriod = "";

                if (System.Globalization.CultureInfo.CurrentUICulture.ToString().ToLower().Contains("en"))
                {
                    if (adxRibbonDropDownAutoSaves.SelectedItemId == "Today") datePeriod = "today";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Yesterday") datePeriod = "yesterday";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "This week") datePeriod = "this week";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "This month") datePeriod = "this month";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "This year") datePeriod = "this year";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last week")
                    {
                        datePeriod = "last week";
                    }
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last two weeks")
                    {
                        // Two weeks has no search keyword, so an explicit range is built: the
                        // short date 14 days ago, "..", and today's short date, both taken from
                        // UTC and formatted in the current culture.
                        DateTime today = DateTime.UtcNow;
                        today = today.AddDays(-14);
                        string twoWeeksAgo = today.ToShortDateString();
                        string rangeSeparator = "..";
                        today = DateTime.UtcNow;
                        datePeriod = twoWeeksAgo + rangeSeparator + today.ToShortDateString();
                    }
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last month")
                    {
                        datePeriod = "past month";
                    }
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last year")
                    {
                        datePeriod = "last year";
                    }


                    // The location and the query are percent-escaped because they are embedded in
                    // a search URI handed to the shell.
                    string location = Uri.EscapeDataString(SaveMeDocxPath);
                    string query = Uri.EscapeDataString("*.doc* AND date:" + datePeriod);

                    string cmd = "search:query=" + query + "&crumb=location:" + location +
                        "&LastModifiedTime=today";
                    System.Diagnostics.Process.Start(new ProcessStartInfo(cmd));

                }
                else if (System.Globalization.CultureInfo.CurrentUICulture.ToString().ToLower().Contains("gr"))
                {
                    // Chosen for culture names such as el-GR; the same dropdown ids map to Greek
                    // date keywords.
                    if (adxRibbonDropDownAutoSaves.SelectedItemId == "Today") datePeriod = "Σήμερα";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Yesterday") datePeriod = "χθες";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "This week") datePeriod = "αυτήν την εβδομάδα";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "This month") datePeriod = "αυτόν το μήνα";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "This year") datePeriod = "αυτόν το χρόνο";
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last week")
                    {
                        datePeriod = "προηγούμενη εβδομάδα";
                    }
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last two weeks")
                    {
                        DateTime today = DateTime.UtcNow;
                        today = today.AddDays(-14);
                        string twoWeeksAgo = today.ToShortDateString();
                        string rangeSeparator = "..";
                        today = DateTime.UtcNow;
                        datePeriod = twoWeeksAgo + rangeSeparator + today.ToShortDateString();
                    }
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last month")
                    {
                        datePeriod = "προηγούμενος μήνας";
                    }
                    else if (adxRibbonDropDownAutoSaves.SelectedItemId == "Last year")
                    {
                        datePeriod = "προηγούμενος χρόνος";
                    }

                    string location = Uri.EscapeDataString(SaveMeDocxPath);

                    // A numeric range is escaped on its own and placed between the decoded query
                    // prefix and the decoded crumb; a keyword period is escaped with the query and
                    // the whole command is then decoded back.
                    bool hasNumbers = datePeriod.Any(c => char.IsDigit(c));
                    if (hasNumbers)
                    {
                        string query = Uri.EscapeDataString("*.doc* ΚΑΙ ημερομηνίατροποποίησης:");
                        string cmd = "search:query=" + query;
                        string crumb = "&crumb=location:" + location + "&LastModifiedTime=today";

                        System.Diagnostics.Process.Start(new ProcessStartInfo(HttpUtility.UrlDecode(cmd) + Uri.EscapeDataString(datePeriod) + HttpUtility.UrlDecode(crumb)));
                    }
                    else
                    {
                        string query = Uri.EscapeDataString("*.doc* ΚΑΙ ημερομηνίατροποποίησης:" + datePeriod);

                        string cmd = "search:query=" + query + "&crumb=location:" + location +
                            "&LastModifiedTime=today";

                        System.Diagnostics.Process.Start(new ProcessStartInfo(HttpUtility.UrlDecode(cmd)));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Saves : " + ex.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void DeleteMe_OnClick(object sender, IRibbonControl control, bool pressed)
        {
        }

        /// <summary>
        /// Replaces characters not allowed in file names with underscores. The second alternative
        /// turns each run of invalid characters into one underscore; the first also takes trailing
        /// dots, with any invalid characters before them, into that underscore. Examples: "a/b:c"
        /// gives "a_b_c", "Notes." gives "Notes_", and "Title\r" with Word's paragraph mark gives
        /// "Title_".
        /// </summary>
        private static string MakeValidFileName(string name)
        {
            string invalidChars = System.Text.RegularExpressions.Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()));
            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);
            return System.Text.RegularExpressions.Regex.Replace(name, invalidRegStr, "_");
        }

        /// <summary>
        /// Opens the _WithoutName folder in Explorer; Process.Start throws when the folder doesn't
        /// exist, and the message is shown.
        /// </summary>
        private void adxRibbonButton8_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            try
            {
                string tmppath = SaveMeDocxPath + SaveMeFolderWithoutName;
                System.Diagnostics.Process.Start(tmppath);
            }

            catch (Exception ecx)
            {
                MessageBox.Show(ecx.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Resets the tab caption that startup and the Auto Save checkbox switch to Trial, Expired
        /// or Disabled variants.
        /// </summary>
        public void ChangeTabCaptionToSaveMe()
        {
            adxRibbonTab.Caption = "SaveMe!";
        }

        /// <summary>
        /// Maps standard Base64 to the URL-safe alphabet and drops the '=' padding; it does no
        /// encoding itself. Example: "ab+/c==" becomes "ab-_c".
        /// </summary>
        private static string Base64UrlEncode(string input)
        {
            return input.Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        /// <summary>
        /// Sends one GET request at startup carrying the cleanId value, the baseboard serial
        /// number, the namespace of frmLicense as the application name, the stored license key, the
        /// MAC address of the first active network interface and the local IPv4 address. The
        /// response is read and discarded. Any failure is swallowed, and the wait cursor is reset
        /// in finally once the await completes.
        /// </summary>
        private async void sendHeartbeat()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Specific Guid of installed PC

                string Guid = cleanId;

                // Get MotherBoard Serial

                using System.Management.ManagementObjectSearcher ComSerial = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                string MotherBoard = "";
                using System.Management.ManagementObjectCollection Boards = ComSerial.Get();
                // If WMI reports several baseboards the last one wins; a missing or null
                // SerialNumber gives "N/A".
                foreach (System.Management.ManagementObject wmi in Boards)
                {
                    try
                    {
                        MotherBoard = wmi.GetPropertyValue("SerialNumber").ToString();
                    }
                    catch
                    {
                        MotherBoard = "N/A";
                    }
                }

                // Get ProductId

                Type myType = typeof(frmLicense);
                // The namespace string of frmLicense serves as the application name sent with the
                // request.
                string AppProductId = myType.Namespace;

                // Get LicenseKey
                string license = "";
                try
                {
                    license = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Synergy USA llc\\SaveMe!", "YourLicense", "").ToString();
                }
                catch (Exception)
                {
                    license = "";
                }

                // ApplicationName
                license = Base64UrlEncode(license);
                string appName = AppProductId.ToString();

                // The header is set on the shared static client, so it applies to every request
                // that client makes.
                client.DefaultRequestHeaders.Add("User-Agent", "TalleNex");

                string url = "https://updates.backup-vendor.example/CheckVersion5/?";

                string mac_addr = GetMACAddress();

                // MAC colons become underscores, e.g. "00:1A:2B" becomes "00_1A_2B". The license
                // is only made URL-safe by Base64UrlEncode, while Guid, board serial and app name
                // are URL-encoded. GetLocalIP is called while this string is built, so if it
                // throws, no request is sent.
                url = url + "ProductId=1&sNo=" + license + "&Guid=" + System.Web.HttpUtility.UrlEncode(Guid) + "&MBoard=" + System.Web.HttpUtility.UrlEncode(MotherBoard) + "&mac_adr=" +mac_addr.Replace(":", "_") + "&app=" + System.Web.HttpUtility.UrlEncode(appName) + "&lan_adr=" + GetLocalIP();

                string content = await client.GetStringAsync(url);
            }
            catch (Exception) { }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }


        // Returns MAC Address from first Network Card in Computer
        private static string GetMACAddress()
        {
            // Returns the first interface, in the order GetAllNetworkInterfaces lists them, whose
            // status is Up, whatever its type; an interface without a hardware address yields an
            // empty string, and an exception shows a message box and also yields an empty string.
            try
            {
                // get list of all network interfaces
                foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    // if the network interface is up
                    if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                        return AddressBytesToString(nic.GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return string.Empty;
        }


        // Converts a MAC address in bytes to it's string representation
        private static string AddressBytesToString(byte[] addressBytes)
        {
            // Example: bytes 00 1A 2B 3C 4D 5E give "00:1A:2B:3C:4D:5E"; X2 pads each byte to two
            // upper-case hex digits.
            return string.Join(":", from b in addressBytes
                                    select b.ToString("X2"));
        }


        /// <summary>
        /// Returns the first IPv4 address that the DNS lookup of the machine's own host name
        /// yields. When there is none, or the lookup fails after showing a message box, it throws,
        /// and sendHeartbeat catches that.
        /// </summary>
        public static string GetLocalIP()
        {
            try
            {
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }
    }
}
