/*
 * Encrypts and decrypts strings, such as the storage connection string read by
 * StorageConfiguration, with DES and key bytes loaded once from appSettings. Encrypt produces
 * Base64 ciphertext and Decrypt reverses it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dalrotro.CloudServices
{
    /// <summary>
    /// Both methods must use the same key bytes, read from the strgConnKey setting; DES needs
    /// exactly 8, and the key also serves as the IV.
    /// </summary>
    public class CloudSecutityProvider
    {
        private const string _ENCRYPTION_KEY_SETTING = "strgConnKey";
        /// <summary>
        /// Initialised once on first use of the class. A missing strgConnKey makes GetBytes throw,
        /// surfacing as a TypeInitializationException on every later call. ASCII encoding turns
        /// non-ASCII characters into '?'.
        /// </summary>
        static byte[] _rgbKey = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings[_ENCRYPTION_KEY_SETTING]);

        public static string Encrypt(string originalString)
        {
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("The string which needs to be encrypted can not be null.");
            }

            using (var des = new DESCryptoServiceProvider())
            using (var memoryStream = new MemoryStream())
            using (var cryptoStream = new CryptoStream(memoryStream, des.CreateEncryptor(_rgbKey, _rgbKey), CryptoStreamMode.Write))
            using (var writer = new StreamWriter(cryptoStream))
            {
                writer.Write(originalString);
                // Pushes the writer's buffered text into the CryptoStream before FlushFinalBlock
                // pads and writes the last block; otherwise that text would be left out.
                writer.Flush();
                cryptoStream.FlushFinalBlock();
                writer.Flush();
                // Only Length bytes are encoded because GetBuffer can be longer. A 5-character
                // ASCII string becomes 5 UTF-8 bytes, padded to one 8-byte block, giving 12 Base64
                // characters.
                return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
            }
        }

        public static string Decrypt(string cryptedString)
        {
            if (string.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException("The string which needs to be decrypted can not be null.");
            }
            StreamReader streamReader;
            // Only stream construction is inside the try, so invalid Base64 becomes the generic
            // exception below. A wrong key or bad padding surfaces instead from ReadToEnd as a
            // CryptographicException.
            try
            {
                var descryptoServiceProvider = new DESCryptoServiceProvider();
                streamReader = new StreamReader(new CryptoStream(new MemoryStream(Convert.FromBase64String(cryptedString)), descryptoServiceProvider.CreateDecryptor(_rgbKey, _rgbKey), CryptoStreamMode.Read));
            }
            catch (Exception)
            {
                throw new Exception("Decription error. Data is not in correct format.");
            }
            using (streamReader)
            {
                return streamReader.ReadToEnd();
            }

        }

    }
}
