/*
 * Runs the add-in inside Outlook. At startup it locates its files in the install folder, loads
 * settings and contacts, reads the license and trial state, and then hooks ItemSend. On send, a
 * mail that carries an AttachShield password has its attachments, and its body if requested,
 * packed into one password-protected zip that replaces them. UnlockContacts gives the contact
 * store its master password and prompts only after the timeout has passed.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Office.Interop.Outlook;

namespace AttachShield
{
    public partial class ThisAddIn
    {
        internal static bool _encrypt_active = false;
        internal static bool _registered = false;
        internal static bool _expired = false;
        internal static bool _debug_mode = false;

        internal static string _license_owner_name;
        internal static string _license_owner_email;
        internal static string _license_key;
        internal static string _license_type;

        internal static string _licenseFile;
        internal static string _settingsFile;
        internal static string _contactsFile;

        /// <summary>
        /// Static, so forms such as DialogLauncherForm reach the same settings and contacts without
        /// a reference to the add-in.
        /// </summary>
        internal static AsSettings _asSettings = new AsSettings();
        internal static AsContactData _asContactData = new AsContactData();

        // when the master password was last entered; it is reused for MASTERTIMEOUT minutes
        private static DateTime _masterPasswordTime = DateTime.MinValue;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            string installPath = AsCryptoHelper.GetInstallPath();
            _settingsFile = Path.Combine(installPath, "settings.dat");
            _contactsFile = Path.Combine(installPath, "contacts.dat");
            _licenseFile = Path.Combine(installPath, "license.dat");

            _asSettings.LoadFromFile(_settingsFile);
            _asContactData.LoadFromFile(_contactsFile);

            if (File.Exists(_licenseFile))
            {
                string license = AsCryptoHelper.ReadFromFile("LICENSE_FILE_PASSWORD_PLACEHOLDER", _licenseFile);
                // Each (.*) stops at a line break, because '.' does not match '\n'. The four
                // fields must therefore sit on consecutive lines in this order; any other layout
                // leaves the add-in unregistered.
                Match match = Regex.Match(license, @"OWNER_NAME:(.*)\nOWNER_EMAIL:(.*)\nLICENSE_KEY:(.*)\nLICENSE_TYPE:(.*)");
                if (match.Success)
                {
                    ActivateAttachShild(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value, match.Groups[4].Value);
                }
            }

            _expired = AsCryptoHelper.IsTrialExpired();

            // Hooked last, so sends are handled only after the files and the license have been
            // read.
            this.Application.ItemSend += new ApplicationEvents_11_ItemSendEventHandler(Application_ItemSend);
        }

        /// <summary>
        /// With encryption on and a password on the mail, its attachments, and its text when the body
        /// is to be encrypted, go into one SecureFolder.zip under that password, which replaces them.
        /// </summary>
        private void Application_ItemSend(object Item, ref bool Cancel)
        {
            MailItem mail = Item as MailItem;
            // Leaves the mail untouched when encryption is off or AttachShieldPassword is absent.
            // The algorithm, body and instructions properties below are read without a Find of
            // their own.
            if (!_encrypt_active || mail == null || mail.UserProperties.Find("AttachShieldPassword", true) == null)
            {
                return;
            }

            string algorithm = (string)mail.UserProperties["AttachShieldAlgorithm"].Value;
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string zipFile = Path.Combine(folder, "SecureFolder.zip");

            // Disposing the stream finishes the archive before it is attached below; attaching it
            // earlier would attach an incomplete zip.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
            {
                zip.Password = (string)mail.UserProperties["AttachShieldPassword"].Value;
                for (int i = 1; i <= mail.Attachments.Count; i++)
                {
                    string file = Path.Combine(folder, mail.Attachments[i].FileName);
                    mail.Attachments[i].SaveAsFile(file);
                    AddToZip(zip, mail.Attachments[i].FileName, File.ReadAllBytes(file), algorithm);
                }
                if ((string)mail.UserProperties["AttachShieldEncryptBody"].Value == "YES")
                {
                    AddToZip(zip, "Message.txt", Encoding.UTF8.GetBytes(mail.Body), algorithm);
                    // The body is cleared so its text travels only inside the zip, and the
                    // instructions below may then form the whole body.
                    mail.Body = "";
                }
            }

            // Removing index 1 repeatedly works because the remaining attachments shift down; a
            // rising index would skip every other one.
            while (mail.Attachments.Count > 0)
            {
                mail.Attachments.Remove(1);
            }
            mail.Attachments.Add(zipFile);
            Directory.Delete(folder, true);

            // The setting and the mail's own flag must both allow it. For example, with the
            // setting on and the flag NO, nothing is added.
            if (_asSettings.GetAttachInstructions() && (string)mail.UserProperties["AttachShieldInstructions"].Value == "YES")
            {
                mail.Body += "\r\n\r\nThe attachments of this message are encrypted in SecureFolder.zip. Open it with the password "
                    + "agreed with the sender, in a zip program that handles "
                    + (algorithm == AsContact.ZIPENC ? "ZIP standard encryption." : "AES-256 encryption.");
            }
        }

        private static void AddToZip(ZipOutputStream zip, string name, byte[] data, string algorithm)
        {
            ZipEntry entry = new ZipEntry(name);
            // In SharpZipLib, a key size of 0 with the stream's Password set gives classic ZIP
            // encryption. Any algorithm other than ZIPENC gets AES-256.
            entry.AESKeySize = (algorithm == AsContact.ZIPENC) ? 0 : 256;
            zip.PutNextEntry(entry);
            zip.Write(data, 0, data.Length);
        }

        public void ActivateAttachShild(string ownerName, string ownerEmail, string key, string ownerType)
        {
            _license_owner_name = ownerName;
            _license_owner_email = ownerEmail;
            _license_key = key;
            _license_type = ownerType;
            _registered = true;
        }

        /// <summary>
        /// Hands the contact store its master password: the install password while no master password
        /// is set, else the one entered within MASTERTIMEOUT minutes, else one asked for now. A wrong
        /// one, or a cancel, returns false.
        /// </summary>
        public static bool UnlockContacts()
        {
            // With no master password set, contacts stay under the fixed install password and no
            // prompt is shown.
            if (!_asSettings.HasMasterPassword())
            {
                _asContactData._masterPassword = "AsInitialInstallPassword";
                return true;
            }

            // _masterPasswordTime starts at DateTime.MinValue, so the first call with a master
            // password set prompts. Example: a password entered at 10:00 with a timeout of 15
            // means a call at 10:14 returns true and relies on the password stored then, while a
            // call at 10:15 prompts again.
            if (DateTime.Now < _masterPasswordTime.AddMinutes(_asSettings.GetMasterTimeout()))
            {
                return true;
            }

            AsStringHolder password = new AsStringHolder("");
            // ShowDialog blocks until the form closes. OK writes the text into the holder; Cancel
            // leaves it empty.
            new MasterPassword(password).ShowDialog();
            // Returning here keeps the stored password and the timer as they were.
            if (!_asSettings.VerifyMasterPassword(password.GetString()))
            {
                return false;
            }

            _asContactData._masterPassword = password.GetString();
            _masterPasswordTime = DateTime.Now;
            return true;
        }

        #region VSTO generated code

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }

        #endregion
    }
}
