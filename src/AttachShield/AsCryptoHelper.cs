using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using Microsoft.Office.Interop.Outlook;

namespace AttachShield
{
    /// <summary>
    /// Static helpers for password encryption, salted hashes, registry reads, Outlook address
    /// lookup and license registration.
    /// </summary>
    class AsCryptoHelper
    {
        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductInfo(string product, string property, [Out] StringBuilder valueBuf, ref Int32 len);

        /// <summary>
        /// Transform a password into a byte array, returned from this subroutine.
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
 
        public static Byte[] AsciiToPasswordBytes(string password) 
        {
            /*   The DES algorithm requires a 64bit (8 byte) key, so we derive it as CryptDeriveKey does
               * with the hashing algorithm SHA1: the first 64 bits of the SHA1 hash of the password's
               * UTF-8 bytes. Managed code does it, since Mono does not support CryptDeriveKey.
               */

            byte[] pwd = new byte[8];
            // Keeps the first 8 of the 20 SHA1 bytes, so the same password always yields the same
            // key. Encrypt and Decrypt depend on that to round-trip.
            Array.Copy(new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(password)), pwd, 8);

            return pwd; 
        }


        public static void EncryptToFile(string message, string password, string filename)
        {
            string encrypted_message = Encrypt(message, password);

            // The file holds Base64 text. Only ReadFromFile with the same password turns it back
            // into the message.
            File.WriteAllText(filename, encrypted_message);
        }

        public static string ReadFromFile(string password, string filename)
        {
            string encrypted_message = File.ReadAllText(filename);

            return Decrypt(encrypted_message, password);
        }

        
        /// <summary>
        /// Returns 40 uppercase hex characters for the 20-byte digest. BitConverter emits
        /// "AB-CD-..." and the dashes are stripped.
        /// </summary>
        public static string CalculateSHA1(string text)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(text);
            SHA1CryptoServiceProvider cryptoTransformSHA1 =
            new SHA1CryptoServiceProvider();
            string hash = BitConverter.ToString(
            cryptoTransformSHA1.ComputeHash(buffer)).Replace("-", "");

            return hash;
        }

        /// <summary>
        ///	Encrypt a string using DES into a byte array. 
        ///	Password must be a string.
        /// </summary>
        /// <param name="clearValue">The value to encrypt</param>
        /// <returns>Returns the DES encrypted value as a Base64 string</returns>

        public static string Encrypt(string message, string password)
        {
            byte[] message_bytes = System.Text.Encoding.UTF8.GetBytes(message);

            byte[] pwd = AsciiToPasswordBytes(password);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // The same 8 bytes serve as key and IV. Decrypt passes them the same way, and both
            // must stay in step for stored ciphertext to decrypt.
            ICryptoTransform cryptoTransform = des.CreateEncryptor(pwd, pwd);
            CryptoStreamMode cryptoStreamMode = CryptoStreamMode.Write;
            MemoryStream memStream = new MemoryStream();

            // Create a CryptoStream, pass it the MemoryStream and the encrypter
            CryptoStream cryptStream = new CryptoStream(memStream, cryptoTransform,
            cryptoStreamMode);

            // Write the value to the CryptoStream using the Write method,
            // this will encrypt the value
            cryptStream.Write(message_bytes, 0, message_bytes.Length);

            // complete the encryption by using FlushFinalBlock
            cryptStream.FlushFinalBlock();

            // MemoryStream's capacity will usually be larger than the actual data placed into it.
            // Therefore read back only the data in the MemoryStream
            Byte[] memData = new Byte[memStream.Length];

            // rewind the position back to the beginning
            memStream.Position = 0;

            memStream.Read(memData, 0, memData.Length);

            // return the data as a Base64 string for ease of display and transport
            return Convert.ToBase64String(memData);
        }

        /// <summary>
        /// A non-Base64 input throws FormatException. A wrong password usually throws
        /// CryptographicException at FlushFinalBlock on bad padding, but can also return garbage
        /// text.
        /// </summary>
        public static string Decrypt(string encryptedMessage, string password)
        {
            // Convert the encrypted value from the Base64 string into a byte array
            byte[] encrypted_message_bytes = Convert.FromBase64String(encryptedMessage);

            byte[] pwd = AsciiToPasswordBytes(password);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            ICryptoTransform cryptoTransform = des.CreateDecryptor(pwd, pwd);
            // Write mode pushes ciphertext through the decryptor, so plaintext collects in
            // memStream.
            CryptoStreamMode cryptoStreamMode = CryptoStreamMode.Write;
            MemoryStream memStream = new MemoryStream();

            // Create a CryptoStream, pass it the MemoryStream and the decrypter
            CryptoStream cryptStream = new CryptoStream(memStream, cryptoTransform,
            cryptoStreamMode);

            // Write the value to the CryptoStream using the Write method,
            // this will decrypt the value
            cryptStream.Write(encrypted_message_bytes, 0, encrypted_message_bytes.Length);

            // complete the data retrieval by using FlushFinalBlock
            cryptStream.FlushFinalBlock();

            // MemoryStream's Capacity will always be larger than the actual data within the stream.
            // therefore we need to read back only the data that is in the MemoryStream
            Byte[] memData = new Byte[memStream.Length];

            // Rewind the position back to the beginning
            memStream.Position = 0;

            memStream.Read(memData, 0, memData.Length);

            // return the memory data as a string for easy display
            return Encoding.UTF8.GetString(memData);
        }


        /// <summary>
        /// Construct a SHA512 hash, from the provided plaintext and set of salt bytes. 
        /// </summary>
        /// <param name="plainText"></param>
        /// <param name="saltBytes"></param>
        /// <returns></returns>
        public static string GenerateSHA512(string plainText, byte[] saltBytes)
        {
            // A null salt means a fresh random 8-byte salt. Only VerifySHA512 passes an existing
            // salt back in.
            if (saltBytes == null)
            {
                saltBytes = new byte[8];

                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                rng.GetNonZeroBytes(saltBytes);
            }


            // Convert plain text into a byte array.
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            // Allocate array, which will hold plain text and salt.
            byte[] plainTextWithSaltBytes = new byte[plainTextBytes.Length + saltBytes.Length];


            // Copy plain text bytes into resulting array.
            for (int i = 0; i < plainTextBytes.Length; i++)
            {
                plainTextWithSaltBytes[i] = plainTextBytes[i];
            }


            // Append salt bytes to the resulting array.
            for (int i = 0; i < saltBytes.Length; i++)
            {
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];
            }


            // The result is the 64-byte hash followed by the salt, in Base64. With an 8-byte salt
            // that is 72 bytes, or 96 characters.
            HashAlgorithm hash = new SHA512Managed();

            // Compute hash value of our plain text with appended salt.
            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);

            // Create array which will hold hash and original salt bytes.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length + saltBytes.Length];

            // Copy hash bytes into resulting array.
            for (int i = 0; i < hashBytes.Length; i++)
            {
                hashWithSaltBytes[i] = hashBytes[i];
            }

            // Append salt bytes to the result.
            for (int i = 0; i < saltBytes.Length; i++)
            {
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];
            }


            // Convert result into a base64-encoded string.
            string hashValue = Convert.ToBase64String(hashWithSaltBytes);

            // Return the result.
            return hashValue;
        }


        /// <summary>
        /// Compare a plaintext and a hash that was produced from both the plaintext AND some salt bytes.
        /// </summary>
        /// <param name="plainText"></param>
        /// <param name="hashValue"></param>
        /// <returns></returns>
        public static bool VerifySHA512(string plainText, string hashValue)
        {
            // Convert base64-encoded hash value into a byte array.
            byte[] hashWithSaltBytes = Convert.FromBase64String(hashValue);

            // The salt is whatever follows the first 64 bytes, so any salt length round-trips. The
            // whole Base64 strings are compared, salt included. A null hashValue throws in
            // FromBase64String above.
            int SHA512_HASH_SIZE_BYTES = 64;

            // Make sure that the stored value is at least as long as a hash.
            if (hashWithSaltBytes.Length < SHA512_HASH_SIZE_BYTES)
            {
                // Fewer than 64 bytes cannot hold a SHA512 hash. This includes the empty string
                // stored for an empty master password.
                return false;
            }

            // Allocate array to hold original salt bytes retrieved from hash.
            byte[] saltBytes = new byte[hashWithSaltBytes.Length - SHA512_HASH_SIZE_BYTES];

            // Copy salt from the end of the hash to the new array.
            for (int i = 0; i < saltBytes.Length; i++)
                saltBytes[i] = hashWithSaltBytes[SHA512_HASH_SIZE_BYTES + i];


            // Compute a new hash string.
            string expectedHashString =
            GenerateSHA512(plainText, saltBytes);


            // If the computed hash matches the specified hash,
            // the plain text value must be correct.
            return (hashValue == expectedHashString);

        }


        /// <summary>
        /// Network failures throw WebException to the caller. ASCII decoding turns any byte above
        /// 127 into '?'.
        /// </summary>
        public static string WebGet(string url)
        {
            WebClient client = new WebClient();
            Byte[] ret_data = client.DownloadData(url);

            return Encoding.ASCII.GetString(ret_data);
        }

        /// <summary>
        /// Any unlisted id, including null, maps to "(none)".
        /// </summary>
        public static string ProductIdToString(string product_id)
        {
            string product_string;

            if (product_id == "10001")
            {
                product_string = "AttachShield Professional (Single User License)";
            }
            else if (product_id == "10002")
            {
                product_string = "AttachShield Professional Site License (5 Seats)";
            }
            else if (product_id == "10003")
            {
                product_string = "AttachShield Professional Site License (25 Seats)";
            }
            else if (product_id == "10004")
            {
                product_string = "AttachShield Professional Site License (100 Seats)";
            }
            else if (product_id == "10005")
            {
                product_string = "AttachShield Professional Site License (unlimited)";
            }
            else
            {
                product_string = "(none)";
            }

            return (product_string);
        }

        public static Boolean IsTrialExpired()
        {
            Boolean expired = false;

            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            GuidAttribute attribute = (GuidAttribute)(assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0]);

            // A missing InstallDate counts as not expired. Otherwise the trial ends 30 days after
            // that date. DateTime.Parse uses the current culture and throws on text it cannot
            // read.
            if (!string.IsNullOrEmpty(GetInstallDate()))
            {
                DateTime installDate = DateTime.Parse(GetInstallDate());
                DateTime expireDate = installDate.AddDays(30);
                if (DateTime.Now > expireDate)
                {
                    expired = true;
                }
            }

            return (expired);
        }

        public static string GetInstallDate()
        {
            // Debug mode reads its install values from a different add-in key.
            if (ThisAddIn._debug_mode == true)
                return (GetRegKey(@"Software\Microsoft\Office\Outlook\Addins\AccessAddin.DC", "InstallDate"));
            else
                return (GetRegKey(@"Software\Microsoft\Office\Outlook\Addins\AttachShield", "InstallDate"));
        }

        public static string GetInstallPath()
        {
            if (ThisAddIn._debug_mode == true)
                return( GetRegKey(@"Software\Microsoft\Office\Outlook\Addins\AccessAddin.DC", "InstallPath") );
            else
                return (GetRegKey(@"Software\Microsoft\Office\Outlook\Addins\AttachShield", "InstallPath"));
        }

        /// <summary>
        /// Reads under HKEY_CURRENT_USER. A missing subkey gives an empty string and a missing
        /// value gives null. The name is uppercased, which registry lookups ignore anyway.
        /// </summary>
        public static string GetRegKey(string keypath, string keyname)
        {
            // Registry-Editor-Accessor.
            RegistryKey _regkey = Registry.CurrentUser;

            // Open Subkey to read.
            RegistryKey subkey = _regkey.OpenSubKey(keypath);

            // Safe-Check.
            if (subkey == null)  return (string.Empty);

            // Return value.
            try
            {
                // A non-string value fails the cast. The catch then returns the exception's text
                // in place of a value.
                return (string)subkey.GetValue(keyname.ToUpper());
            }
            catch (System.Exception ex)
            {
                return ex.ToString();
            }
        }

        public static string GetPrimaryRecipientSMTPAddress(MailItem thisMail)
        {
            if (thisMail == null)
            {
                throw new ArgumentNullException();
            }

            // Return value.
            string emailAddress = string.Empty;

            // For any recipient is this MailItem ...
            if (thisMail.Recipients.Count > 0)
            {
               // Outlook collections are 1-based, so index 1 is the first recipient, and only that
               // one is used. "EX" entries carry an Exchange address and are resolved through
               // GetExchangeUser to get SMTP.
               if (thisMail.Recipients[1].AddressEntry.Type == "EX")
               {
                   emailAddress = thisMail.Recipients[1].AddressEntry.GetExchangeUser().PrimarySmtpAddress;
               }
               else
               {
                   PropertyAccessor pa = thisMail.Recipients[1].PropertyAccessor;
                   emailAddress = pa.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E").ToString();
               }
            }

            return (emailAddress);
        }

        public static string GetSenderSMTPAddress(MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException();
            }

            if (mail.SenderEmailType == "EX")
            {
                // An Exchange sender is resolved by addressing a temporary mail item to it. The
                // item is never saved or sent.
                MailItem tmpmail1 = (MailItem)new Microsoft.Office.Interop.Outlook.Application().CreateItem(OlItemType.olMailItem);
                tmpmail1.To = mail.SenderEmailAddress;
                tmpmail1.Recipients.ResolveAll();
                return tmpmail1.Recipients[1].AddressEntry.GetExchangeUser().PrimarySmtpAddress; 
            }
            else
              return mail.SenderEmailAddress;
        }

        public static Boolean WriteRegistrationFile(string licenseKey)
        {
            Boolean registerResult = false;


            // Post the key, get response.
            string key = licenseKey.Replace("-", "");
            // Dashes are stripped before the key is sent and before it is stored, so both use the
            // bare form.
            string response = WebGet("http://licensing.example/verify?askey=" + key);

            Boolean debugging = false;

            // The four labelled lines must come in this order, separated by "\n". OWNER_TYPE must
            // be digits. IgnoreCase applies to the labels only.
            Match macth = Regex.Match(response, @"VERIFY_TOKEN:(.*)\nOWNER_NAME:(.*)\nOWNER_EMAIL:(.*)\nOWNER_TYPE:(\d+)", RegexOptions.IgnoreCase);
            if (macth.Success || debugging)
            {
                string verifyToken = CalculateSHA1("junkdata:" + key); 
                string ownerName = macth.Groups[2].Value;
                string ownerEmail = macth.Groups[3].Value;
                string ownerType = macth.Groups[4].Value;

                MessageBox.Show("Registration Successful: " + ownerName);

                // Write data file.
                EncryptToFile("OWNER_NAME:" + ownerName + "\nOWNER_EMAIL:" + ownerEmail + "\nLICENSE_KEY:" + key + "\nLICENSE_TYPE:" + ownerType,
                                "LICENSE_FILE_PASSWORD_PLACEHOLDER",
                                ThisAddIn._licenseFile);                             

                Globals.ThisAddIn.ActivateAttachShild(ownerName, ownerEmail, key, ownerType);

                registerResult = true;
            }
            else
            {
                // This runs for any response that lacks the four lines. A failed download has
                // already thrown from WebGet and never gets here.
                MessageBox.Show("Could not contact registration servers.  You must be connected to the internet.");
            }

            return (registerResult);
        }

    }
}
