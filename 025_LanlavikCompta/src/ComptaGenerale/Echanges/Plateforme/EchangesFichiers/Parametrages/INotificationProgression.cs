namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages
{
    /// <summary>
    /// Reçoit l'avancement d'un échange de fichiers avec la plateforme.
    /// </summary>
    public interface INotificationProgression
    {
        /// <summary>
        /// Début du traitement ; la valeur donne le total à atteindre.
        /// </summary>
        void OnStart(long valeurAvancement);

        /// <summary>
        /// Avancement du traitement.
        /// </summary>
        void OnProgress(int valeurAvancement);

        /// <summary>
        /// Fin du traitement.
        /// </summary>
        void OnStop();
    }
}
