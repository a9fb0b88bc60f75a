namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations
{
    /// <summary>
    /// Module appelant l'option sauvegarder
    /// </summary>
    public enum ModuleAppelantSauvegarde
    {
        /// <summary>
        /// Only NonSpecifie is explicit, at 0. The rest follow from 1 to 5 in order, so
        /// DeclotureExercice is 5. Insert new callers at the end only.
        /// </summary>
        NonSpecifie = 0,
        EchangesPrestataires,
        ClotureExercice,
        HarmonisationDossier,
        HarmonisationANClientPrest,
        /// <summary>
        /// Declôture d'exercice
        /// </summary>
        DeclotureExercice,

        /// <summary>
        /// Réception d'un échange
        /// </summary>
        Reception,

        /// <summary>
        /// Compta générale
        /// </summary>
        Compta
    }
}
