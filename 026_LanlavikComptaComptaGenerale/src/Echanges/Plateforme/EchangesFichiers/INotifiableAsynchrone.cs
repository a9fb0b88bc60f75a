/*
 * Progress notifier that additionally accepts initialisation from a
 * NotificationEchangeurFichierPlateforme.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public interface INotifiableAsynchrone : INotificationProgression
    {
        void OnInitialize(NotificationEchangeurFichierPlateforme parametre);
    }
}
