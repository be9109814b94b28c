/*
 * Provides static AES helpers that turn strings into Base64 ciphertext and back, and decrypt raw
 * bytes, with one key and IV read once from the application settings.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace PROJETO
{
	/// <summary>Reversible encryption of session values, logins and file contents (AES-128-CBC, Base64 for text), with the key and vector of the settings CryptKey and CryptVector.</summary>
	public static class Crypt
	{
		/// <summary>
		/// Both settings are read once, when the type is first used. The key's ASCII length must be
		/// a valid AES size (16, 24 or 32 bytes), or assigning it throws.
		/// </summary>
		private static readonly byte[] Key = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["CryptKey"]);
		private static readonly byte[] Vector = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["CryptVector"]);

		public static string Encripta(string s)
		{
			if (s == null) return null;
			return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(s), true));
		}

		public static string Decripta(string s)
		{
			// Null and empty input come back unchanged, whereas Encripta("") still yields one
			// padded block.
			if (string.IsNullOrEmpty(s)) return s;
			return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(s), false));
		}

		public static byte[] Decript_AES(byte[] Content)
		{
			return Transform(Content, false);
		}

		private static byte[] Transform(byte[] Data, bool Encrypt)
		{
			// PKCS7 padding makes ciphertext a whole number of 16-byte blocks. A wrong key or
			// damaged input usually throws CryptographicException on decrypt.
			using (var Aes = new AesManaged { Key = Key, IV = Vector, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
			using (ICryptoTransform Transformer = Encrypt ? Aes.CreateEncryptor() : Aes.CreateDecryptor())
				return Transformer.TransformFinalBlock(Data, 0, Data.Length);
		}
	}
}
