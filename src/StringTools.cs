/*
 * Turns a SecureString into a Base64 string protected with DPAPI for the current user, and back.
 * EncryptString briefly holds the password as a plain string, encodes it as UTF-16 and protects it
 * with fixed entropy. DecryptString undoes each step in reverse and turns any failure into an
 * empty SecureString.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Helper
{
	/// <summary>
	/// Keeps passwords in the user settings encrypted for the current Windows user (DPAPI).
	/// </summary>
	public static class StringTools
	{
		/// <summary>
		/// Both directions must use the same bytes; changing them makes every stored value decrypt
		/// to an empty password.
		/// </summary>
		static readonly byte[] entropy = Encoding.Unicode.GetBytes("Eddie");

		public static string EncryptString(SecureString input)
		{
			byte[] encryptedData = ProtectedData.Protect(Encoding.Unicode.GetBytes(ToInsecureString(input)), entropy, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(encryptedData);
		}

		/// <summary>
		/// An empty or unreadable value gives an empty string back.
		/// </summary>
		public static SecureString DecryptString(string encryptedData)
		{
			try
			{
				byte[] decryptedData = ProtectedData.Unprotect(Convert.FromBase64String(encryptedData), entropy, DataProtectionScope.CurrentUser);
				return ToSecureString(Encoding.Unicode.GetString(decryptedData));
			}
			catch
			{
				return new SecureString();
			}
		}

		public static SecureString ToSecureString(string input)
		{
			SecureString secure = new SecureString();
			foreach (char c in input)
				secure.AppendChar(c);
			secure.MakeReadOnly();
			return secure;
		}

		public static string ToInsecureString(SecureString input)
		{
			IntPtr ptr = Marshal.SecureStringToBSTR(input);
			try
			{
				return Marshal.PtrToStringBSTR(ptr);
			}
			finally
			{
				// The unmanaged copy is zeroed before it is freed; the managed string that was
				// returned remains in memory.
				Marshal.ZeroFreeBSTR(ptr);
			}
		}
	}
}
