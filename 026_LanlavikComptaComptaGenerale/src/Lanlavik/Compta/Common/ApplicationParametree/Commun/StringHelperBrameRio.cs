using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe qui fournit des méthodes de manipulation des chaînes de caractères.
    /// </summary>
    public static class StringHelperBrameRio
    {
        #region Méthodes

        /// <summary>
        /// Supprime les accents de la chaîne.
        /// </summary>
        /// <param name="chaine">Chaîne à convertir.</param>
        /// <returns>La chaîne sans accents, vide si la chaîne est vide.</returns>
        public static string WithoutAccent(this string chaine)
        {
            if (!string.IsNullOrEmpty(chaine))
            {
                //encodage de la chaîne en iso-8859-8 (les lettres accentuées deviennent les lettres de base)
                byte[] bytesStringInDefaultEncoding = Encoding.GetEncoding("iso-8859-8").GetBytes(chaine);
                //décodage de la chaîne en ASCII
                string sReturn = Encoding.ASCII.GetString(bytesStringInDefaultEncoding);
                return sReturn;
            }
            return string.Empty;
        }

        public static string WithoutWhiteSpace(this string chaine)
        {
            if (!string.IsNullOrEmpty(chaine))
            {
                return chaine.Replace(" ", string.Empty);
            }
            return string.Empty;
        }

        /// <summary>
        /// <para>Suppression des caractères interdits dans un nom de fichier</para>
        /// </summary>
        /// <param name="nomfichier">Le nom du fichier à nettoyer.</param>
        /// <returns>Le nom du fichier sans les caractères interdits.</returns>
        public static string WithoutUnautorizedFileChar(string nomfichier)
        {
            foreach (var caractere in System.IO.Path.GetInvalidFileNameChars())
            {
                nomfichier = nomfichier.Replace(caractere.ToString(), string.Empty);
            }
            return nomfichier;
        }

        /// <summary>
        /// Méthode qui permet de retourner la valeur d'un message sur une taille max.
        /// <para>
        /// Si le message dépasse le nombre de caractère, il affiche [maxLength] caractère suivi de "...".
        /// </para>
        /// <para>Si il y a un retour à la ligne, on prend la première valeur de la ligne.</para>
        /// </summary>
        /// <param name="chaine">Chaîne à modifier.</param>
        /// <param name="maxLength">Nb max de caractère.</param>
        /// <returns>La chaîne de caractère formaté.</returns>
        public static string GetMaxSizeText(this string chaine, int maxLength)
        {
            if (!string.IsNullOrWhiteSpace(chaine))
            {
                bool multipleLine = false;

                var multiline = chaine.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // gestion du retour à la ligne
                if (multiline.Count > 1)
                {
                    multipleLine = true;
                    chaine = multiline.First();
                }
                else
                {
                    multipleLine = chaine.Length > maxLength;
                }

                if (multipleLine == false)
                {
                    return chaine;
                }

                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}...", chaine.Length > maxLength ? chaine.Substring(0, maxLength) : chaine);
            }
            return string.Empty;
        }

        public static bool AreEgals(this string source, string chaine)
        {
            return (string.IsNullOrWhiteSpace(source) && string.IsNullOrWhiteSpace(chaine)) || string.Equals(source, chaine);
        }

        /// <summary>
        /// Méthode qui permet de retourner une chaîne de charactère inversé.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string Reverse(this string source)
        {
            return Reverse(source, 0);
        }

        public static string Reverse(this string source, int position)
        {
            return Reverse(source, position, source.Length - position);
        }

        public static string Reverse(this string source, int position, int longueur)
        {
            char[] chars = source.Substring(position, longueur).ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        public static string FirstNotNullOrWhiteSpace(this string source, params string[] others)
        {
            if (!string.IsNullOrWhiteSpace(source))
            {
                return source;
            }

            return others.FirstOrDefault(s => !string.IsNullOrWhiteSpace(s));
        }

        public static void AppendLineFormat(this StringBuilder sb, string format, params object[] args)
        {
            // Test sb
            if (sb != null)
            {
                sb.AppendLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
            }
        }

        public static void AppendLineFormat(this StringBuilder sb, IFormatProvider provider, string format, params object[] args)
        {
            // Test sb
            if (sb != null)
            {
                sb.AppendLine(string.Format(provider, format, args));
            }
        }

        #endregion
    }
}
