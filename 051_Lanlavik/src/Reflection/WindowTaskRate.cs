namespace Lanlavik.Reflection
{
    /// <summary>
    /// Périodicité d'une tâche planifiée de Windows.
    /// </summary>
    public enum WindowTaskRate
    {
        /// <summary>
        /// Toutes les n minutes.
        /// </summary>
        Minute,
        /// <summary>
        /// Toutes les heures.
        /// </summary>
        Hourly,
        /// <summary>
        /// Tous les jours.
        /// </summary>
        Daily,
        /// <summary>
        /// Toutes les semaines.
        /// </summary>
        Weekly,
        /// <summary>
        /// Tous les mois.
        /// </summary>
        Monthly,
        /// <summary>
        /// Une seule fois.
        /// </summary>
        Once,
        /// <summary>
        /// Au démarrage du système.
        /// </summary>
        Onstart,
        /// <summary>
        /// À l'ouverture de session.
        /// </summary>
        Onlogon,
        /// <summary>
        /// Quand le système est inactif.
        /// </summary>
        Onidle,
        /// <summary>
        /// Sur un événement du journal.
        /// </summary>
        Onevent,
    }
}
