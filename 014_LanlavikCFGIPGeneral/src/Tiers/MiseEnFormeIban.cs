namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>Cette classe permet de mettre en forme un numéro IBAN.</summary>
    public class MiseEnFormeIban : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Méthode permettant de récupérer l'interface IFormater.
        /// </summary>
        /// <param name="formatType">le type de objet Format demandé.</param>
        /// <returns>Une interface IFormater si formatType en est une.</returns>
		public Object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Méthode permettant de mettre en forme un numéro IBAN.
        /// </summary>
		/// <param name="format">Le format à appliquer.</param>
        /// <param name="arg">L'objet à formatter.</param>
        /// <param name="formatProvider">Le fournisseur de format.</param>
        /// <returns>Le texte formaté si formatProvider en est un.</returns>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // This only formats when called with this instance as the provider; otherwise it
            // returns null so default formatting applies.
            if (Equals(formatProvider))
            {
				if (arg != null)
				{
					string monIban = arg.ToString();
					if (string.IsNullOrEmpty(monIban))
					{
						return string.Empty;
					}
					else
					{
						return this.DecoupeEnMorceaux(monIban, 4);
					}
				}
            }
            // A null argument also ends here with null, not an empty string.
            return null;
        }

        /// <summary>
        /// Découpe une chaîne en morceaux identiques séparés par un tiret.
        /// </summary>
        /// <param name="chaineADecouper">La chaine à découpée.</param>
        /// <param name="tailleDesMorceaux">La taille préalable des morceaux.</param>
        /// <returns>L'Iban mis en forme.</returns>
        private string DecoupeEnMorceaux(string chaineADecouper, int tailleDesMorceaux)
        {
            if (string.IsNullOrEmpty(chaineADecouper) || chaineADecouper.Length == 0)
            {
                return string.Empty;
            }

            // A size below 1, or a string no longer than one chunk, comes back unchanged, which
            // also ends the recursion.
            if (tailleDesMorceaux < 1 || chaineADecouper.Length <= tailleDesMorceaux)
            {
                return chaineADecouper;
            }

            StringBuilder chainePreparee = new StringBuilder();

            // Chunks are taken from the left, so only the last one can be short: "FR7612345" gives
            // "FR76-1234-5".
            chainePreparee.Append(chaineADecouper.Substring(0, tailleDesMorceaux));
            string restantÀDecouper = chaineADecouper.Remove(0, tailleDesMorceaux);

            if (restantÀDecouper.Length > 0)
            {
                chainePreparee.Append("-");
                // Each call handles one chunk, so the recursion is as deep as the number of
                // chunks.
                chainePreparee.Append(this.DecoupeEnMorceaux(restantÀDecouper, tailleDesMorceaux));
            }

            return chainePreparee.ToString();
        }
    }
}
