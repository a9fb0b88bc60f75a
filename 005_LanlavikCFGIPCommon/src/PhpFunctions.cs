using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Définit les fonctions permettant d'interfacer avec l'espace Web Progiciel
    /// </summary>
    public static class PhpFunctions
    {
        /// <summary>
        /// Retourne l'encodage ASCII.
        /// </summary>
        private static Encoding PhpEncoding => Encoding.ASCII;

        /// <summary>
        /// Calcule l'empreinte MD5 d'une chaîne.
        /// </summary>
        /// <param name="input">La chaîne de caractères.</param>
        /// <returns>L'empreinte MD5 du contenu de la chaîne, encodé en ASCII.</returns>
        public static string Md5(string input)
        {
            using (var md5 = MD5.Create())
            {
                return ComputeHash(input, md5);
            }
        }

        /// <summary>
        /// Calcule l'empreinte SHA1 d'une chaîne.
        /// </summary>
        /// <param name="input">La chaîne de caractères.</param>
        /// <returns>L'empreinte SHA1 du contenu de la chaîne, encodé en ASCII.</returns>
        public static string Sha1(string input)
        {
            using (var sha = SHA1.Create())
            {
                return ComputeHash(input, sha);
            }
        }

        /// <summary>
        /// Calcule l'empreinte d'une chaîne.
        /// </summary>
        /// <param name="input">La chaîne de caractères.</param>
        /// <param name="hashAlgorithm">L'algorithme de hashage.</param>
        /// <returns>L'empreinte du contenu de la chaîne, encodé en ASCII.</returns>
        private static string ComputeHash(string input, HashAlgorithm hashAlgorithm)
        {
            byte[] data = PhpEncoding.GetBytes(input);
            byte[] hash = hashAlgorithm.ComputeHash(data);
            var sb = new StringBuilder();
            foreach (byte b in hash)
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0:x2}", b);

            return sb.ToString();
        }

        /// <summary>
        /// Encode une chaîne avec l'algorithme Base 64.
        /// </summary>
        /// <param name="input">La chaîne de caractères.</param>
        /// <returns>Le contenu de la chaîne encodée en Base64.</returns>
        public static string Base64Encode(string input)
        {
            return Convert.ToBase64String(PhpEncoding.GetBytes(input));
        }
    }
}
