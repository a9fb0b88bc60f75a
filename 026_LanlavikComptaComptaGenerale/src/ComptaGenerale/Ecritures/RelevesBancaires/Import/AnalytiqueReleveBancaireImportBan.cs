namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Représente une instance d'import d'affectation analytique d'un mouvement de relevé bancaire provenant d'un fichier BAN
    /// </summary>
    public class AnalytiqueReleveBancaireImportBan : IAnalytiqueReleveBancaire
    {
        /// <summary>
        /// Code de l'activité
        /// </summary>
        public string CodeActivite { get; set; }

        /// <summary>
        /// Code de la découpe
        /// </summary>
        public string CodeDecoupe { get; set; }

        /// <summary>
        /// Libellé de l'affectation
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Pourcentage d'affectation
        /// </summary>
        public decimal? Pourcentage { get; set; }

        /// <summary>
        /// Indique si le mouvement est un prorata
        /// </summary>
        public bool EstProrata { get; set; }
    }
}
