namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    /// <summary>
    /// Provenance de la création de l'objet.
    /// </summary>
    public enum ProvenanceCreation
    {
        /// <summary>
        /// Un compte.
        /// </summary>
        Compte = 0,

        /// <summary>
        /// Une Tva.
        /// </summary>
        Tva = 1,

        /// <summary>
        /// Un journal.
        /// </summary>
        Journal = 2,

        /// <summary>
        /// Une activité.
        /// </summary>
        Activite = 3,

        /// <summary>
        /// Une Quantité.
        /// </summary>
        Quantite = 4,

        /// <summary>
        /// Un axe.
        /// </summary>
        Axe = 5,

        /// <summary>
        /// Une catégorie.
        /// </summary>
        Categorie = 6
    }
}
