using System;
using System.Text;

namespace Lanlavik
{
    /// <summary>
    /// Encodages de textes.
    /// </summary>
    public static class EncodingHelper
    {
        /// <summary>
        /// Texte encodé en base 64 à partir de ses octets dans l'encodage donné.
        /// </summary>
        public static string EncodeBase64(Encoding encoding, string text)
        {
            if (encoding == null)
            {
                throw new ArgumentNullException(nameof(encoding));
            }
            return Convert.ToBase64String(encoding.GetBytes(text ?? string.Empty));
        }
    }
}
