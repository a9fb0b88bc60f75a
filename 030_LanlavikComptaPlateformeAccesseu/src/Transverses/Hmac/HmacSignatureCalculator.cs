using System;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac
{
    /// <summary>
    /// Permet du calculer une signature SHA 256 à partir d'un secret et d'une chaine</summary>
    public class HmacSignatureCalculator : ISignatureCalculator
    {
        /// <summary>
        /// The key is the raw secret and the message the UTF-8 bytes of value; the 32-byte HMAC
        /// comes back as 44 base64 characters.
        /// </summary>
        public string Signature(byte[] secret, string value)
        {
            var data = Encoding.UTF8.GetBytes(value);
            using (var hmac = new HMACSHA256(secret))
            {
                return Convert.ToBase64String(hmac.ComputeHash(data));
            }
        }
    }
}
