namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using global::Lanlavik.Data;

    /// <summary>
    /// Pour le filtre des exercices.
    /// </summary>
    [EnumDescription("ComptaGenerale.Periodes.FiltreEtatExercice")]
    public enum FiltreEtatExercice
    {
        /// <summary>
        /// Les exercices ouverts.
        /// </summary>
        [EnumValueDescription("Ouvert", (uint)FiltreEtatExercice.Ouvert)]
        Ouvert,

        /// <summary>
        /// Les exercices clos.
        /// </summary>
        [EnumValueDescription("Clos", (uint)FiltreEtatExercice.Clos)]
        Clos,

        /// <summary>
        /// Exercices clos et (provisoires ou d'essais).
        /// </summary>
        [EnumValueDescription("ClosEtProvisoire", (uint)FiltreEtatExercice.ClosEtProvisoire)]
        ClosEtProvisoire,

        /// <summary>
        /// Exercices non archivés.
        /// </summary>
        [EnumValueDescription("NonArchive", (uint)FiltreEtatExercice.NonArchive)]
        NonArchive,

        /// <summary>
        /// Exercices clos et non archivés
        /// </summary>
        [EnumValueDescription("ClosNonArchive", (uint)FiltreEtatExercice.ClosNonArchive)]
        ClosNonArchive,

        /// <summary>
        /// Exercices archivé.
        /// </summary>
        [EnumValueDescription("Archive", (uint)FiltreEtatExercice.Archive)]
        Archive,

        /// <summary>
        /// Exercices à exercer (ouverts ou à venir)
        /// </summary>
        AExercer,

        /// <summary>
        /// Exercice courant.
        /// </summary>
        [EnumValueDescription("Courant", (uint)FiltreEtatExercice.Courant)]
        Courant,

        /// <summary>
        /// Exercices actifs : les exercices ouverts, où l'on passe encore des écritures.
        /// </summary>
        Net = Ouvert,
        /// <summary>
        /// Exercices pris un à un parmi ceux qui ne sont pas clôturés (ouverts ou préclôturés).
        /// </summary>
        UnAUn = Ouvert,
        /// <summary>
        /// Exercices réels : tous ceux qui ne sont pas des sauvegardes d'archive.
        /// </summary>
        Réels = NonArchive,
    }
}
