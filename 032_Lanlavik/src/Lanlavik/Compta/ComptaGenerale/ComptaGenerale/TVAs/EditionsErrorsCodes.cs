/*
 * Holds two dotted string codes whose prefix comes from the Namespace constant, not from the C#
 * namespace. Although the class sits under TVAs, both values begin with
 * ComptaGenerale.Editions.MoteurImpression.EditionsErrors. followed by the field name.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public static class EditionsErrorsCodes
    {
        #region Constantes

        private const string Namespace = "ComptaGenerale.Editions.MoteurImpression";
        private const string ResourceName = "EditionsErrors";
        private const string ResourceNameComplet = "ComptaGenerale.Editions.MoteurImpression.EditionsErrors";
        private const string Racine = "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.";

        #endregion

        public static readonly string AucuneFormeSelectionnee = "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.AucuneFormeSelectionnee";
        public static readonly string AucunFichierExcelSelectionne = "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.AucunFichierExcelSelectionne";
    }
}
