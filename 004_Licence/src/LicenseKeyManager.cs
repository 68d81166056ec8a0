/*
 * Encrypt delegates to the payload's own Encrypt. Decrypt returns the matching version from the
 * factory, or throws when no version accepts the text.
 */
using Licence.Classes;
using System;

namespace Licence
{
    public class LicenseKeyManager
    {
        public static string Encrypt(LicenseInfo info)
        {
            return info.Encrypt();
        }

        public static LicenseInfo Decrypt(string encryptedText)
        {
            return LicenseInfoFactory.Create(encryptedText) ?? throw new InvalidOperationException("Invalid encrypted text.");
        }
    }
}
