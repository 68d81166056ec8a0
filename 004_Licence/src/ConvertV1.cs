/*
 * Maps each byte to two characters of a 32-character alphabet and back, and takes a 6-character
 * checksum from the SHA-256 hash encoded the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Licence
{
    public class ConvertV1 : Convert
    {
        const string CorrespondChars = "AYEKUGS168QRMLH7CJF2N3XT4WPV5DB9";

        public override string ConvertBytesToString(byte[] bytes)
        {
            // 將每個字節轉換為兩個字符
            StringBuilder sb = new StringBuilder();
            foreach (var b in bytes)
            {
                // The first character holds the top three bits (index 0–7) and the second the low
                // five bits, so 0xB5 (181) gives indices 5 and 21.
                sb.Append(CorrespondChars.Substring((b >> 5) & 0x1F, 1));
                sb.Append(CorrespondChars.Substring((b >> 0) & 0x1F, 1));
            }
            return sb.ToString();
        }

        public override byte[] ConvertStringToBytes(string str)
        {
            // 將每兩個字符轉換為一個字節
            List<byte> bytes = new List<byte>();
            if (str.Length % 2 != 0)
            {
                throw new InvalidDataException();
            }
            for (var i = 0; i < str.Length; i += 2)
            {
                int byte1 = CorrespondChars.IndexOf(str[i]);
                int byte2 = CorrespondChars.IndexOf(str[i + 1]);
                if (byte1 < 0 || byte2 < 0)
                {
                    throw new InvalidDataException();
                }
                // Reverses the split: 5 << 5 plus 21 rebuilds 181, and the byte cast keeps only
                // the low eight bits of the sum.
                bytes.Add((byte)((byte1 << 5) + (byte2 << 0)));
            }
            return bytes.ToArray();
        }

        public override string CalculateChecksum(string input)
        {
            // 計算SHA256校驗和
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));
                // A 32-byte hash encodes to 64 characters, and the checksum keeps the first 6,
                // which come from the first three hash bytes.
                return ConvertBytesToString(hash).Substring(0, 6);
            }
        }
    }
}
