namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// Niveau de contenu chargé pour les opérations de relevés bancaires lors des échanges prestataires.
    /// </summary>
    public enum NiveauContenuOperationReleveBancaireEchangePrest
    {
        /// <summary>
        /// Opérations complètes.
        /// </summary>
        Complet,

        /// <summary>
        /// Etat des opérations seulement.
        /// </summary>
        Etat
    }
}
