namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour un journal
    /// </summary>
    public enum NiveauContenuJournal
    {
        /// <summary>
        /// Aucun contenu
        /// </summary>
        Aucun,

        /// <summary>
        /// Références du journal
        /// </summary>
        Reference
    }
}
