/*
 * Encrypts and decrypts text with AES in CBC mode with PKCS7 padding. Each call derives a 32-byte
 * key again from the class's fixed password and salt, using 1000 iterations. Ciphertext travels as
 * Base64, so output of EncryptAes round-trips through DecryptAes only while Password and Salt stay
 * the same.
 */
using System;
using System.Text;
using PCLCrypto;
using static PCLCrypto.WinRTCrypto;

namespace LandaLia.Common.Functions
{
	public static class Security_Functions
	{
		private static String Password = "YOUR_ENCRYPTION_PASSWORD";
		private static Byte[] Salt = Encoding.UTF8.GetBytes("YOUR_ENCRYPTION_SALT");

		public static Byte[] CreateSalt(Int32 lengthInBytes)
		{
			return CryptographicBuffer.GenerateRandom(lengthInBytes);
		}

		public static Byte[] CreateDerivedKey(String password, Byte[] salt, Int32 keyLengthInBytes = 32, Int32 iterations = 1000)
		{
			// The derivation is deterministic: the same password, salt, iteration count and length
			// always give the same key bytes.
			return PCLCrypto.NetFxCrypto.DeriveBytes.GetBytes(password, salt, iterations, keyLengthInBytes);
		}

		public static String EncryptAes(String data)
		{
			var derivedKey = CreateDerivedKey(Password, Salt);
			var aesKey = SymmetricKeyAlgorithmProvider
				.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7)
				.CreateSymmetricKey(derivedKey);
			return Convert.ToBase64String(CryptographicEngine.Encrypt(aesKey, Encoding.UTF8.GetBytes(data)));
		}

		public static String DecryptAes(String encryptedData)
		{
			var derivedKey = CreateDerivedKey(Password, Salt);
			// Input that is not valid Base64 throws here, outside the try, instead of giving an
			// empty result.
			var bytes = Convert.FromBase64String(encryptedData);
			var aesKey = SymmetricKeyAlgorithmProvider
				.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7)
				.CreateSymmetricKey(derivedKey);

			try
			{
				var decrypted = CryptographicEngine.Decrypt(aesKey, bytes);
				return Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);
			}
			catch
			{
				// A failed decryption, such as broken padding, returns an empty string, the same
				// result as decrypting an encrypted empty string.
				return "";
			}
		}
	}
}
