/*
 * Turns text into Base64 ciphertext and back with Triple DES. Encrypt and Decrypt each build a
 * fresh provider the same way, which is why Decrypt can undo Encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Code
{
    /// <summary>
    /// Encrypts the credentials that FileHelper saves, so that they are not kept as plain text.
    /// </summary>
    public class TripleDES
    {
        private const string Passphrase = "OutlookSMS.RentaNor";

        private TripleDESCryptoServiceProvider Provider()
        {
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            // The key is the 16-byte MD5 hash of the passphrase, a length Triple DES accepts.
            // Changing the passphrase leaves text saved under the old key unreadable.
            provider.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(Passphrase));
            // ECB mode uses no IV, so the key alone is enough to decrypt.
            provider.Mode = CipherMode.ECB;
            provider.Padding = PaddingMode.PKCS7;
            return provider;
        }

        public string Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Provider().CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
        }

        public string Decrypt(string text)
        {
            // Text that is not valid Base64 throws a FormatException here.
            byte[] data = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(Provider().CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
        }
    }
}
