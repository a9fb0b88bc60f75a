/*
 * Reads and saves the general and notification mail-sending settings, each made of a messaging
 * parameter kept by MessagingParametersDataProvider for the client's domain plus a settings row
 * saved through an internet-parameters service. Both kinds share one application-scoped cache
 * keyed by TypeParametrageEnvoiMail: reads go to the service only on a cache miss and then reload
 * the messaging part from the domain store, while saves first check whether the settings exist,
 * update or add the messaging parameter, write the row and replace the cache entry on success. The
 * migration methods follow the same steps but route some calls to the migration service, and
 * MoulineParametrageGeneral builds the general settings from the old internet parameters before
 * saving them. The static manager at the end registers this provider's description with its
 * helper.
 */
using System;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Progiciel.Messaging;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Data provider de gestion des params Mail
    /// </summary>
    public class ParametrageEnvoiMailDataProvider : BusinessDataProviderBase, IMoulineParametrageEnvoiMail
    {
        /// <summary>
        /// Shared description, passed to the helper by the description manager below and used to
        /// resolve this provider.
        /// </summary>
        public static readonly BusinessDataProviderDescription<ParametrageEnvoiMailDataProvider> Description = new BusinessDataProviderDescription<ParametrageEnvoiMailDataProvider>(ComponentModel.ObjectScope.Application);

        #region Liste des descriptions
        /// <summary>
        /// One cache holds both setting kinds; values are stored as IParametrageEnvoiMailBase and
        /// cast back to the concrete type on read.
        /// </summary>
        private static readonly CacheDescription<TypeParametrageEnvoiMail, IParametrageEnvoiMailBase> _parametrageMailCacheDescription = new CacheDescription<TypeParametrageEnvoiMail, IParametrageEnvoiMailBase>(ComponentModel.ObjectScope.Application);
        #endregion

        #region Data providers liés

        private MessagingParametersDataProvider _messagingParametersDataProviderOutils;
        private MessagingParametersDataProvider MessagingParametersDataProviderOutils
        {
            get
            {
                // Resolved on first use and then reused for the life of this provider instance.
                if (_messagingParametersDataProviderOutils == null)
                {
                    _messagingParametersDataProviderOutils = InstanceFor(MessagingParametersDataProvider.DefautDescription);
                }
                return _messagingParametersDataProviderOutils;
            }
        }

        #endregion

        #region Caches

        private Cache<TypeParametrageEnvoiMail, IParametrageEnvoiMailBase> ParametrageMailCache
        {
            // Resolved through InstanceFor on every access instead of being kept in a field.
            get { return InstanceFor(_parametrageMailCacheDescription); }
        }

        #endregion
        #region IMoulineParametrageEnvoiMail
        /// <summary>
        /// Reads the old internet parameters through the migration service, converts them with the
        /// default messaging client, and saves them as general settings. A failed read or a null
        /// value returns at once with the read's messages and saves nothing.
        /// </summary>
        public BusinessResult MoulineParametrageGeneral()
        {
            BusinessResult br = new BusinessResult();

            //Lecture des anciens paramétrages
            BusinessResult<ParametrageInternet> paramsInternet = ServiceModel.ServiceProviderHelper<IMoulinetteParametrageMailService>.Instance.LireParametrageInternet();

            br.Merge(paramsInternet);
            if (paramsInternet.IsSuccess == false || paramsInternet.Value == null) return br;
            //Mise à jour des informations communes aux paramétrages generaux
            string client = MessagingHelper.DefaultMessagingClient;
            // The converted messaging parameter's Id is what
            // EnregistrerParametrageGeneralMigration uses to decide between updating and adding.
            ParametrageGeneralEnvoiMail paramGeneralMail = new ParametrageGeneralEnvoiMail() { ParametrageOutils = ParametrageMailRules.ParametrageInternetToMessagingParameterConverter(paramsInternet.Value, client) };

            //Ecriture des nouveaux paramétrages
            BusinessResult brParametrageGeneral = EnregistrerParametrageGeneralMigration(paramGeneralMail);
            br.Merge(brParametrageGeneral);

            return br;
        }
        public BusinessResult EnregistrerParametrageGeneralMigration(ParametrageGeneralEnvoiMail parametre)
        {
            // Throws before any service call when either the settings or their messaging parameter
            // is missing; both cases report the name parametre.
            if (parametre == null || parametre.ParametrageOutils == null) throw new ArgumentNullException("parametre");
            BusinessResult br = new BusinessResult();
            // Only the DomainId of this copy of the current client context is used, to target the
            // messaging parameter calls.
            ClientContext context = ClientContext.Current.Clone();

            BusinessResult<bool> resultat = ServiceProviderHelper<IMoulinetteParametrageMailService>.Instance.ParametrageGeneralMailExiste(parametre.ParametrageOutils.Id);
            br.Merge(resultat);
            // A failed existence check returns without writing anything or touching the cache.
            if (resultat.IsSuccess == false) return br;
            if (resultat.Value == true)
            {
                // For existing settings only the messaging parameter is updated; the settings row
                // is not written again in this branch.
                BusinessResult brMessagingParameterUpdate = MessagingParametersDataProviderOutils.UpdateMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameterUpdate);
            }
            else
            {
                BusinessResult<Guid> brMessagingParameter = MessagingParametersDataProviderOutils.AddMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameter);
                // The new Id is kept only when the add succeeded and returned a non-empty Guid; it
                // is written back into parametre so the row saved next, and the cached object,
                // refer to it.
                if (brMessagingParameter.IsSuccess && !brMessagingParameter.Value.IsNullOrEmpty())
                {
                    parametre.ParametrageOutils.Id = brMessagingParameter.Value;
                    br.Merge(ServiceModel.ServiceProviderHelper<IMoulinetteParametrageMailService>.Instance.EnregistrerParametrageGeneralMail(parametre));//permet de créer une ligne dans la table PARAMETRES_ENVOI_MAIL avec l'idMessagingParameter
                }
            }
            if (br.IsSuccess)
            {
                // Cached only when every step succeeded, so the next LireParametrageGeneral
                // returns this object without a service read.
                ParametrageMailCache.Add(TypeParametrageEnvoiMail.General, parametre);
            }
            return br;
        }
        #endregion

        #region Parametrage Envoi Mail


        #region Enregistrement Paramétrage générale
        /// <summary>
        /// Enregistrer le Paramétrage envoi mail général
        /// </summary>
        /// <returns></returns>
        public BusinessResult EnregistrerParametrageGeneral(ParametrageGeneralEnvoiMail parametre)
        {
            if (parametre == null || parametre.ParametrageOutils == null) throw new ArgumentNullException("parametre");
            BusinessResult br = new BusinessResult();
            ClientContext context = ClientContext.Current.Clone();

            // Same steps as the migration version, but the existence check and the row save use
            // IParametresInternetService.
            BusinessResult<bool> resultat = ServiceProviderHelper<IParametresInternetService>.Instance.ParametrageGeneralMailExiste(parametre.ParametrageOutils.Id);
            br.Merge(resultat);
            if (resultat.IsSuccess == false) return br;

            if (resultat.Value == true)
            {
                BusinessResult brMessagingParameterUpdate = MessagingParametersDataProviderOutils.UpdateMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameterUpdate);
            }
            else
            {
                BusinessResult<Guid> brMessagingParameter = MessagingParametersDataProviderOutils.AddMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameter);
                if (brMessagingParameter.IsSuccess && !brMessagingParameter.Value.IsNullOrEmpty())
                {
                    parametre.ParametrageOutils.Id = brMessagingParameter.Value;
                    br.Merge(ServiceModel.ServiceProviderHelper<IParametresInternetService>.Instance.EnregistrerParametrageGeneralMail(parametre));//permet de créer une ligne dans la table PARAMETRES_ENVOI_MAIL avec l'idMessagingParameter
                }
            }
            if (br.IsSuccess)
            {
                ParametrageMailCache.Add(TypeParametrageEnvoiMail.General, parametre);
            }
            return br;
        }
        #endregion
        #region Enregistrement notification
        /// <summary>
        /// Enregistrer le Paramétrage envoi Notification
        /// </summary>
        /// <returns></returns>
        public BusinessResult EnregistrerParametrageNotification(ParametrageNotificationEnvoiMail parametre)
        {
            if (parametre == null || parametre.ParametrageOutils == null) throw new ArgumentNullException("parametre");
            BusinessResult br = new BusinessResult();
            ClientContext context = ClientContext.Current.Clone();

            // The notification existence query is checked with the messaging parameter Id, as for
            // the general settings.
            BusinessResult<bool> resultat = ServiceProviderHelper<IParametresInternetService>.Instance.ParametrageNotificationiMailExiste(parametre.ParametrageOutils.Id);
            br.Merge(resultat);
            if (resultat.IsSuccess == false) return br;
            if (resultat.Value == true)
            {
                BusinessResult brMessagingParameterUpdate = MessagingParametersDataProviderOutils.UpdateMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameterUpdate);
            }
            else
            {
                BusinessResult<Guid> brMessagingParameter = MessagingParametersDataProviderOutils.AddMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameter);
                if (brMessagingParameter.IsSuccess && !brMessagingParameter.Value.IsNullOrEmpty())
                {
                    // Unlike the general save, no row is written here; the row is saved below for
                    // both the update and the add branch.
                    parametre.ParametrageOutils.Id = brMessagingParameter.Value;
                }
            }

            if (br.IsSuccess)
            {
                // Runs after either branch as long as every step so far succeeded, so updating
                // existing notification settings also rewrites their row.
                br.Merge(ServiceModel.ServiceProviderHelper<IParametresInternetService>.Instance.EnregistrerParametrageNotificationMail(parametre));//permet de créer une ligne dans la table PARAMETRES_ENVOI_MAIL avec l'idMessagingParameter
            }
            if (br.IsSuccess)
            {
                // Cached only after the row was saved.
                ParametrageMailCache.Add(TypeParametrageEnvoiMail.Notification, parametre);
            }
            return br;
        }
        /// <summary>
        /// Enregistrer le Paramétrage envoi Notification
        /// </summary>
        /// <returns></returns>
        public BusinessResult EnregistrerParametrageNotificationMigration(ParametrageNotificationEnvoiMail parametre)
        {
            if (parametre == null || parametre.ParametrageOutils == null) throw new ArgumentNullException("parametre");
            BusinessResult br = new BusinessResult();
            ClientContext context = ClientContext.Current.Clone();

            // The migration service has no notification existence check, so the notification
            // query of EnregistrerParametrageNotification is used.
            BusinessResult<bool> resultat = ServiceProviderHelper<IParametresInternetService>.Instance.ParametrageNotificationiMailExiste(parametre.ParametrageOutils.Id);
            br.Merge(resultat);
            if (resultat.IsSuccess == false) return br;
            if (resultat.Value == true)
            {
                BusinessResult brMessagingParameterUpdate = MessagingParametersDataProviderOutils.UpdateMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameterUpdate);
            }
            else
            {
                BusinessResult<Guid> brMessagingParameter = MessagingParametersDataProviderOutils.AddMessagingParameter(context.DomainId, parametre.ParametrageOutils);
                br.Merge(brMessagingParameter);
                if (brMessagingParameter.IsSuccess && !brMessagingParameter.Value.IsNullOrEmpty())
                {
                    parametre.ParametrageOutils.Id = brMessagingParameter.Value;
                }
            }

            if (br.IsSuccess)
            {
                // The row is written through the migration service, while the existence check
                // above used the regular service.
                br.Merge(ServiceModel.ServiceProviderHelper<IMoulinetteParametrageMailService>.Instance.EnregistrerParametrageNotificationMail(parametre));//permet de créer une ligne dans la table PARAMETRES_ENVOI_MAIL avec l'idMessagingParameter
            }
            if (br.IsSuccess)
            {
                ParametrageMailCache.Add(TypeParametrageEnvoiMail.Notification, parametre);
            }
            return br;
        }
        #endregion

        #region Lecture Paramétrage Envoi
        #region Paramétrage générale
        /// <summary>
        /// Lecture du paramétrage envoi généralde mail.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneral()
        {
            BusinessResult<ParametrageGeneralEnvoiMail> br = new BusinessResult<ParametrageGeneralEnvoiMail>();

            // A miss triggers one service read; a successful result is cached even when null, so
            // later calls return that cached value without asking the service again.
            if (!ParametrageMailCache.TryGetByTechnicalKey(TypeParametrageEnvoiMail.General, out IParametrageEnvoiMailBase parametre))
            {
                //ON va chercher les éléments dans le service
                br = LireParametrageGeneralService();

                //On les ajoute dans le cache
                if (br.IsSuccess) ParametrageMailCache.Add(TypeParametrageEnvoiMail.General, br.Value);
            }
            else
            {
                // The as cast yields null when the entry under General is null or not a
                // ParametrageGeneralEnvoiMail.
                br.Value = parametre as ParametrageGeneralEnvoiMail;
            }

            return br;
        }
        private BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneralService()
        {
            // The service gives the stored settings; the messaging part is then replaced by the
            // domain's current messaging parameter.
            BusinessResult<ParametrageGeneralEnvoiMail> br = ServiceProviderHelper<IParametresInternetService>.Instance.LireParametrageGeneralMail();

            // A failed read, a null value or settings without a messaging parameter are returned
            // as they are, with no reload.
            if (br.IsSuccess == false || br.Value == null || br.Value.ParametrageOutils == null)
            {
                return br;
            }

            //Rechargement du messaging pour remplir avec les infos de la base domaine
            BusinessResult<MessagingParameter> brMessaging = MessagingParametersDataProviderOutils.GetMessagingParameter(br.Value.ParametrageOutils.Id);

            // A failed reload makes the whole result fail, so LireParametrageGeneral does not
            // cache it and the next call reads the service again.
            br.Merge(brMessaging);
            if (brMessaging.IsSuccess && brMessaging.Value != null)
            {
                // Replaced only when the reload succeeded with a value; otherwise the messaging
                // parameter returned by the service is kept.
                br.Value.ParametrageOutils = brMessaging.Value;
            }
            return br;
        }
        #endregion
        #region Paramétrage notification
        /// <summary>
        /// Lecture du paramétrage envoi notfication de mail.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotification()
        {
            BusinessResult<ParametrageNotificationEnvoiMail> br = new BusinessResult<ParametrageNotificationEnvoiMail>();

            // Same cache pattern as the general read: a miss reads the service once, and a
            // successful result is cached even when its value is null.
            if (!ParametrageMailCache.TryGetByTechnicalKey(TypeParametrageEnvoiMail.Notification, out IParametrageEnvoiMailBase parametre))
            {
                //ON va chercher les éléments dans le service
                br = LireParametrageNotificationService();

                //On les ajoute dans le cache
                if (br.IsSuccess) ParametrageMailCache.Add(TypeParametrageEnvoiMail.Notification, br.Value);
            }
            else
            {
                // Null when the entry under Notification is null or not a
                // ParametrageNotificationEnvoiMail.
                br.Value = parametre as ParametrageNotificationEnvoiMail;
            }

            return br;
        }
        private BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotificationService()
        {
            BusinessResult<ParametrageNotificationEnvoiMail> br = ServiceProviderHelper<IParametresInternetService>.Instance.LireParametrageNotificationMail();

            // The null-conditional access covers both a null value and a missing messaging
            // parameter, as the general read does with separate tests.
            if (br.IsSuccess == false || br.Value?.ParametrageOutils == null)
            {
                return br;
            }

            //Rechargement du messaging pour remplir avec les infos de la base domaine
            BusinessResult<MessagingParameter> brMessaging = MessagingParametersDataProviderOutils.GetMessagingParameter(br.Value.ParametrageOutils.Id);

            br.Merge(brMessaging);
            // Reload errors are merged, so a failed reload keeps the result out of the cache in
            // LireParametrageNotification.
            if (brMessaging.IsSuccess && brMessaging.Value != null)
            {
                br.Value.ParametrageOutils = brMessaging.Value;
            }
            return br;
        }
        #endregion
        #endregion


        #endregion
    }
    #region Data Provider Description Manager
    /// <summary>
    /// Static entry point that hands this provider's description to the registration helper.
    /// </summary>
    public static class ParametrageEnvoiMailDataProviderDescriptionManager
    {
        /// <summary>
        /// Enregistre le Data Provider du paramétrage d'envoi des mails.
        /// </summary>
        public static void RegisterDataProvider()
        {        
            // Registers the same static Description that the provider class exposes, so the helper
            // resolves this provider type.
            ParametrageEnvoiMailDataProviderHelper.RegisterParametrageEnvoiMailDataProviderHelper(ParametrageEnvoiMailDataProvider.Description);
        }
    }
    #endregion
}
