/*
 * Builds the pilot objects that run a basic exchange in either direction. The public
 * CreerIntegrateur and CreerExtracteur overloads fix the provider pair and the mode, then delegate
 * to CreerInstance. Integration pairs a file source with a SQL destination, and extraction uses
 * the reverse. CreerInstance prepares the working directory for the treatment id, asks
 * CreerContexte for a context holding the two providers and the definition, and picks a pilot
 * constructor depending on whether a notifiable was supplied. The mode passed down must agree with
 * the provider types in the type arguments, because CreerContexte chooses the concrete providers
 * from the mode alone.
 */
using System;
using System.IO;
using System.Reflection;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public static class EchangeBasiqueHelper
    {
        /// <summary>
        /// The concrete providers are chosen from mode alone and the context is converted with as,
        /// so TSource and TDestination must be exactly the pair that mode implies, or the as
        /// conversion yields null and null is returned. Example: Extraction with TSource =
        /// FournisseurSupportSQLEchangeBasique and TDestination =
        /// FournisseurSupportFichierEchangeBasique gives a filled context, while Extraction with
        /// the two types swapped gives null.
        /// </summary>
        public static ContexteEchangeBasique<TSource, TDestination, TDefinition> CreerContexte<TSource, TDestination, TDefinition>(Guid identifiantTraitement, TDefinition definition, ModeExtractionIntegration mode)
                        where TSource : IVersionProviderEchangeBasique
                        where TDestination : IVersionProviderEchangeBasique
                       where TDefinition : DefinitionEchangeBasique
        {
            // The working directory belongs to this treatment id and is handed to the file
            // provider, which reads or writes the exchange files there in both modes.
            DirectoryInfo emplacementVolumeTravail = RulesPiloteEchangeBasique.CreerRepertoireTravail(identifiantTraitement);
            ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte;
            // The executing assembly's version goes to the SQL provider in both modes, but to the
            // file provider only when that provider is the extraction destination.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            if (mode == ModeExtractionIntegration.Extraction)
            {
                contexte = new ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, TDefinition>(
                    new FournisseurSupportSQLEchangeBasique(version),
                    new FournisseurSupportFichierEchangeBasique(version, emplacementVolumeTravail),
                    definition)
                        as ContexteEchangeBasique<TSource, TDestination, TDefinition>;
            }
            else
            {
                // On integration the file provider is the source and receives a null version, with
                // the same working directory extraction would use.
                contexte = new ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, TDefinition>(
                    new FournisseurSupportFichierEchangeBasique(null, emplacementVolumeTravail),
                    new FournisseurSupportSQLEchangeBasique(version),
                    definition) as ContexteEchangeBasique<TSource, TDestination, TDefinition>;
            }

            return contexte;
        }

        /// <summary>
        /// This is the common path for the four public factories, and each of them passes a
        /// consistent pair: file then SQL with Integration, SQL then file with Extraction. That
        /// keeps the context from CreerContexte non-null.
        /// </summary>
        private static PiloteClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour, TNotifiable> CreerInstance<TSource, TDestination, TDefinition, TNotification, TParametreRetour, TNotifiable>(
            Guid identifiantTraitement, TNotifiable notifiable, TDefinition definition, ModeExtractionIntegration mode)
            where TSource : IVersionProviderEchangeBasique
            where TDestination : IVersionProviderEchangeBasique
            where TNotification : NotificationEchangeBasique, new()
            where TParametreRetour : ParametreRetourEchangeBasique, new()
            where TNotifiable : INotifiable<TNotification>, IGestionRapportEchangeBasique
            where TDefinition : DefinitionEchangeBasique
        {
            // Ensures the working directory for this treatment exists before the context and its
            // file provider are built.
            RulesPiloteEchangeBasique.CreerRepertoireTravail(identifiantTraitement);
            var contexte = CreerContexte<TSource, TDestination, TDefinition>(identifiantTraitement, definition, mode);

            PiloteClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour, TNotifiable> pilote;
            // With a null notifiable, the constructor without one is used, which also skips
            // linking a notifiable to the treatment id.
            if (notifiable != null)
            {
                pilote = new PiloteClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour, TNotifiable>
                    (contexte, notifiable, identifiantTraitement, mode);
            }
            else
            {
                pilote = new PiloteClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour, TNotifiable>(contexte, identifiantTraitement, mode);
            }
            return pilote;
        }


        /// <summary>
        /// Créer un pilote d'intégration en transmettant son implémentation de gestion de rapport
        /// </summary>
        /// <typeparam name="TDefinition">le type de definition</typeparam>
        /// <typeparam name="TNotification">le type qui représente un message notifié</typeparam>
        /// <typeparam name="TParametreRetour">le type de paramètre de retour</typeparam>
        /// <param name="identifiantTraitement">l'identifiant technique du traitement... l'id du rapport</param>
        /// <param name="definition">L'instance de définition du traitement, contient tous les paramètres lancés par l'utilisateur</param>
        /// <param name="notifiable">le notifiable qui gère les notifications de déroulement du traitement</param>
        /// <returns></returns>
        public static PiloteClientEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, TDefinition, TNotification, TParametreRetour, RapportNotificationClientEchangeBasique<TNotification>> CreerIntegrateur
            <TDefinition, TNotification, TParametreRetour>(Guid identifiantTraitement, RapportNotificationClientEchangeBasique<TNotification> notifiable, TDefinition definition)
                        where TNotification : NotificationEchangeBasique, new()
                        where TParametreRetour : ParametreRetourEchangeBasique, new()
                       where TDefinition : DefinitionEchangeBasique
        {
            // Integration reads through the file provider and writes through the SQL provider; the
            // notifiable is the concrete client report class.
            return CreerInstance<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, TDefinition, TNotification, TParametreRetour, RapportNotificationClientEchangeBasique<TNotification>>(identifiantTraitement, notifiable, definition, ModeExtractionIntegration.Integration);
        }

        /// <summary>
        /// Same path as the overload above, but it accepts any notifiable type that both receives
        /// TNotification messages and manages the exchange report.
        /// </summary>
        public static PiloteClientEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, TDefinition, TNotification, TParametreRetour, TNotifiable> CreerIntegrateur
            <TDefinition, TNotification, TParametreRetour, TNotifiable>(Guid identifiantTraitement, TNotifiable notifiable, TDefinition definition)
                        where TNotification : NotificationEchangeBasique, new()
                        where TParametreRetour : ParametreRetourEchangeBasique, new()
                        where TNotifiable : INotifiable<TNotification>, IGestionRapportEchangeBasique
                       where TDefinition : DefinitionEchangeBasique
        {

            return CreerInstance<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, TDefinition, TNotification, TParametreRetour, TNotifiable>(identifiantTraitement, notifiable, definition, ModeExtractionIntegration.Integration);
        }

        /// <summary>
        /// Créer un pilote d'extraction en transmettant son implémentation de gestion de rapport
        /// </summary>
        /// <typeparam name="TDefinition">le type de definition</typeparam>
        /// <typeparam name="TNotification">le type qui représente un message notifié</typeparam>
        /// <typeparam name="TParametreRetour">le type de paramètre de retour</typeparam>
        /// <param name="identifiantTraitement">l'identifiant technique du traitement... l'id du rapport</param>
        /// <param name="definition">L'instance de définition du traitement, contient tous les paramètres lancés par l'utilisateur</param>
        /// <param name="notifiable">le notifiable qui gère les notifications de déroulement du traitement</param>
        /// <returns></returns>
        public static PiloteClientEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, TDefinition, TNotification, TParametreRetour, RapportNotificationClientEchangeBasique<TNotification>> CreerExtracteur
            <TDefinition, TNotification, TParametreRetour>(Guid identifiantTraitement, RapportNotificationClientEchangeBasique<TNotification> notifiable, TDefinition definition)
            where TNotification : NotificationEchangeBasique, new()
            where TParametreRetour : ParametreRetourEchangeBasique, new()
            where TDefinition : DefinitionEchangeBasique
        {
            // Extraction reverses the pair: the SQL provider is the source and the file provider
            // in the working directory is the destination.
            return CreerInstance<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, TDefinition, TNotification, TParametreRetour, RapportNotificationClientEchangeBasique<TNotification>>(identifiantTraitement, notifiable, definition, ModeExtractionIntegration.Extraction);
        }
        /// <summary>
        /// Same extraction path, for any notifiable type that both receives notifications and
        /// manages the exchange report.
        /// </summary>
        public static PiloteClientEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, TDefinition, TNotification, TParametreRetour, TNotifiable> CreerExtracteur
            <TDefinition, TNotification, TParametreRetour, TNotifiable>(Guid identifiantTraitement, TNotifiable notifiable, TDefinition definition)
            where TNotification : NotificationEchangeBasique, new()
            where TParametreRetour : ParametreRetourEchangeBasique, new()
            where TNotifiable : INotifiable<TNotification>, IGestionRapportEchangeBasique
            where TDefinition : DefinitionEchangeBasique
        {

            return CreerInstance<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, TDefinition, TNotification, TParametreRetour, TNotifiable>(identifiantTraitement, notifiable, definition, ModeExtractionIntegration.Extraction);
        }

    }

}
