using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static class DefinirImportManuelReleveBancaireRules
    {
        /// <summary>
        /// Obtient l'encodage à appliquer pour lire le fichier d'un type de format de relevé bancaire.
        /// </summary>
        /// <param name="typeFormatReleveBancaire">Le type de format de relevé bancaire avec l'encodage attendu.</param>
        /// <returns>L'encodage à appliquer pour lire le fichier d'un type de format de relevé bancaire.</returns>
        public static Encoding ObtenirEncodageFormatReleveBancaire(TypeFormatReleveBancaire typeFormatReleveBancaire)
        {
            // Any format other than the two handled below falls back to the platform default
            // encoding.
            Encoding encodageFormatReleveBancaire = Encoding.Default;
            switch (typeFormatReleveBancaire)
            {
                case TypeFormatReleveBancaire.FormatLWB:
                    // Code page 850 is only registered on .NET Core when a code pages provider has
                    // been added, otherwise this call throws.
                    encodageFormatReleveBancaire = Encoding.GetEncoding(850);
                    break;
                case TypeFormatReleveBancaire.FormatXml:
                    encodageFormatReleveBancaire = Encoding.UTF8;
                    break;
            }
            return encodageFormatReleveBancaire;
        }
    }
}
