namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using Data;

    /// <summary>
    /// Etat de l'exercice
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatExercice")]
    public enum EtatExercice
    {
        /// <summary>
        /// Exercice en cours
        /// </summary>
        [EnumValueDescription("Actif", (uint)0)]
        Ouvert = 0,

        /// <summary>
        /// Exercice clos
        /// </summary>
        [EnumValueDescription("Clos", (uint)1)]
        Clos = 1,

        /// <summary>
        /// Exercice supprimé
        /// </summary>
        [EnumValueDescription("Supprime", (uint)2)]
        Supprime = 2,

        /// <summary>
        /// Exercice archivé
        /// </summary>
        SvgArchive,

        /// <summary>
        /// Exercice annexe
        /// </summary>
        Annexe,

        /// <summary>
        /// Exercice dont les périodes sont clôturées, hors clôture de l'exercice
        /// </summary>
        CloturePeriodesHorsCloture,

        /// <summary>
        /// Exercice à exercer
        /// </summary>
        AExercer,
        Ferme,

        /// <summary>
        /// Exercice en cours d'initialisation
        /// </summary>
        Initialisation,

        /// <summary>
        /// Exercice généré
        /// </summary>
        ExerciceGenere,

        /// <summary>
        /// Exercice non calculé (exercice en cours)
        /// </summary>
        NonCalcule = Ouvert,

        /// <summary>
        /// Exercice calculé
        /// </summary>
        Calcule = ExerciceGenere + 1,

        /// <summary>
        /// Exercice déjà calculé
        /// </summary>
        DejaCalcule,

        /// <summary>
        /// Exercice dont le calcul est terminé
        /// </summary>
        Calculee
    }
}
