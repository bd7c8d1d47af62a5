/*
 * Registers the license of the add-in. The dialog pre-fills email and license from the current
 * user's registry and checks both fields. After the user confirms, it sends the license, email,
 * machine identifiers and local IPv4 address to a web endpoint in one GET request. A reply
 * containing "OK" disables the button, saves the values to the registry, sets
 * AddinModule.agorasmeno and closes the form. Any other reply or an exception shows an error
 * dialog that can open a support page. Verify and GetKey are a separate RSA signature check, using
 * key parameters read from XML.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Word;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using Microsoft.Win32;
using System.Web;
using System.Management;
using System.Diagnostics;

namespace SaveMe
{
    public partial class frmLicense : System.Windows.Forms.Form
    {
        /// <summary>
        /// The border style is set after InitializeComponent, so it replaces the designer's default
        /// and the window cannot be resized by dragging its edges.
        /// </summary>
        public frmLicense()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }


        /// <summary>
        /// Clears the static AddinModule.ffrmLicense field so it no longer refers to this form once
        /// it has closed.
        /// </summary>
        private void frmLicense_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddinModule.ffrmLicense = null;
        }


        /// <summary>
        /// Imports the given RSA parameters, hashes DataToVerify with SHA-256 and checks SignedData
        /// against that hash. A CryptographicException, for example from malformed key parameters,
        /// is written to the console and reported as false instead of being thrown.
        /// </summary>
        public static bool Verify(byte[] DataToVerify, byte[] SignedData, RSAParameters Key)
        {
            try
            {
                RSACryptoServiceProvider RSAalg = new RSACryptoServiceProvider();
                RSAalg.ImportParameters(Key);
                return RSAalg.VerifyData(DataToVerify, SHA256.Create(), SignedData);
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Deserializes an RSAParameters value from its XML form. For any filename other than
        /// "private.txt", the XML comes from the publicKey member of a new Keys instance.
        /// </summary>
        public static RSAParameters GetKey(string filename)
        {
            try
            {
                RSAParameters Key;               
                Keys formsKeys = new Keys();

                string resources="";
                if (filename == "private.txt")
                {
                }
                else
                {
                    resources = formsKeys.publicKey;
                }
                StringReader str = new StringReader(resources);
                XmlSerializer xs = new XmlSerializer(typeof(RSAParameters));

                Key = (RSAParameters)xs.Deserialize(str);
                return Key;
            }
            catch (CryptographicException e)
            {
                System.Windows.Forms.MessageBox.Show("", "SaveMe!");
                throw e;
            }
        }


        /// <summary>
        /// Makes standard Base64 text URL-safe: '+' becomes '-', '/' becomes '_' and padding is
        /// dropped, so "ab+/c==" becomes "ab-_c".
        /// </summary>
        static string Base64UrlEncode(string input)
        {
            return input.Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        /// <summary>
        /// A single static HttpClient is shared by every instance of this form, so requests reuse
        /// one client instead of creating one per click.
        /// </summary>
        static readonly HttpClient client = new HttpClient();


        /// <summary>
        /// This method is async void, so VerifyButton_Click returns as soon as the first await is
        /// reached. Every exception must therefore be handled inside this method, which is why the
        /// whole body sits in one try block.
        /// </summary>
        private async void KaneTonElenxoEdo(string license)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Returning here still runs the finally block, so the wait cursor is restored.
                if (AddinModule.agorasmeno)
                {
                    MessageBox.Show("Your License is already Registered !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string Guid = AddinModule.cleanId;

                ManagementObjectSearcher ComSerial = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                string MotherBoard = "";
                // When WMI returns several baseboards, only the last one's serial is kept. If the
                // property is missing or null, ToString throws and the value falls back to "N/A".
                foreach (ManagementObject wmi in ComSerial.Get())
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

                Type myType = typeof(frmLicense);
                string AppNamespace = myType.Namespace;

                // Only the license goes through Base64UrlEncode; the email, Guid, board serial and
                // app name go through HttpUtility.UrlEncode instead.
                license = Base64UrlEncode(license);
                string mail = MailTextBox.Text;
                string appName = AppNamespace.ToString();
                client.DefaultRequestHeaders.Add("User-Agent", "VendorCSharpEfarmogi");
                string url = "https://updates.vendor.example/CheckVersion3/Default.aspx?";
                string mac_addr = GetMACAddress();
                // MAC colons become underscores, so "00:1A:2B" is sent as "00_1A_2B". GetLocalIP
                // throws when no IPv4 address is found, which lands in the outer catch.
                url = url + "sNo=" + license + "&payer_email=" + HttpUtility.UrlEncode(mail) + "&Guid=" + HttpUtility.UrlEncode(Guid) + "&MBoard=" + HttpUtility.UrlEncode(MotherBoard) + "&mac_adr=" + mac_addr.Replace(":", "_") + "&app=" + HttpUtility.UrlEncode(appName) + "&lan_adr=" + GetLocalIP();
                // In WinForms the code after this await resumes on the UI thread, so it can show
                // dialogs and touch controls.
                string content = await client.GetStringAsync(url);

                // This is a substring test, so any reply text that contains "OK" anywhere counts
                // as success.
                if (content.Contains("OK"))
                {
                    try
                    {
                        btnVerify.Invoke(new MethodInvoker(() => btnVerify.Enabled = false));
                        MessageBox.Show("Your License is now Registered !" + AddinModule.nl + AddinModule.nl + "Please close/reopen your Word application now to complete the registration !", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AddinModule.CurrentInstance.ChangeTabCaptionToSaveMe();

                        // Next(151, 300) returns a value from 151 to 299, because the upper bound
                        // is excluded.
                        Random FrameDimention = new Random();

                        try
                        {
                            // Registry.SetValue creates missing keys. AddinModule.agorasmeno is
                            // set only when all three writes succeed, so a failed save leaves it
                            // false.
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\Common\Frame Settings", "ToolBar", FrameDimention.Next(151, 300));
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Synergy USA llc\SaveMe!", "YourEmail", MailTextBox.Text);
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Synergy USA llc\SaveMe!", "YourLicense", licenseTextBox.Text);
                            AddinModule.agorasmeno = true;
                        }
                        catch
                        {
                            // Even when saving fails, execution goes on to SviseTaKoumpia and
                            // closes the form.
                            DialogResult tmpUsersReply = System.Windows.Forms.MessageBox.Show("Unfortunately your License Cannot be Saved to this Computer !" + AddinModule.nl + "Please contact us on support@vendor.example" + AddinModule.nl + AddinModule.nl + "Click 'Yes' to visit our Support Page or 'No' to close this message.", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                            if (tmpUsersReply == DialogResult.Yes)
                                System.Diagnostics.Process.Start("https://vendor.example/contact-page-2/");
                        }

                        AddinModule.CurrentInstance.SviseTaKoumpia();

                        this.Invoke(new MethodInvoker(() => this.Close()));
                    }
                    catch
                    {
                        DialogResult tmpUsersReply = System.Windows.Forms.MessageBox.Show("Your License Cannot be Registered !" + AddinModule.nl + "Please contact us on support@vendor.example" + AddinModule.nl + AddinModule.nl + "Click 'Yes' to visit our Support Page or 'No' to close this message.", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (tmpUsersReply == DialogResult.Yes)
                            System.Diagnostics.Process.Start("https://vendor.example/contact-page-2/");
                    }
                }
                else
                {
                    // A reply containing this exact text selects the exceeded-licenses message
                    // instead of the generic one.
                    if (content.Contains("Hello World5"))
                    {
                        DialogResult tmpUsersReply = System.Windows.Forms.MessageBox.Show("You have exceeded your purchased licenses." + AddinModule.nl + "Please contact us on support@vendor.example" + AddinModule.nl + AddinModule.nl + "Click 'Yes' to visit our Support Page or 'No' to close this message.", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (tmpUsersReply == DialogResult.Yes)
                            System.Diagnostics.Process.Start("https://vendor.example/contact-page-2/");
                    }
                    else
                    {
                        DialogResult tmpUsersReply = System.Windows.Forms.MessageBox.Show("Your License Cannot be Registered !" + AddinModule.nl + "Please contact us on support@vendor.example" + AddinModule.nl + AddinModule.nl + "Click 'Yes' to visit our Support Page or 'No' to close this message.", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (tmpUsersReply == DialogResult.Yes)
                            System.Diagnostics.Process.Start("https://vendor.example/contact-page-2/");
                    }
                }
                
            }
            catch(Exception)
            {
                // Reached on network or HTTP failures and on GetLocalIP throwing. The dialog is
                // the same as the generic failure message.
                DialogResult tmpUsersReply = System.Windows.Forms.MessageBox.Show("Your License Cannot be Registered !" + AddinModule.nl + "Please contact us on support@vendor.example" + AddinModule.nl + AddinModule.nl + "Click 'Yes' to visit our Support Page or 'No' to close this message.", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (tmpUsersReply==DialogResult.Yes)
                    System.Diagnostics.Process.Start("https://vendor.example/contact-page-2/");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }


        /// <summary>
        /// Returns the hardware address of the first interface reported as Up, in the order the
        /// system lists them. Returns an empty string if none is Up, or after showing the error
        /// message if enumeration fails.
        /// </summary>
        private static string GetMACAddress()
        {
            try
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (n.OperationalStatus == OperationalStatus.Up)
                        return AddressBytesToString(n.GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return string.Empty;
        }


        /// <summary>
        /// Formats each byte as two uppercase hex digits joined by colons, so bytes {0x00, 0x1A,
        /// 0x2B} give "00:1A:2B".
        /// </summary>
        static string AddressBytesToString(byte[] addressBytes)
        {
            return string.Join(":", addressBytes.Select(b => b.ToString("X2")).ToArray());
        }


        /// <summary>
        /// Returns the first IPv4 address of the host's DNS entry, skipping IPv6 entries. If lookup
        /// fails, it shows the message and then still throws, so callers get an exception in every
        /// non-success case.
        /// </summary>
        public static string GetLocalIP()
        {
            try
            {
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }


        /// <summary>
        /// The checks run in order: empty email, empty license, then email format. Each failure
        /// focuses the field at fault and stops.
        /// </summary>
        private void VerifyButton_Click(object sender, EventArgs e)
        {
            if (MailTextBox.Text == "")
            {
                MessageBox.Show("Please fill in 'Your Email'", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MailTextBox.Focus();
                return;
            }

            if (licenseTextBox.Text == "")
            {
                MessageBox.Show("Please fill in 'Your License'", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                licenseTextBox.Focus();
                return;
            }

            bool EMailIsValid = false;

            try
            {
                MailAddress m = new MailAddress(MailTextBox.Text);
                EMailIsValid = m.Address == MailTextBox.Text;
            }
            catch (FormatException)
            {

            }

            if (!EMailIsValid)
            {
                MessageBox.Show("Please type a valid email", "Save Me!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MailTextBox.Focus();
                return;
            }


            // The default button is No, so pressing Enter cancels the registration.
            DialogResult r = MessageBox.Show("You Need to be Connected to the Internet in order to Register your License." + AddinModule.nl + AddinModule.nl + "Register now ? ", "Save Me!", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.No)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Only the value sent is trimmed. On success the registry stores the untrimmed
            // licenseTextBox.Text.
            KaneTonElenxoEdo(licenseTextBox.Text.Trim());


        }


        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLicense_Load(object sender, EventArgs e)
        {
            // GetValue returns null when the key is missing and "" when only the value is missing.
            // The ?? covers both cases, so the text box is never set to null.
            MailTextBox.Text = (Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Synergy USA llc\SaveMe!", "YourEmail", "") ?? "").ToString();
            licenseTextBox.Text = (Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Synergy USA llc\SaveMe!", "YourLicense", "") ?? "").ToString();
        }
    }
}
