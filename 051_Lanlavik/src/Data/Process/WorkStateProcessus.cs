namespace Lanlavik.Data.Process
{
    /// <summary>
    /// État d'avancement d'un processus (traitement en tâche de fond, clôture, sauvegarde).
    /// </summary>
    public enum WorkStateProcessus
    {
        /// <summary>
        /// Processus créé, pas encore lancé.
        /// </summary>
        Newed,

        /// <summary>
        /// Processus en cours d'exécution.
        /// </summary>
        Running,

        /// <summary>
        /// Processus en attente d'une action de l'utilisateur.
        /// </summary>
        WaitingForUserAction,

        /// <summary>
        /// Processus en cours de finalisation.
        /// </summary>
        Finalisation,

        /// <summary>
        /// Processus terminé avec succès.
        /// </summary>
        Finished,

        /// <summary>
        /// Processus terminé en erreur.
        /// </summary>
        Error,

        /// <summary>
        /// Processus annulé.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Élément écarté (sauvegarde ancienne supprimée).
        /// </summary>
        Discarded
    }
}
