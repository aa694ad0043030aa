using System;
using System.Security.Cryptography;
using System.Text;

public class EncDec{

	public const string password_stored="pieces_of_eight_on_the_Black_Pearl";

	private static readonly byte[] salt=Encoding.ASCII.GetBytes("Tortuga-Port-Royal");

	// AES-CBC with PKCS7 padding over the UTF-16 text, key and IV derived from the password
	// and a fixed salt, so the same text and password always give the same Base64 string.
	public static string Encrypt(string clearText, string password){
		byte[] derived=Rfc2898DeriveBytes.Pbkdf2(password,salt,1000,HashAlgorithmName.SHA1,48);
		using (Aes aes=Aes.Create()) {
			aes.Key=derived[..32];
			return Convert.ToBase64String(aes.EncryptCbc(Encoding.Unicode.GetBytes(clearText),derived[32..]));
		}
	}
}
