/*
 * Builds a new exchange notification whose detail report starts with empty counter and filter
 * dictionaries, an empty error result, the line-import notification type and detail reporting
 * turned on.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
    {
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Data;
    using System.Collections.Generic;

    /// <summary>
    /// Classe helper pour notification echange.
    /// </summary>
    public static class NotificationEchangeHelper
        {
        /// <summary>
        /// Initialiser la notification.
        /// </summary>
        /// <returns>Notification d'un echange prestataire.</returns>
        public static NotificationEchangesPrest Initialiser()
            {
            var notification = new NotificationEchangesPrest();
            notification.DetailRapportConcept = new DetailRapportConcept();
            // Each call creates new dictionaries and a new result, so notifications never share
            // counters or errors.
            notification.DetailRapportConcept.DicoExoCompteur = new Dictionary<string, int>();
            notification.DetailRapportConcept.GestionnaireErreur = new BusinessResult();
            notification.DetailRapportConcept.DicoExoFiltre = new Dictionary<string, string>();
            notification.DetailRapportConcept.TypeNotification = TypeNotification.ImportLigne;
            // Detail reporting is on by default; callers must clear this flag after calling if
            // they do not want it.
            notification.DetailRapportConcept.EstDetailRapportNecessaire = true;
            return notification;
            }
        }
    }
