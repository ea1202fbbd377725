/*
 * Holds one contact's lowercased email address, an algorithm label and the contact's password in
 * plain, masked and encrypted forms. A flag tells whether the plain form is still locked behind
 * the encrypted one. The four-argument constructor builds a locked contact from stored encrypted
 * data. SetPassword, or the three-argument constructor, takes a plain password and unlocks it.
 * DecryptPassword and EncryptPassword move the secret between the two forms through AsCryptoHelper
 * with a master password.
 */
using System;

namespace AttachShield
{
    public class AsContact
    {
        /// <summary>
        /// Labels stored in _algorithm; AsSettings uses AES256 as the default CRYPTO value.
        /// </summary>
        public const string AES256 = "AES256";
        public const string ZIPENC = "ZIPENC";


        /// <summary>
        /// True means _password is empty and only _password_encrypted holds the secret, so
        /// DecryptPassword must run before GetPassword returns it.
        /// </summary>
        private bool _encrypted = false;
        private string _email;
        private string _password;
        private string _password_masked;
        private string _password_encrypted;
        private string _algorithm;

        private string _encrypt_email;

        public AsContact()
        {
        }

        public AsContact(string email_, string algorithm_, string password_masked_, string password_encrypted_)
        {
            // email_ must not be null, because it is lowercased here.
            _email = email_.ToLower();
            _algorithm = algorithm_;
            _password_masked = password_masked_;
            _password_encrypted = password_encrypted_;
            _password = "";
            _encrypted = true;
        }

        public AsContact(string email_, string algorithm_, string password_)
        {
            _email = email_.ToLower();
            _algorithm = algorithm_;
            this.SetPassword(password_);
        }

        public string GetEmail()
        {
            return (_email.ToLower());
        }

        public Boolean EncryptedPassword()
        {
            return (_encrypted);
        }

        public void SetEmail(string email_)
        {
            _email = email_.ToLower();
        }

        public void SetEncryptEmail(string encrypt_email_)
        {
            _encrypt_email = encrypt_email_;
        }

        public string GetEncryptEmail()
        {
            return (_encrypt_email);
        }

        public string GetAlgorithm()
        {
            return (_algorithm);
        }

        public void SetAlgorithm(string algorithm_)
        {
            _algorithm = algorithm_;
        }

        public string GetPassword()
        {
            return (_password);
        }

        public string GetPasswordMasked()
        {
            return (_password_masked);
        }

        public string GetPasswordEncrypted()
        {
            return (_password_encrypted);
        }

        public void SetPassword(string password_)
        {
            _password = password_;
            // One asterisk per character, so "abc" is masked as "***".
            _password_masked = new string('*', _password.Length);
            _encrypted = false;
        }

        public Boolean Encrypted()
        {
            return (_encrypted);
        }

        /// <summary>
        /// Encrypts whatever _password holds now and leaves _encrypted unchanged.
        /// </summary>
        public string EncryptPassword(string master_password)
        {
            _password_encrypted = AsCryptoHelper.Encrypt(_password, master_password);

            return (_password_encrypted);
        }

        public string DecryptPassword(string master_password)
        {
            // Decrypts only once; after that the flag is false and later calls return the stored
            // plain password without using master_password.
            if (_encrypted == true)
            {
                _password = AsCryptoHelper.Decrypt(_password_encrypted, master_password);
                _encrypted = false;
            }

            return (_password);
        }
    }
}
