namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Type de fonctionnalité pour une entreprise.
    /// </summary>
    /// <remarks>
    /// Complément aux extra comptables.
    /// </remarks>
    public enum TypeFonctionnaliteEntreprise
    {
        /// <summary>
        /// Aucun.
        /// </summary>
        Aucun = 0,

        /// <summary>
        /// Uniquement Comptabilité.
        /// </summary>
        Comptabilite = 1,

        /// <summary>
        /// Uniquement Facturation.
        /// </summary>
        Facturation = 2,

        /// <summary>
        /// Comptabilité et Facturation.
        /// </summary>
        Tous = 3,
    }
}
