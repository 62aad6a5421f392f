// Small working replacement of the PCLCrypto library, which no package registry serves for this
// framework: only the members Security_Functions calls, handed on to System.Security.Cryptography.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
	public enum SymmetricAlgorithm
	{
		AesCbcPkcs7,
	}

	public interface ICryptographicKey
	{
	}

	public static class WinRTCrypto
	{
		public static class CryptographicBuffer
		{
			public static byte[] GenerateRandom(int length) => RandomNumberGenerator.GetBytes(length);
		}

		public static class SymmetricKeyAlgorithmProvider
		{
			public static AesProvider OpenAlgorithm(SymmetricAlgorithm algorithm) => new AesProvider();
		}

		public static class CryptographicEngine
		{
			/// <summary>AES-CBC with PKCS7 padding; with no IV given the IV is all zeros.</summary>
			public static byte[] Encrypt(ICryptographicKey key, byte[] data) => ((AesKey)key).Aes.EncryptCbc(data, new byte[16], PaddingMode.PKCS7);

			public static byte[] Decrypt(ICryptographicKey key, byte[] data) => ((AesKey)key).Aes.DecryptCbc(data, new byte[16], PaddingMode.PKCS7);
		}
	}

	public class AesProvider
	{
		public ICryptographicKey CreateSymmetricKey(byte[] keyMaterial)
		{
			var aes = Aes.Create();
			aes.Key = keyMaterial;
			return new AesKey { Aes = aes };
		}
	}

	class AesKey : ICryptographicKey
	{
		public Aes Aes;
	}

	public static class NetFxCrypto
	{
		public static class DeriveBytes
		{
			/// <summary>PBKDF2 with HMAC-SHA1 (Rfc2898).</summary>
			public static byte[] GetBytes(string password, byte[] salt, int iterations, int countBytes) =>
				Rfc2898DeriveBytes.Pbkdf2(password, salt, iterations, HashAlgorithmName.SHA1, countBytes);
		}
	}
}
