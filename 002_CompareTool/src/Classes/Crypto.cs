/*
 * Encrypts and decrypts byte arrays with AES using one fixed static key and IV held in the class,
 * so any output of EncryptBytes_AesAsync can be restored by DecryptBytes_AesAsync. Both methods
 * build a fresh AesManaged per call and work entirely in memory streams.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace CompareTool.Classes {
	public class Crypto {

		private static readonly byte[] AesKey = new byte[] {
	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
		};


		private static readonly byte[] AesIV = new byte[] {
	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
		};

		public static async Task<byte[]> EncryptBytes_AesAsync(byte[] plainText) {
			using AesManaged aesAlg = new AesManaged();
			// Clones are assigned so the algorithm object never holds the shared static arrays
			// themselves.
			aesAlg.Key = (byte[])AesKey.Clone();
			aesAlg.IV = (byte[])AesIV.Clone();

			ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

			using MemoryStream msEncrypt = new MemoryStream();
			using CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
			await csEncrypt.WriteAsync(plainText, 0, plainText.Length);
			// Flushing the final block writes the padded last block; without it ToArray would miss
			// the tail of the ciphertext.
			csEncrypt.FlushFinalBlock();

			return msEncrypt.ToArray();
		}

		public static async Task<byte[]> DecryptBytes_AesAsync(byte[] cipherText) {
			using AesManaged aesAlg = new AesManaged();
			aesAlg.Key = (byte[])AesKey.Clone();
			aesAlg.IV = (byte[])AesIV.Clone();

			ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

			using MemoryStream msDecrypt = new MemoryStream(cipherText);
			using CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
			using MemoryStream msOutput = new MemoryStream();

			// Reading through the decrypting stream removes the padding; input not produced with
			// this key, IV and padding makes the copy throw a CryptographicException.
			await csDecrypt.CopyToAsync(msOutput).ConfigureAwait(false);
			return msOutput.ToArray();
		}
	}
}
