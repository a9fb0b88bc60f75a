namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Paramètres de l'import manuel d'un fichier de relevé bancaire
    /// </summary>
    public class ImportManuelReleveBancaireUI
    {
        /// <summary>
        /// Chemin du fichier à importer
        /// </summary>
        public string Fichier { get; set; }

        /// <summary>
        /// Format du fichier de relevé bancaire
        /// </summary>
        public TypeFormatReleveBancaire FormatReleveBancaire { get; set; }
    }
}
