/*
 * Loads the per-contact password lines into a Hashtable and writes them back. Lookups and
 * SetContact lowercase the address they are given. DecryptContacts and SaveToFile both use
 * whatever _masterPassword holds at the moment they run, so it must be set first, as
 * UnlockContacts does.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;

namespace AttachShield
{
    /// <summary>
    /// The per-contact passwords, one line a contact (email=algorithm,masked,encrypted), each
    /// password encrypted under the master password that ThisAddIn.UnlockContacts hands in.
    /// </summary>
    public class AsContactData
    {
        public Hashtable _contactsHash = new Hashtable();
        public string _contactsFile;
        public string _masterPassword;

        public void LoadFromFile(string file_)
        {
            // Kept even when the file is missing, so a later SaveToFile creates it at this path.
            _contactsFile = file_;
            _contactsHash.Clear();

            if (File.Exists(_contactsFile))
            {
                // Splitting on both line ends reads "\r\n" files, as SaveToFile writes them, and
                // "\n" files. The empty piece after the last line break fails the pattern below
                // and is skipped.
                string[] lines = File.ReadAllText(_contactsFile).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    Match match = Regex.Match(line, @"([^=]+)=([^,]*),([^,]*),(.*)");
                    if (match.Success)
                    {
                        // When an address appears on two lines, the later line wins.
                        _contactsHash[match.Groups[1].Value] = new AsContact(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value, match.Groups[4].Value);
                    }
                }
            }
        }

        public void DecryptContacts()
        {
            foreach (AsContact contact in _contactsHash.Values)
            {
                contact.DecryptPassword(_masterPassword);
            }
        }

        public bool HasContact(string email_)
        {
            return _contactsHash.ContainsKey(email_.ToLower());
        }

        public AsContact GetContact(string email_)
        {
            return (AsContact)_contactsHash[email_.ToLower()];
        }

        public void SetContact(string email_, string algorithm_, string password_)
        {
            // Replaces a contact stored under the same address in any letter case. The new contact
            // keeps the address as given, and that is what SaveToFile writes.
            _contactsHash[email_.ToLower()] = new AsContact(email_, algorithm_, password_);
        }

        public void SaveToFile()
        {
            string contactsData = "";
            foreach (AsContact contact in _contactsHash.Values)
            {
                // Lines come out in the Hashtable's order, not the order in which contacts were
                // loaded or set.
                contactsData += contact.GetEmail() + "=" + contact.GetAlgorithm() + "," + contact.GetPasswordMasked() + "," + contact.EncryptPassword(_masterPassword) + "\r\n";
            }

            File.WriteAllText(_contactsFile, contactsData);
        }

        /// <summary>
        /// Re-encrypts the store under a new master password.
        /// </summary>
        public void SaveToFile(string masterPassword_)
        {
            // Decrypting has to run under the old master password before the new one is set.
            // Otherwise each password would be decrypted with the wrong key before SaveToFile
            // encrypts it again.
            DecryptContacts();
            _masterPassword = masterPassword_;
            SaveToFile();
        }
    }
}
