/*
 * Checks that LicenseKeyManager turns each version of licence info into a key string and back.
 * Decrypt returns the same concrete type and the same fields. A key with one character changed,
 * one character cut off, or null is refused with InvalidOperationException.
 */
using System;
using Licence;
using Xunit;

namespace CompareTool.Tests
{
    // Keys are made for a product of the tests' own, never the program's.
    public class LicenceTests
    {
        /// <summary>
        /// Fixed dates, so the round trip can be compared exactly.
        /// </summary>
        static readonly DateTime Begin = new DateTime(2026, 1, 1);
        static readonly DateTime Expired = new DateTime(2027, 6, 30);

        [Fact]
        public void V1KeyIsReadBackAsV1()
        {
            // Version 1 info has a name, a version and an expiry but no begin date.
            var key = LicenseKeyManager.Encrypt(new LicenseInfoV1 { ProductName = "SampleViewer", ProductVersion = "1.0.0", ExpiredDate = Expired });

            var read = Assert.IsType<LicenseInfoV1>(LicenseKeyManager.Decrypt(key));
            // This version 1 key is 70 characters long.
            Assert.Equal(70, key.Length);
            Assert.Equal(("SampleViewer", "1.0.0", Expired), (read.ProductName, read.ProductVersion, read.ExpiredDate));
        }

        [Fact]
        public void V2KeyIsReadBackAsV2()
        {
            var key = LicenseKeyManager.Encrypt(new LicenseInfoV2 { ProductName = "SampleViewer", ProductVersion = "1.0.0", BeginDate = Begin, ExpiredDate = Expired });

            var read = Assert.IsType<LicenseInfoV2>(LicenseKeyManager.Decrypt(key));
            // KeyVersion is not set by the test, so the V2 type itself supplies it.
            Assert.Equal(("002", "SampleViewer", "1.0.0", Begin, Expired), (read.KeyVersion, read.ProductName, read.ProductVersion, read.BeginDate, read.ExpiredDate));
        }

        [Fact]
        public void V3KeyIsReadBackAsV3()
        {
            var key = LicenseKeyManager.Encrypt(new LicenseInfoV3 { ProductName = "SampleViewer", ProductVersion = "1.0.0", BeginDate = Begin, ExpiredDate = Expired, LicenseType = LicenseInfoV3.LicenseTypeEnum.Lite });

            // Version 3 adds LicenseType, which survives the round trip.
            var read = Assert.IsType<LicenseInfoV3>(LicenseKeyManager.Decrypt(key));
            Assert.Equal(("003", "SampleViewer", "1.0.0", Begin, Expired, LicenseInfoV3.LicenseTypeEnum.Lite),
                (read.KeyVersion, read.ProductName, read.ProductVersion, read.BeginDate, read.ExpiredDate, read.LicenseType));
        }

        [Fact]
        public void ChangedOrCutKeyIsRefused()
        {
            var key = LicenseKeyManager.Encrypt(new LicenseInfoV3 { ProductName = "SampleViewer", ProductVersion = "1.0.0", BeginDate = Begin, ExpiredDate = Expired });
            // The character at index 10 is replaced by A, or by B if it already was A, so the key
            // always changes.
            var changed = key.Substring(0, 10) + (key[10] == 'A' ? 'B' : 'A') + key.Substring(11);

            Assert.Throws<InvalidOperationException>(() => LicenseKeyManager.Decrypt(changed));
            // A key missing its first character is refused the same way a changed one is.
            Assert.Throws<InvalidOperationException>(() => LicenseKeyManager.Decrypt(key.Substring(1)));
            // Null also raises InvalidOperationException rather than an argument exception.
            Assert.Throws<InvalidOperationException>(() => LicenseKeyManager.Decrypt(null));
        }
    }
}
