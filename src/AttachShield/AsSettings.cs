/*
 * Keeps string settings in a Hashtable that is read from and written to a text file of KEY=value
 * lines. LoadFromFile clears the table and applies the defaults first, then lets file lines
 * override them, so keys absent from the file keep their defaults. RevertToFile reloads the path
 * remembered by the last load, and SaveToFile writes every entry back to that path. The master
 * password is stored only as a salted SHA512 hash with its length and a MASTERPASS flag.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;

namespace AttachShield
{
    public class AsSettings
    {
        /// <summary>
        /// Keys are compared case-sensitively, so a file key "crypto" is stored separately from the
        /// default "CRYPTO".
        /// </summary>
        public Hashtable _settingsHash= new Hashtable();
        public string _settingsFile;

        public void RevertToFile()
        {
            LoadFromFile(_settingsFile);
        }

        public void LoadFromFile(string file_)
        {
            _settingsFile = file_;
            _settingsHash.Clear();
            SetDefaults();

            string settingsData = "";
            if (File.Exists(_settingsFile))
            {
                settingsData = File.ReadAllText(_settingsFile);
                string[] lines = settingsData.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    // Not anchored: characters before a valid key are skipped, so "# X=1" yields
                    // key X and value 1. A later duplicate key overwrites an earlier one.
                    Match match = Regex.Match(line, @"([A-Z0-9_-]+)=(.*)", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        _settingsHash[match.Groups[1].Value] = match.Groups[2].Value;
                    }
                }
            }
        }       

        public void SaveToFile()
        {
            string settingsData = "";
            foreach (string key in _settingsHash.Keys)
            {
                // Entry order follows Hashtable enumeration. "\r\n" is one of the separators
                // LoadFromFile splits on.
                settingsData += key + "=" + _settingsHash[key] + "\r\n";
            }

            File.WriteAllText(_settingsFile, settingsData);
        }

        public void SetSetting(string key_, string value_)
        {
            _settingsHash[key_] = value_;
        }

        public string GetSetting(string key_)
        {
            // Returns null for a key that was never set.
            return (string)_settingsHash[key_];
        }


        public bool GetAttachInstructions()
        {
            bool instructions = true;
            // Any value other than exactly "NO", including a missing one, means true.
            if( this.GetSetting("INSTRUCTIONS") == "NO" )
            {
                instructions = false;
            }

            return( instructions );
        }

        public void SetDefaults()
        {
            SetSetting("CRYPTO", AsContact.AES256);
            SetSetting("INSTRUCTIONS", "YES");

            SetSetting("AUTOENCRYPT", "YES");
            SetSetting("AUTODISPLAY", "YES");

            SetSetting("SAVEPASS", "YES");
            SetSetting("LASTPASS", "YES");

            // Hashes the fixed install password with fresh random salt and sets MASTERPASS to NO,
            // so HasMasterPassword stays false until another password is set.
            SetMasterPassword("AsInitialInstallPassword");

            SetSetting("MASTERTIMEOUT", "120"); 
        }

        public Int32 GetMasterTimeout() 
        {
            return Int32.Parse(this.GetSetting("MASTERTIMEOUT"));
        }

        public bool HasMasterPassword()
        {
            if (GetSetting("MASTERPASS") == "YES")
                return true;
            else
                return false;
        }

        public Int32 GetMasterPasswordLength()
        {
            return Convert.ToInt32(GetSetting("MASTERLENGTH"));
        }


        public void SetMasterPassword(string password_)
        {
            // A non-empty hash is 64 SHA512 bytes plus 8 salt bytes, which is 96 Base64
            // characters. An empty hash decodes to fewer than 64 bytes, so VerifySHA512 returns
            // false for it.
            SetSetting("MASTERHASH", password_.Length == 0 ? "" : AsCryptoHelper.GenerateSHA512(password_, null));
            SetSetting("MASTERLENGTH", ""+password_.Length);
            SetSetting("MASTERPASS", password_ == "AsInitialInstallPassword" ? "NO" : "YES");
        }

        public bool VerifyMasterPassword(string password_)
        {
            // The salt is read from the stored bytes after the first 64, then the hash is
            // recomputed and compared as a string.
            return AsCryptoHelper.VerifySHA512(password_, GetSetting("MASTERHASH"));
        }
    }
}
