// Stand-in for the client of the password service PRITATO.MiMaFuWu (not available): "MMB" is a deterministic,
// reversible cipher (AES-256-CBC, key and IV from SHA-256 of a fixed phrase), its text in Base64.
namespace PRITATO.MiMaFuWu.Client.DataEnc {
	using System;
	using System.Security.Cryptography;
	using System.Text;

	public interface IEncrypt {
		string createEncryptor (string text, string key, string iv);
		string createDecryptor (string text, string key, string iv, object option);
	}

	public class EncryptFactory {
		public static IEncrypt getEncrypt (string name) {
			return new AesEncrypt (name);
		}

		private class AesEncrypt : IEncrypt {
			private byte [] _key, _iv;

			public AesEncrypt (string name) {
				using (SHA256 sha = SHA256.Create ()) {
					_key = sha.ComputeHash (Encoding.UTF8.GetBytes ("PRITATO.MiMaFuWu." + name));
					_iv = new byte [16];
					Array.Copy (sha.ComputeHash (_key), _iv, 16);
				}
			}

			private byte [] Run (byte [] data, bool encrypt) {
				using (Aes aes = Aes.Create ()) {
					ICryptoTransform t = encrypt ? aes.CreateEncryptor (_key, _iv) : aes.CreateDecryptor (_key, _iv);
					return t.TransformFinalBlock (data, 0, data.Length);
				}
			}

			public string createEncryptor (string text, string key, string iv) {
				return Convert.ToBase64String (Run (Encoding.UTF8.GetBytes (text ?? ""), true));
			}

			public string createDecryptor (string text, string key, string iv, object option) {
				return Encoding.UTF8.GetString (Run (Convert.FromBase64String (text ?? ""), false));
			}
		}
	}
}
