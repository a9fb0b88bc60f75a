/*
 * Creates the client driver that runs an IPA exchange in integration mode. The public entry point
 * fixes the notifiable type to RapportNotificationClientEchangeBasique<TNotification> and the mode
 * to ModeExtractionIntegration.Integration, then hands off to the private generic factory. That
 * factory first builds an exchange context from the definition with the basic file and SQL support
 * providers. It then picks the driver constructor according to whether a notifiable was supplied.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
    using Lanlavik.Notify;
    using System;
    
    /// <summary>
    /// Classe d'accès à un moteur d'intégration ou d'extraction IPA
    /// </summary>
    public static class EchangeIPAHelper
    {
        /// <summary>
        /// Créer un événement pour l'intégration IPA
        /// </summary>
        /// <typeparam name="TNotification"></typeparam>
        /// <typeparam name="TParametreRetour"></typeparam>
        /// <param name="identifiantTraitement"></param>
        /// <param name="notifiable"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        public static PiloteClientEchangeIpa<TNotification, TParametreRetour, RapportNotificationClientEchangeBasique<TNotification>> CreerIntegrateurIPA<TNotification, TParametreRetour>(System.Guid identifiantTraitement, RapportNotificationClientEchangeBasique<TNotification> notifiable, DefinitionEchangeIpa definition) 
            where TNotification : NotificationEchangeBasique, new()
            where TParametreRetour : ParametreRetourEchangeBasique, new()
        {
            // The same processing identifier is passed through and ends up in both the context and
            // the driver.
            return CreerInstanceIPA<TNotification, TParametreRetour, RapportNotificationClientEchangeBasique<TNotification>>(identifiantTraitement, notifiable, definition, ModeExtractionIntegration.Integration);
        }

        private static PiloteClientEchangeIpa<TNotification, TParametreRetour, TNotifiable> CreerInstanceIPA<TNotification, TParametreRetour, TNotifiable>(System.Guid identifiantTraitement, TNotifiable notifiable, DefinitionEchangeIpa definition, ModeExtractionIntegration mode)
            where TNotification : NotificationEchangeBasique, new()
            where TParametreRetour : ParametreRetourEchangeBasique, new()
            where TNotifiable : INotifiable<TNotification>, IGestionRapportEchangeBasique

        {
            // The context is built first because both driver constructor overloads take it; the
            // identifier and mode given here are passed again to the driver below.
            var contexte = EchangeBasiqueHelper.CreerContexte<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa>(identifiantTraitement, definition, mode); 

            PiloteClientEchangeIpa<TNotification, TParametreRetour, TNotifiable> pilote;
            // A null notifiable is accepted rather than rejected, and it only decides which
            // constructor is used.
            if (notifiable != null)
            {
                pilote = new PiloteClientEchangeIpa<TNotification, TParametreRetour, TNotifiable>(contexte, notifiable, identifiantTraitement, mode);
            }
            else
            {
                // Without a notifiable, the overload that takes no notifiable is used; the
                // context, identifier and mode are the same as in the other branch.
                pilote = new PiloteClientEchangeIpa<TNotification, TParametreRetour, TNotifiable>(contexte, identifiantTraitement, mode);
            }

            return pilote;
        }
    }
}
