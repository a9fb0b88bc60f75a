/*
 * Implements both progress-notification interfaces with empty methods, so it can be passed
 * wherever a notifier is required when nobody needs to observe initialisation, start, progress or
 * stop.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public class NotifiableAsynchroneInerte : INotifiableAsynchrone, INotificationProgression
    {
        #region Méthodes Publics
        public void OnInitialize(NotificationEchangeurFichierPlateforme parametre)
        {}

        public void OnProgress(int valeurAvancement)
        {}

        public void OnStart(long valeurAvancement)
        {}

        public void OnStop()
        {}
        #endregion
    }
}
