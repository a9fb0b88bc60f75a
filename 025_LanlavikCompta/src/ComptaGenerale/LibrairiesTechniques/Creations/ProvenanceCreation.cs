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
        Categorie = 6,
        /// <summary>
        /// Une intégration de valeurs par défaut (journaux créés).
        /// </summary>
        IntegrationValeurParDefaut = 7,
        /// <summary>
        /// Une intégration comptable (codes TVA créés).
        /// </summary>
        IntegrationComptable = 8,
        /// <summary>
        /// Une copie d'axe analytique sur l'exercice N+1.
        /// </summary>
        CopieAnalytiqueAxeN1 = 9,
        /// <summary>
        /// Une copie d'activité analytique sur l'exercice N+1.
        /// </summary>
        CopieAnalytiqueActiviteN1 = 10,
        /// <summary>
        /// Une copie de quantité analytique sur l'exercice N+1.
        /// </summary>
        CopieAnalytiqueQuantiteN1 = 11,
        /// <summary>
        /// Une création de liaison axe / activité (report d'axe).
        /// </summary>
        CREATION_LIAISON_AXE_ACTIVITE = 12,
        /// <summary>
        /// Une création de liaison évènement / activité (report d'activité).
        /// </summary>
        CREATION_LIAISON_EVENEMENT_ACTIVITE = 13,
        /// <summary>
        /// Une création de liaison activité / quantité (report de quantité).
        /// </summary>
        CREATION_LIAISON_ACTIVITE_QUANTITE = 14
    }
}
