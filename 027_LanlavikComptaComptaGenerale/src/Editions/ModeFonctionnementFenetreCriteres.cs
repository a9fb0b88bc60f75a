namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Operating modes of the report criteria window, stored as fixed integers.
    /// </summary>
    public enum ModeFonctionnementFenetreCriteres
    {
        CriteresAvances = 0,

        CriteresComplets = 1,

        CriteresCompletsPourMesEditions = 2,

        /// <summary>
        /// Modification des critères
        /// </summary>
        Modification = 3,

        /// <summary>
        /// Édition simple
        /// </summary>
        EditionSimple = 4,

        /// <summary>
        /// Création d'un critère avancé d'édition
        /// </summary>
        CréationCritereAvancéEdition = 5,

        /// <summary>
        /// Modification d'un critère avancé d'édition
        /// </summary>
        ModificationCritereAvancéÉdition = 6
    }
}
