using System.Collections.Generic;
using System.Text;

namespace Lanlavik.CFGIP.General.Rules
{
    /// <summary>
    /// Helper pour la manipulation des textes et chaines de caractères.
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// Permet le retrait des accents d'une chaine de caractère.
        /// </summary>
        /// <param name="chaineSource">La chaine à traiter</param>
        /// <returns>la chaine débarassée de ses accents</returns>
        public static string RemplaceAccent(string chaineSource)
        {
            // Each character is encoded with code page 1251 and the bytes are read back as ASCII.
            // Any byte above 127 becomes '?'. On .NET Core this needs the code-page encoding
            // provider registered, otherwise GetEncoding throws. A null input throws.
            var bytesChaineString = Encoding.GetEncoding(1251).GetBytes(chaineSource);
            return Encoding.ASCII.GetString(bytesChaineString);
        }

        /// <summary>
        /// Permet le retrait des accents et caractères spéciaux d'une chaine de caractères.
        /// </summary>
        /// <param name="chaineSource">La chaine source</param>
        /// <param name="listeCaracteresAutorises">liste de caractéres autorisés</param>
        /// <returns>La chaine sans accent ni caractéres spéciaux</returns>
        public static string RemplaceAccentEtCaracteresSpeciaux(string chaineSource, List<char> listeCaracteresAutorises)
        {
            // Accents are handled first, so the filter then sees the ASCII result, including any
            // '?' produced.
            chaineSource = RemplaceAccent(chaineSource);
            chaineSource = RemplaceCaracteresSpeciaux(chaineSource, listeCaracteresAutorises);
            return chaineSource;
        }

        private static string RemplaceCaracteresSpeciaux(string chaineSource, List<char> listeCaracteresAutorises)
        {
            var charArray = chaineSource.ToCharArray();
            StringBuilder output = new StringBuilder();

            // Each character outside the allowed list is replaced by one space, so the length
            // stays the same. An empty list turns every character into a space.
            foreach (char c in charArray)
            {
                if (listeCaracteresAutorises.Contains(c))
                {
                    output.Append(c);
                }
                else
                {
                    output.Append(" ");
                }
            }
            return output.ToString();
        }
    }
}
