/*
 * Sends composed mails through the add-in and inspects what went out. Compose builds a mail to a
 * saved contact with two text attachments and, when asked, turns encryption on by clicking the
 * ribbon. Open saves the mail's single attachment and reads it with SharpZipLib under a password.
 * The tests cover AES-256 with instructions added to the body, zip standard encryption that moves
 * the body into the archive, and a mail sent without the flag.
 */
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace AttachShield
{
    public class SendTests
    {
        // A mail with two attachments to a saved contact; "Encrypt Attachments" is clicked when asked.
        private static MailItem Compose(string algorithm, string instructions, bool encrypt)
        {
            string folder = AddInTests.NewFolder();
            // INSTRUCTIONS decides whether sending adds text about the zip to the body: YES in the
            // first test, NO in the second.
            File.WriteAllText(Path.Combine(folder, "settings.dat"), "INSTRUCTIONS=" + instructions + "\r\n");
            AddInTests.SaveContact(folder, "alex@mail.example", algorithm, "secret");
            MailItem mail = AddInTests.Start(folder, "alex@mail.example");
            mail.Body = "Hello Alex";
            File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "second");
            mail.Attachments.Add(Path.Combine(folder, "a.txt"));
            mail.Attachments.Add(Path.Combine(folder, "b.txt"));
            if (encrypt)
            {
                // The click stores the contact's password "secret" on the mail, which is the
                // password Open later uses.
                AddInTests.Ribbon().PerformClick("Encrypt Attachments");
            }
            return mail;
        }

        // The sent mail's one attachment, SecureFolder.zip, opened with the password: name, text and key size of each entry.
        private static Dictionary<string, string> Open(MailItem mail, string password)
        {
            Assert.Equal(1, mail.Attachments.Count);
            // Outlook collections count from 1, so index 1 is the only attachment.
            Assert.Equal("SecureFolder.zip", mail.Attachments[1].FileName);
            string file = Path.Combine(AddInTests.NewFolder(), "sent.zip");
            mail.Attachments[1].SaveAsFile(file);

            Dictionary<string, string> entries = new Dictionary<string, string>();
            using (ZipFile zip = new ZipFile(file))
            {
                zip.Password = password;
                foreach (ZipEntry entry in zip)
                {
                    // Every entry must be encrypted, so one plain entry among encrypted ones still
                    // fails the test.
                    Assert.True(entry.IsCrypted);
                    using (StreamReader reader = new StreamReader(zip.GetInputStream(entry)))
                    {
                        // Each value joins the entry's text and its AES key size. For example,
                        // a.txt under AES-256 gives "first/256", while zip standard encryption
                        // reports a key size of 0.
                        entries[entry.Name] = reader.ReadToEnd() + "/" + entry.AESKeySize;
                    }
                }
            }
            return entries;
        }

        [Fact]
        public void SendPutsTheAttachmentsIntoAnAes256SecureFolderZipWithInstructions()
        {
            MailItem mail = Compose(AsContact.AES256, "YES", true);

            mail.Send();

            Assert.True(mail.Sent);
            Dictionary<string, string> entries = Open(mail, "secret");
            Assert.Equal(2, entries.Count);
            Assert.Equal("first/256", entries["a.txt"]);
            Assert.Equal("second/256", entries["b.txt"]);
            // The instructions follow the original body after a line break.
            Assert.StartsWith("Hello Alex\r\n", mail.Body);
            Assert.Contains("SecureFolder.zip", mail.Body);
            // With a wrong password, SharpZipLib throws while reading an entry.
            Assert.Throws<ZipException>(() => Open(mail, "wrong"));
        }

        [Fact]
        public void ZipStandardEncryptionTakesTheBodyAlongWithoutInstructions()
        {
            MailItem mail = Compose(AsContact.ZIPENC, "NO", true);
            // as "encrypt the message" in the dialog leaves it
            mail.UserProperties["AttachShieldEncryptBody"].Value = "YES";

            mail.Send();

            Dictionary<string, string> entries = Open(mail, "secret");
            Assert.Equal("first/0", entries["a.txt"]);
            // The body travels inside the zip as Message.txt and is cleared from the mail; with
            // INSTRUCTIONS=NO nothing is added to the body.
            Assert.Equal("Hello Alex/0", entries["Message.txt"]);
            Assert.Equal("", mail.Body);
            Assert.Throws<ZipException>(() => Open(mail, "wrong"));
        }

        [Fact]
        public void AMailWithoutTheFlagGoesOutUnchanged()
        {
            MailItem mail = Compose(AsContact.AES256, "YES", false);

            mail.Send();

            Assert.True(mail.Sent);
            // Without the click the flag is never set, so both attachments remain and the body is
            // left untouched.
            Assert.Equal(2, mail.Attachments.Count);
            Assert.Equal("a.txt", mail.Attachments[1].FileName);
            Assert.Equal("Hello Alex", mail.Body);
        }
    }
}
