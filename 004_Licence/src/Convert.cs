/*
 * Abstract codec that pairs a byte-to-text encoding with a short checksum. VerifyChecksum
 * recomputes the checksum and compares it by exact string equality.
 */
using System;

namespace Licence
{
    public abstract partial class Convert
    {
        public abstract string ConvertBytesToString(byte[] bytes);

        public abstract byte[] ConvertStringToBytes(string str);

        public abstract string CalculateChecksum(string input);

        public bool VerifyChecksum(string input, string checksum)
        {
            return CalculateChecksum(input) == checksum;
        }
    }
}
