/*
 * Checks the licence provider from two sides. With no licence that the verifier accepts,
 * LicenseManager.Validate must throw. Encrypting the ILicenseCipher fields must give back every
 * field when loaded with the same key and IV, and must fail with a different key.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using KeyTableLicensing;
using Xunit;

namespace IntihalBulmaYazilimi.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void ValidateThrowsWithoutLicence()
        {
            // The nested type is not public and is reached by reflection; Validate makes the
            // provider's GetLicense throw because no licence is accepted.
            Type validator = typeof(KeyTableLicenseProvider).GetNestedType("LicenseValidator", BindingFlags.NonPublic);
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(validator));
        }

        [Fact]
        public void EncryptedFieldsLoadBackOnlyWithTheSameKey()
        {
            // The string decoder stand-in hides the field names, so the test names them.
            KeyTableLicenseProvider.EncodedStrings.LicenseKey2 = "E";
            KeyTableLicenseProvider.EncodedStrings.SeatCountKey = "S";
            KeyTableLicenseProvider.EncodedStrings.VersionNumberKey = "U";
            KeyTableLicenseProvider.EncodedStrings.EditionNumberKey = "E2";
            KeyTableLicenseProvider.EncodedStrings.SerialNumberKey = "M";
            KeyTableLicenseProvider.EncodedStrings.ExpiryKey = "C";
            KeyTableLicenseProvider.EncodedStrings.IssueKey = "X";
            KeyTableLicenseProvider.EncodedStrings.OwnerNameKey = "O";
            // A 32-byte key and a 16-byte IV, matching Rijndael's 128-bit default block; wrongKey
            // differs from key in every byte.
            byte[] key = new byte[32], iv = new byte[16], wrongKey = new byte[32];
            for (int i = 0; i < key.Length; i++) { key[i] = (byte)i; wrongKey[i] = (byte)(i + 1); }
            KeyTableLicenseProvider.ILicenseCipher cipher = new KeyTableLicenseProvider.ILicenseCipher
            {
                Edition = 2, SeatCount = 7, MaxUsers = 3, Edition2 = 4, MachineCode = 123456789012UL,
                CreatedOn = new DateTime(2026, 1, 2), ExpiresOn = new DateTime(2027, 3, 4), Owner = "Ayşe"
            };

            string text = cipher.Encrypt(key, iv);
            KeyTableLicenseProvider.ILicenseCipher loaded = new KeyTableLicenseProvider.ILicenseCipher();

            // LoadFromEncrypted reports success, and every field, the date parts included, must
            // come back unchanged.
            Assert.True(loaded.LoadFromEncrypted(text, key, iv));
            Assert.Equal(new object[] { 2, 7, 3, 4, 123456789012UL, new DateTime(2026, 1, 2), new DateTime(2027, 3, 4), "Ayşe" },
                new object[] { loaded.Edition, loaded.SeatCount, loaded.MaxUsers, loaded.Edition2, loaded.MachineCode, loaded.CreatedOn, loaded.ExpiresOn, loaded.Owner });
            // The test expects decryption under the wrong key to throw CryptographicException
            // rather than return false.
            Assert.Throws<CryptographicException>(() => new KeyTableLicenseProvider.ILicenseCipher().LoadFromEncrypted(text, wrongKey, iv));
        }
    }
}
