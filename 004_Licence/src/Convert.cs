using System;

namespace Licence
{
    public partial class Convert
    {
        public bool VerifyChecksum(string input, string checksum)
        {
            return CalculateChecksum(input) == checksum;
        }
    }
}
