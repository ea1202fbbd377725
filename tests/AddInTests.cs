/*
 * Drives the AttachShield add-in the way Outlook would and checks the results through the add-in's
 * statics. Start writes the installer's registry values, loads a new ThisAddIn into a new
 * Application and displays a compose mail, which opens the ribbon for that mail's inspector.
 * Ribbon then fetches that ribbon so tests can click its controls by label. Other tests work on
 * AsContactData and AsSettings directly: the contact store's encryption under a master password,
 * and saving, reverting and resetting the settings file, each in a fresh temporary folder.
 * SendTests reuses Start, Ribbon, NewFolder and SaveContact.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Xunit;

// The add-in keeps its state in statics and the registry: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AttachShield
{
    public class AddInTests
    {
        // As the host does it: the installer's registry values, Outlook with the add-in loaded, one
        // compose mail displayed.
        internal static MailItem Start(string folder, string to, int installedDaysAgo = 0)
        {
            // CreateSubKey opens the key when it already exists, so each Start overwrites the
            // previous test's values under the current user.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Outlook\Addins\AttachShield"))
            {
                key.SetValue("INSTALLPATH", folder);
                // The install date is stored as text: today minus installedDaysAgo days. With 31
                // it lies 31 days back, which is past the thirty-day trial.
                key.SetValue("INSTALLDATE", DateTime.Today.AddDays(-installedDaysAgo).ToString("yyyy-MM-dd"));
            }
            Application outlook = new Application();
            // Load runs Initialize, hooks NewInspector and raises Startup, so the add-in can read
            // the registry values written above. The trial test relies on a second Start replacing
            // the first add-in's state.
            new ThisAddIn().Load(outlook);
            MailItem mail = (MailItem)outlook.CreateItem(OlItemType.olMailItem);
            mail.To = to;
            // Displaying the mail gives it the compose inspector that Ribbon looks up through
            // ActiveInspector.
            mail.Display();
            return mail;
        }

        internal static OfficeRibbon Ribbon()
        {
            // Opened reads a dictionary keyed by inspector and throws if no ribbons were opened
            // for the active one. Index 0 is the first ribbon the add-in created.
            return RibbonReadOnlyCollection.Opened(Globals.ThisAddIn.Application.ActiveInspector())[0];
        }

        internal static string NewFolder()
        {
            // A random folder name means each test's files start out absent, so tests never read
            // each other's contacts or settings.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        // A contact saved as the ribbon saves one while no master password is set.
        internal static void SaveContact(string folder, string email, string algorithm, string password)
        {
            AsContactData store = new AsContactData();
            store.LoadFromFile(Path.Combine(folder, "contacts.dat"));
            store._masterPassword = "AsInitialInstallPassword";
            store.SetContact(email, algorithm, password);
            store.SaveToFile();
        }

        [Fact]
        public void StartupLoadsTheFilesAndTheTrialAndTheRibbonLoadsForACompose()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "settings.dat"), "CRYPTO=ZIPENC\r\n");
            SaveContact(folder, "alex@mail.example", AsContact.AES256, "secret");
            ThisAddIn._encrypt_active = true;

            Start(folder, "alex@mail.example");

            Assert.Equal("ZIPENC", ThisAddIn._asSettings.GetSetting("CRYPTO"));
            Assert.True(ThisAddIn._asContactData.HasContact("alex@mail.example"));
            Assert.False(ThisAddIn._expired);
            Assert.IsType<Ribbon1>(Ribbon());
            // The test set this flag to true beforehand, so false here shows that starting the
            // add-in and loading the ribbon clear it.
            Assert.False(ThisAddIn._encrypt_active);
        }

        [Fact]
        public void EncryptAttachmentsToASavedContactTurnsOnWithoutADialogAndOffAgain()
        {
            string folder = NewFolder();
            SaveContact(folder, "alex@mail.example", AsContact.ZIPENC, "secret");
            // The recipient differs in case from the saved contact, so the click must still find
            // the contact.
            MailItem mail = Start(folder, "Alex@Mail.example");

            Assert.True(Ribbon().PerformClick("Encrypt Attachments"));

            Assert.True(ThisAddIn._encrypt_active);
            // The click copies the contact's password and algorithm, plus the instructions choice,
            // onto the mail as user properties for the send to use.
            Assert.Equal("secret", mail.UserProperties["AttachShieldPassword"].Value);
            Assert.Equal(AsContact.ZIPENC, mail.UserProperties["AttachShieldAlgorithm"].Value);
            Assert.Equal("YES", mail.UserProperties["AttachShieldInstructions"].Value);

            // A second click flips the toggle back off and clears the flag.
            Ribbon().PerformClick("Encrypt Attachments");
            Assert.False(ThisAddIn._encrypt_active);
        }

        [Fact]
        public void TheTrialExpiresThirtyDaysAfterTheInstall()
        {
            // 31 and 29 days lie on either side of the limit; day 30 itself is not checked.
            Start(NewFolder(), "alex@mail.example", 31);
            Assert.True(ThisAddIn._expired);

            Start(NewFolder(), "alex@mail.example", 29);
            Assert.False(ThisAddIn._expired);
        }

        [Fact]
        public void TheContactStoreIsReadBackAndReencryptedUnderANewMasterPassword()
        {
            string file = Path.Combine(NewFolder(), "contacts.dat");
            AsContactData store = new AsContactData();
            store.LoadFromFile(file);
            store._masterPassword = "first master";
            store.SetContact("Alex@mail.example", AsContact.AES256, "secret");
            // A non-ASCII password checks that text survives the round trip through encryption.
            store.SetContact("kim@mail.example", AsContact.AES256, "sécret");
            store.SaveToFile();
            // No password appears as plain text in the saved file.
            Assert.DoesNotContain("secret", File.ReadAllText(file));

            store.LoadFromFile(file);
            // Passing a password to SaveToFile writes the store under that new master password.
            store.SaveToFile("second master");

            store.LoadFromFile(file);
            store._masterPassword = "second master";
            // Contacts are read only after DecryptContacts, using the master password set just
            // above.
            store.DecryptContacts();
            Assert.Equal("secret", store.GetContact("alex@mail.example").GetPassword());
            Assert.Equal(AsContact.AES256, store.GetContact("alex@mail.example").GetAlgorithm());
            Assert.Equal("sécret", store.GetContact("kim@mail.example").GetPassword());

            store.LoadFromFile(file);
            store._masterPassword = "first master";
            // After the re-save, the old master password no longer decrypts the file.
            Assert.Throws<CryptographicException>(() => store.DecryptContacts());
        }

        [Fact]
        public void SettingsAreSavedRevertedResetAndCheckTheMasterPassword()
        {
            AsSettings settings = new AsSettings();
            settings.LoadFromFile(Path.Combine(NewFolder(), "settings.dat"));
            Assert.False(settings.HasMasterPassword());
            settings.SetSetting("CRYPTO", "ZIPENC");
            settings.SetMasterPassword("master");
            settings.SaveToFile();
            settings.SetSetting("INSTRUCTIONS", "NO");
            // RevertToFile reloads the saved file and drops the unsaved INSTRUCTIONS=NO, so
            // GetAttachInstructions stays true.
            settings.RevertToFile();

            Assert.Equal("ZIPENC", settings.GetSetting("CRYPTO"));
            Assert.True(settings.GetAttachInstructions());
            Assert.True(settings.HasMasterPassword());
            Assert.True(settings.VerifyMasterPassword("master"));
            Assert.False(settings.VerifyMasterPassword("other"));

            // SetDefaults brings back AES256 and removes the master password.
            settings.SetDefaults();
            Assert.Equal("AES256", settings.GetSetting("CRYPTO"));
            Assert.False(settings.HasMasterPassword());
        }
    }
}
