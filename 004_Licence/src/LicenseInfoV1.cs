/*
 * Version 1 payload: an expiry date, product name and product version joined by '|', encrypted and
 * encoded with ConvertV1 into 64 characters plus a 6-character checksum.
 */
using Licence.Classes;
using System;
using System.Linq;
using System.Text;

namespace Licence
{
    public class LicenseInfoV1 : LicenseInfo
    {
        static readonly byte[] Key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_CHAR_V1_KEY_HERE");
        static readonly byte[] IV = Encoding.ASCII.GetBytes("REPLACE_V1_IV_16");

        /// <summary>
        /// 過期日期
        /// </summary>
        public DateTime ExpiredDate { get; set; }

        public override string Encrypt()
        {
            // The plaintext must be 16 to 31 UTF-8 bytes so the ciphertext is two AES blocks and
            // the output is the 70 characters Decrypt demands. The date and separators take 10,
            // leaving 6 to 21 for name and version.
            var text = $"{ExpiredDate:yyyyMMdd}|{ProductName}|{ProductVersion}";
            return Encrypt(text, Key, IV, new ConvertV1());
        }

        public override void Decrypt(string encryptedText)
        {
            var result = Decrypt(encryptedText, Key, IV, 70, new ConvertV1());
            if (result.Count() != 3)
            {
                throw new InvalidOperationException("Invalid encrypted ");
            }
            if (!DateTime.TryParseExact(result[0], "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out var expireDate))
            {
                throw new InvalidOperationException("Invalid expired date ");
            }
            ExpiredDate = expireDate;
            ProductName = result[1];
            ProductVersion = result[2];
        }
    }
}
