/*
 * Builds version-3 licence information and turns it into a key string with
 * LicenseKeyManager.Encrypt. It then decodes the key again and prints the runtime type that
 * Decrypt returns, along with each field it got back.
 */
using System;
using Licence;

namespace LicenceExample
{
    // Makes a V3 key for a product of this example's own and reads it back through the factory.
    internal class Program
    {
        static void Main()
        {
            var info = new LicenseInfoV3
            {
                ProductName = "SampleViewer",
                ProductVersion = "1.0.0",
                LicenseType = LicenseInfoV3.LicenseTypeEnum.Pro,
                BeginDate = new DateTime(2026, 1, 1),
                ExpiredDate = new DateTime(2027, 12, 31),
            };
            var key = LicenseKeyManager.Encrypt(info);
            Console.WriteLine($"Key: {key}");

            // Decrypt's result is checked by type below rather than assumed to be V3 information.
            var read = LicenseKeyManager.Decrypt(key);
            Console.WriteLine($"Read back as: {read.GetType().Name}");
            if (read is LicenseInfoV3 v3)
            {
                Console.WriteLine($"KeyVersion: {v3.KeyVersion}");
                Console.WriteLine($"Product: {v3.ProductName} {v3.ProductVersion}");
                Console.WriteLine($"LicenseType: {v3.LicenseType}");
                // Dates are printed as year, month and day only, without the time.
                Console.WriteLine($"BeginDate: {v3.BeginDate:yyyy-MM-dd}");
                Console.WriteLine($"ExpiredDate: {v3.ExpiredDate:yyyy-MM-dd}");
            }
        }
    }
}
