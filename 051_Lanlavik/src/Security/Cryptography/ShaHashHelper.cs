/*
 * Hashes a string's UTF-8 bytes with SHA-256 and returns the digest as lowercase hexadecimal text.
 */
namespace Lanlavik.Security.Cryptography
{
	using System.Globalization;
	using System.Security.Cryptography;
	using System.Text;

	#region ShaHachHelper
	/// <summary>SHA 256 Helper.</summary>
	internal static class ShaHashHelper
	{
		/// <summary>Hashes the with sha256.</summary>
		/// <param name="stringtoHash">value.</param>
		/// <returns>hashed val.</returns>
		internal static string HashWithSha256(string stringtoHash)
		{
			string sb = string.Empty;
			using (SHA256Managed hash = new SHA256Managed())
			{
				byte[] enc = Encoding.UTF8.GetBytes(stringtoHash);
				byte[] result = hash.ComputeHash(enc);
				StringBuilder stringbuilder = new StringBuilder();
				for (int i = 0; i < result.Length; i++)
				{
					// Each byte gives two lowercase digits with a leading zero, so 0x0A becomes 0a
					// and the 32-byte digest always gives 64 characters.
					stringbuilder.Append(result[i].ToString("x2", CultureInfo.InvariantCulture));
				}
				sb = stringbuilder.ToString();
			}

			return sb;
		}
	}
	#endregion
}
