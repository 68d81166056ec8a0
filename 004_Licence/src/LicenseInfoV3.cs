/*
 * Version 3 payload: like version 2, but with the licence type stored as its integer value before
 * the random number. It uses seven '|'-separated fields, its own key, IV and "003" tag, and
 * ConvertV2 encoding.
 */
using System;
using System.Linq;
using System.Text;

namespace Licence
{
    public class LicenseInfoV3 : LicenseInfo
    {
        static readonly byte[] Key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_CHAR_V3_KEY_HERE");
        static readonly byte[] IV = Encoding.ASCII.GetBytes("REPLACE_V3_IV_16");
        static readonly string LicenseKeyVersion = "003";

        public string KeyVersion { get; set; }
        /// <summary>
        /// 開始日期
        /// </summary>
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// 過期日期
        /// </summary>
        public DateTime ExpiredDate { get; set; }

        public LicenseTypeEnum LicenseType { get; set; }

        /// <summary>
        /// Members are written and read as integers, so renumbering one changes how existing keys
        /// decode.
        /// </summary>
        public enum LicenseTypeEnum
        {
            Free = 0,
            Trial = 1,
            Lite = 10,
            Pro = 20,
        }

        public override string Encrypt()
        {
            KeyVersion = LicenseKeyVersion;
            Random random = new Random();
            int saltInt = random.Next(1000);
            // The fixed parts take 26 bytes, so name, version, type digits and salt must total 6
            // to 21 bytes to reach the 72-character output Decrypt expects. For example, Pro (2
            // digits), a 5-character name, a 3-character version and a 3-digit salt give 39 bytes.
            var text = $"{KeyVersion}|{BeginDate:yyyyMMdd}|{ExpiredDate:yyyyMMdd}|{ProductName}|{ProductVersion}|{(int)LicenseType}|{saltInt}";
            return Encrypt(text, Key, IV, new ConvertV2());
        }

        public override void Decrypt(string encryptedText)
        {
            var result = Decrypt(encryptedText, Key, IV, 72, new ConvertV2());
            // A six-field version 2 payload fails this check.
            if (result.Count() != 7)
            {
                throw new InvalidOperationException("Invalid encrypted ");
            }
            if (result[0] != LicenseKeyVersion)
            {
                throw new InvalidOperationException("Invalid LicenseKeyVersion ");
            }
            if (!DateTime.TryParseExact(result[1], "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out var beginDate))
            {
                throw new InvalidOperationException("Invalid begin date ");
            }
            if (!DateTime.TryParseExact(result[2], "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out var expireDate))
            {
                throw new InvalidOperationException("Invalid expired date ");
            }
            // Any integer not declared in the enum, such as 5, is rejected.
            if (int.TryParse(result[5], out var licenseType) && Enum.IsDefined(typeof(LicenseTypeEnum), licenseType))
            {
                LicenseType = (LicenseTypeEnum)licenseType;
            }
            else
            {
                throw new InvalidOperationException("Invalid LicenseType ");
            }
            KeyVersion = result[0];
            BeginDate = beginDate;
            ExpiredDate = expireDate;
            ProductName = result[3];
            ProductVersion = result[4];
        }
    }
}
