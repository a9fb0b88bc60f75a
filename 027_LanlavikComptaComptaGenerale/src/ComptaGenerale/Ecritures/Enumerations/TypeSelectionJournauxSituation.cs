namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// The default 0 is Aucun, not Tous.
    /// </summary>
    public enum TypeSelectionJournauxSituation
    {
        Aucun       = 0,
        Situation   = 1,
        Certains    = 2,
        Tous        = 3,
        /// <summary>
        /// Journaux de forms uniquement.
        /// </summary>
        Forms       = 4,
        /// <summary>
        /// Journaux choisis un à un.
        /// </summary>
        CertainsJournaux = 5,
        /// <summary>
        /// Tous les journaux de l'exercice.
        /// </summary>
        TousLesJournaux = 6,
        /// <summary>
        /// Sélection personnalisée des journaux.
        /// </summary>
        Personnalisee = 7,
        /// <summary>
        /// Journaux spécifiques.
        /// </summary>
        JnalSpec    = 8,
        /// <summary>
        /// Journaux spécifiques et journaux de situation.
        /// </summary>
        JnalSpecEtJnalSitu = 9,
        /// <summary>
        /// Journaux de situation et journaux d'écritures hors situation à jour.
        /// </summary>
        JnalSituEtJnalEcriHorsSituAJour = 10,
        /// <summary>
        /// Tous les journaux.
        /// </summary>
        TousJnaux   = 11
    }
}
