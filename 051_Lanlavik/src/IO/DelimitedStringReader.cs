using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Lanlavik.IO
{
    /// <summary>
    /// Découpe une ligne de texte délimité (CSV) en champs : séparateur de champs, délimiteur de texte
    /// (le séparateur y est pris comme un caractère) et caractère d'échappement.
    /// </summary>
    public class DelimitedStringReader
    {
        /// <summary>
        /// Caractère séparant deux champs.
        /// </summary>
        public char FieldSeparator { get; set; }

        /// <summary>
        /// Caractère ouvrant et fermant un texte dans lequel le séparateur n'est pas interprété.
        /// </summary>
        public char TextFieldDelimitor { get; set; }

        /// <summary>
        /// Caractère d'échappement : le caractère qui le suit est pris tel quel.
        /// </summary>
        public char EscapeChar { get; set; }

        /// <summary>
        /// Indique si les séquences échappées \n, \r et \t donnent le saut de ligne, le retour chariot et la tabulation.
        /// </summary>
        public bool SubstituteSpecialChars { get; set; }

        /// <summary>
        /// Découpe une ligne en champs.
        /// </summary>
        /// <param name="text">Ligne à découper.</param>
        /// <returns>Les champs de la ligne, dans l'ordre.</returns>
        /// <exception cref="FormatException">Un texte délimité n'est pas fermé ou la ligne finit par le caractère d'échappement.</exception>
        public IEnumerable<string> Parse(string text)
        {
            List<string> champs = new List<string>();
            if (text == null)
            {
                return champs;
            }

            StringBuilder champ = new StringBuilder();
            bool dansTexte = false;
            for (int i = 0; i < text.Length; i++)
            {
                char caractere = text[i];
                if (caractere == EscapeChar)
                {
                    if (i + 1 >= text.Length)
                    {
                        throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Caractère d'échappement en fin de ligne (colonne {0}).", i + 1));
                    }
                    i++;
                    champ.Append(SubstituteSpecialChars ? Substituer(text[i]) : text[i]);
                }
                else if (caractere == TextFieldDelimitor)
                {
                    dansTexte = !dansTexte;
                }
                else if (caractere == FieldSeparator && !dansTexte)
                {
                    champs.Add(champ.ToString());
                    champ.Length = 0;
                }
                else
                {
                    champ.Append(caractere);
                }
            }

            if (dansTexte)
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Délimiteur de texte '{0}' non fermé.", TextFieldDelimitor));
            }
            champs.Add(champ.ToString());
            return champs;
        }

        /// <summary>
        /// Donne le caractère spécial d'une séquence échappée.
        /// </summary>
        private static char Substituer(char caractere)
        {
            switch (caractere)
            {
                case 'n':
                    return '\n';
                case 'r':
                    return '\r';
                case 't':
                    return '\t';
                default:
                    return caractere;
            }
        }
    }
}
