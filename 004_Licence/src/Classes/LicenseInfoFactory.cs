/*
 * Returns the first of V3, V2 and V1 whose TryDecrypt accepts the text, or null when none does. V3
 * is tried before V2 because both read 72-character ConvertV2 text and differ in field count.
 */
namespace Licence.Classes
{
    public class LicenseInfoFactory
    {
        public static LicenseInfo Create(string encryptedText)
        {
            LicenseInfoV3 licenseInfoV3 = new LicenseInfoV3();
            if (licenseInfoV3.TryDecrypt(encryptedText))
            {
                return licenseInfoV3;
            }

            LicenseInfoV2 licenseInfoV2 = new LicenseInfoV2();
            if (licenseInfoV2.TryDecrypt(encryptedText))
            {
                return licenseInfoV2;
            }

            LicenseInfoV1 licenseInfoV1 = new LicenseInfoV1();
            if (licenseInfoV1.TryDecrypt(encryptedText))
            {
                return licenseInfoV1;
            }

            return null;
        }
    }
}
