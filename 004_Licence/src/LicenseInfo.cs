/*
 * Base for license payloads. Subclasses join their fields with '|', and the shared helpers
 * AES-encrypt that string, encode the ciphertext with a Convert and append that codec's checksum.
 * Decoding reverses these steps and returns the fields. TryDecrypt wraps the subclass Decrypt, so
 * the factory can probe each version without exceptions escaping.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Licence
{
    public abstract partial class LicenseInfo
    {
        public abstract string Encrypt();

        public abstract void Decrypt(string encryptedText);

        public string ProductName { get; set; }

        public string ProductVersion { get; set; }

        /// <summary>
        /// With the AES defaults of CBC mode and PKCS7 padding, the ciphertext is the plaintext's
        /// UTF-8 length rounded up to the next multiple of 16, and always at least one byte longer.
        /// </summary>
        protected string Encrypt(string text, byte[] key, byte[] iv, Convert convert)
        {
            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(text);
                        }
                    }

                    // Read only after the writer and CryptoStream are disposed, so the final
                    // padded block is flushed; ToArray still works on the closed MemoryStream.
                    byte[] encryptedBytes = msEncrypt.ToArray();

                    var encryptedText = convert.ConvertBytesToString(encryptedBytes);
                    var checksum = convert.CalculateChecksum(encryptedText);

                    // The checksum covers the encoded text, not the plaintext.
                    return encryptedText + checksum;
                }
            }
        }

        /// <summary>
        /// Any exception, whether from length, checksum, decoding, padding or field checks, becomes
        /// false.
        /// </summary>
        public bool TryDecrypt(string encryptedText)
        {
            try
            {
                Decrypt(encryptedText);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected string[] Decrypt(string encryptedText, byte[] key, byte[] iv, int length, Convert convert)
        {
            // The length is the exact encoded size plus 6 checksum characters, fixed per version,
            // which also fixes the ciphertext size each version accepts.
            if (encryptedText == null || encryptedText.Length != length)
            {
                throw new InvalidOperationException("Invalid encrypted text length.");
            }

            var data = encryptedText.Substring(0, length - 6);
            var checksum = encryptedText.Substring(length - 6, 6);

            // The checksum is checked before decoding and decrypting, so a mismatched text is
            // rejected before AES runs.
            if (!convert.VerifyChecksum(data, checksum))
            {
                throw new InvalidOperationException("Invalid checksum.");
            }

            byte[] encryptedBytes = convert.ConvertStringToBytes(data);



            string decryptedText;

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream decryptedStream = new MemoryStream(encryptedBytes))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(decryptedStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            decryptedText = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            // A field containing '|' produces extra parts. Fewer than two parts is always rejected
            // here, and subclasses then check the exact count.
            var result = decryptedText.Split('|');
            if (result.Count() <= 1)
            {
                throw new InvalidOperationException("Invalid encrypted ");
            }

            return result;
        }
    }
}
