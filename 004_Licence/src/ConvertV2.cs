/*
 * Packs bytes into a 64-character alphabet, three bytes per four characters, after a two-character
 * length header. Unpacking reverses this and trims the zero padding using the header length. The
 * checksum is the first six characters of the encoded SHA-256 hash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Licence
{
    public class ConvertV2: Convert
    {
        const string CorrespondChars = "reFp34-fRGPT5@2#v7K=$kJNY+Eh_'aHtLWqwzmg6cdX1CA9VDy/MbnQjSsuBU*8";

        public override string ConvertBytesToString(byte[] bytes)
        {
            // 先寫入長度，再將每三個字節轉換為四個字符
            StringBuilder sb = new StringBuilder();
            // The first header character is the length mod 64 and the second is the length divided
            // by 64, so 48 bytes give indices 48 and 0; lengths above 4095 wrap.
            sb.Append(CorrespondChars.Substring(bytes.Length % 64, 1));
            sb.Append(CorrespondChars.Substring(((int)(Math.Floor((double)bytes.Length / 64))) % 64, 1));
            for (var i = 0; i < bytes.Length; i += 3)
            {
                var byteX = bytes[i];
                // A last group of one or two bytes is padded with zeros, and the decoder later
                // drops them by the header length.
                var byteY = (i + 1 < bytes.Length) ? bytes[i + 1] : (byte)0;
                var byteZ = (i + 2 < bytes.Length) ? bytes[i + 2] : (byte)0;
                // The four 6-bit fields are: the low 6 bits of X; the top 2 bits of X plus the low
                // 4 of Y; the top 4 of Y plus the low 2 of Z; and the top 6 of Z.
                sb.Append(CorrespondChars.Substring(byteX & 0x3F, 1));
                sb.Append(CorrespondChars.Substring((int)(((byteX & 0xC0) >> 6) + ((byteY & 0x0F) << 2)), 1));
                sb.Append(CorrespondChars.Substring((int)(((byteY & 0xF0) >> 4) + ((byteZ & 0x03) << 4)), 1));
                sb.Append(CorrespondChars.Substring((int)((byteZ & 0xFC) >> 2), 1));
            }
            return sb.ToString();
        }

        public override byte[] ConvertStringToBytes(string str)
        {
            // 先讀取長度，再將每四個字符轉換為三個字節
            List<byte> bytes = new List<byte>();
            // Valid input is the 2-character header followed by whole 4-character groups, with at
            // least one group.
            if (str.Length % 4 != 2 || str.Length < 6)
            {
                throw new InvalidDataException();
            }
            // Indices 48 and 0 recombine to 48, and a length of zero is rejected.
            var offset = CorrespondChars.IndexOf(str[0]) + CorrespondChars.IndexOf(str[1]) * 64;
            if (offset <= 0 || offset > 4032)
            {
                throw new InvalidDataException();
            }
            for (var i = 2; i < str.Length; i += 4)
            {
                var charX = CorrespondChars.IndexOf(str[i]);
                var charY = CorrespondChars.IndexOf(str[i + 1]);
                var charZ = CorrespondChars.IndexOf(str[i + 2]);
                var charV = CorrespondChars.IndexOf(str[i + 3]);
                if (charX < 0 || charY < 0 || charZ < 0 || charV < 0)
                {
                    throw new InvalidDataException();
                }
                bytes.Add((byte)(charX + ((charY & 0x03) << 6)));
                bytes.Add((byte)(((charY & 0x3C) >> 2) + ((charZ & 0x0F) << 4)));
                bytes.Add((byte)(((charZ & 0x30) >> 4) + ((charV) << 2)));
            }
            // Drops the padding bytes beyond the recorded length; a header larger than the decoded
            // count returns every decoded byte.
            return bytes.Take(offset).ToArray();
        }

        public override string CalculateChecksum(string input)
        {
            // 計算SHA256校驗和
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));
                // For a 32-byte hash the two header characters never change, so the checksum
                // varies only through the first three hash bytes.
                return ConvertBytesToString(hash).Substring(0, 6);
            }
        }
    }
}
