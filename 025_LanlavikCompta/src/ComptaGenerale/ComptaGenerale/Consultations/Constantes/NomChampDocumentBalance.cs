namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes
{
    /// <summary>
    /// Documents Balance
    /// </summary>
    public static class NomChampDocumentBalance
    {
        /// <summary>
        /// Domaine Id
        /// </summary>
        public static readonly string DomaineId = "DomaineId";
        /// <summary>
        /// Dossier Id
        /// </summary>
        public static readonly string DossierId = "DossierId";
        /// <summary>
        /// Compte Id
        /// </summary>
        public static readonly string CompteId = "CompteId";
        /// <summary>
        /// Periode Id
        /// </summary>
        public static readonly string PeriodeId = "PeriodeId";
        /// <summary>
        /// Document Id
        /// </summary>
        public static readonly string DocumentId = "DocumentId";
        /// <summary>
        /// Nom Fichier
        /// </summary>
        public static readonly string NomFichier = "NomFichier";
    }
}
