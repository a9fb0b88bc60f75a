namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Défini le type de panne engendré par les actions spéciales sur l'exercice.
    /// </summary>
    public enum TypePanneExercice
    {
        /// <summary>
        /// Panne de migration(s) engendrée(s) par la création de l'exercice.
        /// </summary>
        CreationExercice,

        /// <summary>
        /// Panne de migration(s) engendrée(s) par la modification de l'exercice.
        /// </summary>
        ModificationExercice,

        /// <summary>
        /// Panne de migration(s) engendrée(s) par la suppression du dernier exercice.
        /// </summary>
        SuppressionDernierExercice,

        /// <summary>
        /// Panne de migration(s) engendrée(s) par la suppression du premier exercice clos.
        /// </summary>
        SuppressionPremierExerciceClos,

        /// <summary>
        /// Panne de migration(s) engendrée(s) par l'annulation de la cloture provisoire.
        /// </summary>
        AnnulationClotureProvisoire,

        /// <summary>
        /// Panne de migration(s) engendrée(s) par la création de l'exercice antérieur.
        /// </summary>
        CreationExerciceAnterieur,

        /// <summary>
        /// Panne posée par la création provisoire de l'exercice.
        /// </summary>
        CreerProvisoire,

        /// <summary>
        /// Panne posée par la modification exceptionnelle de l'exercice.
        /// </summary>
        ModificationException,

        /// <summary>
        /// Panne posée par la clôture de l'exercice et l'ouverture du suivant.
        /// </summary>
        CloturerOuvrir,

        /// <summary>
        /// Panne posée par l'intégration manuelle d'un exercice dans un autre.
        /// </summary>
        IntegrationManuelle,

        /// <summary>
        /// Panne posée par l'intégration manuelle lors de la clôture.
        /// </summary>
        IntegrationManuelleCloture,

        /// <summary>
        /// Panne posée en bout de clôture de l'exercice.
        /// </summary>
        VueBout,
    }
}
