/*
 * Converts strings to and from Base64 of their UTF-8 bytes; null or empty input gives an empty
 * string in both directions.
 */
using System;
using System.Text;

namespace Lanlavik.Encode
{
	public static class MimeEncode
	{
		public static string MimeEncodeString(string value)
		{
			if (string.IsNullOrEmpty(value))
				return string.Empty;

			var valueByte = Encoding.UTF8.GetBytes(value);
			return Convert.ToBase64String(valueByte);
		}

		public static string MimeDecodeString(string value)
		{
			if (string.IsNullOrEmpty(value))
				return string.Empty;

			// Throws FormatException when the text is not valid Base64.
			var valueByte = Convert.FromBase64String(value);
			return Encoding.UTF8.GetString(valueByte);
		}
	}
}
