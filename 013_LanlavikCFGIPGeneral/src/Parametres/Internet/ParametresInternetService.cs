using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Service for e-mail sending settings: general, notification, per-user assignments and
    /// messaging parameters of the current domain.
    /// </summary>
    public class ParametresInternetService : Lanlavik.ServiceModel.ServiceBase, IParametresInternetService
    {
        #region Paramètres généraux envoi mail

        /// <summary>
        /// Liste les paramètres généraux d'envoi des mails.
        /// </summary>
        public BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneralMail()
        {
            return ParametresInternetDalSql.LireParametrageGeneralMail();
        }

        /// <summary>
        /// Liste les paramètres de notification d'envoi des mails.
        /// </summary>
        public BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotificationMail()
        {
            return ParametresInternetDalSql.LireParametrageNotificationMail();
        }

        /// <summary>
        /// Vérifie que le Parametrage Général MAIL existe et retourne la réponse en fonction du résultat de la recherche
        /// </summary>
        /// <param name="id">Identifiant du paramètre général envoi des mails</param>
        public BusinessResult<bool> ParametrageGeneralMailExiste(Guid id)
        {
            return ParametresInternetDalSql.ParametrageGeneralMailExiste(id);
        }

        /// <summary>
        /// Enregistre le paramétrage général des mails.
        /// </summary>
        /// <param name="parametre">Paramètre général des mails.</param>
        /// <returns>Le résultat de l'enregistrement.</returns>
        public BusinessResult EnregistrerParametrageGeneralMail(ParametrageGeneralEnvoiMail parametre)
        {
            if (parametre == null)
            {
                throw new ArgumentNullException("parametre");
            }

            // Both checks throw ArgumentNullException naming "parametre", so callers cannot tell
            // from the parameter name which one failed.
            if (parametre.ParametrageOutils == null || parametre.ParametrageOutils.Id.IsNullOrEmpty())
            {
                throw new ArgumentNullException("parametre", "L'identifiant du paramètre outils doit être renseigné.");
            }

            // General and notification settings are saved together in one call, so the current
            // notification settings are read first to be written back unchanged.
            BusinessResult<ParametrageNotificationEnvoiMail> businessResultParametrageNotification = ParametresInternetDalSql.LireParametrageNotificationMail();
            if (!businessResultParametrageNotification.IsSuccess)
            {
                // A failed read stops the save; the returned result carries that read's errors.
                return businessResultParametrageNotification;
            }

            return ParametresInternetDalSql.EnregistrerParametrageMail(parametre, businessResultParametrageNotification.Value);
        }

        /// <summary>
        /// Vérifie que le Parametrage Notification MAIL existe et retourne la réponse en fonction du résultat de la recherche
        /// </summary>
        /// <param name="id">Identifiant du paramètre de notification des mails</param>
        public BusinessResult<bool> ParametrageNotificationiMailExiste(Guid id)
        {
            return ParametresInternetDalSql.ParametrageNotificationiMailExiste(id);
        }

        /// <summary>
        /// Enregistre le paramétrage de notification des mails.
        /// </summary>
        /// <param name="parametre">Paramètre de notification des mails.</param>
        /// <returns>Le résultat de l'enregistrement.</returns>
        public BusinessResult EnregistrerParametrageNotificationMail(ParametrageNotificationEnvoiMail parametre)
        {
            if (parametre == null)
            {
                throw new ArgumentNullException("parametre");
            }

            if (parametre.ParametrageOutils == null || parametre.ParametrageOutils.Id.IsNullOrEmpty())
            {
                throw new ArgumentNullException("parametre", "L'identifiant du paramètre outils doit être renseigné.");
            }

            // Mirror of the general save: the current general settings are read and passed with
            // the new notification settings.
            BusinessResult<ParametrageGeneralEnvoiMail> businessResultParametrageMail = LireParametrageGeneralMail();
            if (!businessResultParametrageMail.IsSuccess)
            {
                return businessResultParametrageMail;
            }

            return ParametresInternetDalSql.EnregistrerParametrageMail(businessResultParametrageMail.Value, parametre);
        }

        #endregion Paramètres généraux envoi mail

        #region Paramètres utilisateurs notifications

        /// <summary>
        /// Lire les paramètres de notification d'envoi des mails pour l'utilisateur.
        /// </summary>
        public BusinessResult<ParametrageInternet> LireParametrageInternet()
        {
            // A null connection lets the data layer choose its own connection.
            return LireParametrageInternet(null);
        }

        /// <summary>
        /// Exécution de la requête Lire Notification sur une connexion existante
        /// </summary>
        /// <param name="connexion">La connexion sur laquelle on exécute la requête</param>
        public BusinessResult<ParametrageInternet> LireParametrageInternet(ConnectBase connexion)
        {
            return ParametresInternetDalSql.LireParametrageInternet(connexion);
        }

        /// <summary>
        /// Permet de lire le paramètre de mail pour l'utilisateur, si l'utilisateur n'a pas de paramètre mail enregistré
        /// essaie de récupérer un paramètre en fonction de la fonction.
        /// </summary>
        public BusinessResult<Guid> LireParametrageMailPourUtilisateur()
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();
            // Several settings may be linked to the user; only the first one is kept, and
            // Guid.Empty is returned when the list is empty.
            BusinessResult<List<Guid>> businessResultParametrageIds = ParametresInternetDalSql.LireParametragesMailPourUtilisateur();
            result.Merge(businessResultParametrageIds);

            // Value is dereferenced even when the merged result failed, so the data layer must
            // return a non-null list on failure.
            result.Value = businessResultParametrageIds.Value.FirstOrDefault();
            return result;
        }

        /// <summary>
        /// Ajoute ou remplace le paramétrage mail de l'utilisateur.
        /// </summary>
        /// <param name="parametrageId">Identifiant du paramètre.</param>
        public BusinessResult UtilisateurParametreMailAjouterOuModifier(Guid parametrageId)
        {
            return ParametresInternetDalSql.UtilisateurParametreMailAjouterOuModifier(parametrageId);
        }

        /// <summary>
        /// Ajoute le paramétrage mail à un utilisateur.
        /// </summary>
        /// <param name="parametrageId">Identifiant du paramètre.</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur.</param>
        public BusinessResult UtilisateurParametreMailAjouterPourUtilisateur(Guid parametrageId, Guid utilisateurId)
        {
            return ParametresInternetDalSql.UtilisateurParametreMailAjouterPourUtilisateur(parametrageId, utilisateurId);
        }

        /// <summary>
        /// Duplique les paramètres de l'utilisateur sous le paramétrage mail.
        /// </summary>
        /// <param name="parametrageId">Identifiant du paramètre.</param>
        public BusinessResult UtilisateurParametreMailDupliquer(Guid parametrageId)
        {
            return ParametresInternetDalSql.UtilisateurParametreMailDupliquer(parametrageId);
        }

        /// <summary>
        /// Vérifier l'existence de paramétrage mail de plusieurs utilisateurs.
        /// </summary>
        /// <param name="parametrageId">Identifiant du paramètre.</param>
        public BusinessResult<bool> ParametreMailExistePourPlusieursUtilisateurs(Guid parametrageId)
        {
            return ParametresInternetDalSql.ParametreMailExistePourPlusieursUtilisateurs(parametrageId);
        }

        /// <summary>
        /// Liste les paramètres mails de l'utilisateur.
        /// </summary>
        /// <returns>
        /// Les Identifiants des Paramètres Mails de l'utilisateur.
        /// </returns>
        public BusinessResult<System.Collections.Generic.List<Guid>> LireParametragesMailPourUtilisateur()
        {
            return ParametresInternetDalSql.LireParametragesMailPourUtilisateur();
        }

        /// <summary>
        /// Ajoute des paramètres mail Pour l'utilisateur.
        /// </summary>
        /// <param name="parametragesIds">Liste des id des paramètres.</param>
        public BusinessResult UtilisateurParametresMailAjouter(System.Collections.Generic.List<Guid> parametragesIds)
        {
            return ParametresInternetDalSql.UtilisateurParametresMailAjouter(parametragesIds);
        }

        /// <summary>
        /// Supprime les paramètres mail pour l'utilisateur.
        /// </summary>
        /// <param name="parametragesIds">Liste des ids des paramètres.</param>
        public BusinessResult UtilisateurParametresMailSupprimer(System.Collections.Generic.List<Guid> parametragesIds)
        {
            return ParametresInternetDalSql.UtilisateurParametresMailSupprimer(parametragesIds);
        }

        /// <summary>
        /// Liste les paramètres mail.
        /// </summary>
        public BusinessResult<List<ParametreMail>> LireListeParametresMail()
        {
            return ParametresInternetDalSql.LireListeParametresMail();
        }

        #endregion Paramètres utilisateurs notifications

        #region Paramètres Mail

        /// <summary>
        /// Lire les paramètres mails.
        /// </summary>
        public BusinessResult<MessagingParameter> LireParametresMail(Guid parametreId)
        {
            // Parameters are always looked up in the domain of the current service context.
            return Lanlavik.Progiciel.Messaging.MessagingParameterAccessorHelper.GetMessagingParameter(ServiceContext.Current.DomainId, parametreId);
        }

        /// <summary>
        /// Enregistre un paramètre mail et retourne son id.
        /// </summary>
        public BusinessResult<Guid> EnregistreParametresMail(MessagingParameter parametreMail)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();

            // Read and write run inside one session; it is completed only when every merged step
            // succeeded, so a failed add or update leaves nothing half-saved.
            using (var session = new CFGIPDataAccessSession(result))
            {
                BusinessResult<MessagingParameter> businessResultParametreMail = this.LireParametresMail(parametreMail.Id);
                result.Merge(businessResultParametreMail);

                if (result.IsSuccess)
                {
                    // A null value means no parameter exists with this id: add it and return the
                    // new id, else update it in place and keep the given id.
                    if (businessResultParametreMail.Value == null)
                    {
                        BusinessResult<Guid> businessResultMessagingParameter = Lanlavik.Progiciel.Messaging.MessagingParameterAccessorHelper.AddMessagingParameter(ServiceContext.Current.DomainId, parametreMail);

                        result.Merge(businessResultMessagingParameter);
                        result.Value = businessResultMessagingParameter.Value;
                    }
                    else
                    {
                        // update
                        BusinessResult businessResultMessagingParametre = Lanlavik.Progiciel.Messaging.MessagingParameterAccessorHelper.SetMessagingParameters(ServiceContext.Current.DomainId, parametreMail.Id, parametreMail);

                        result.Merge(businessResultMessagingParametre);
                        result.Value = parametreMail.Id;
                    }
                }
                if (result.IsSuccess)
                {
                    session.Complete();
                }
                return result;
            }
        }

        /// <summary>
        /// Enregistre le paramètre de gestion d'expéditeur mail.
        /// </summary>
        public BusinessResult EnregistreParametresMailGestionExpediteur(ExpediteurEmailSMTP expediteurEmailSMTP)
        {
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(result))
            {
                // Only the sender column of the current domain's parameter row is updated.
                string whereClause = string.Format(
                    CultureInfo.CurrentCulture,
                    " WHERE {0}={1}", DbDescription.DbDescription.CFGIP.Parametre.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.Parametre.DomaineId.ParameterName);

                string updateQuery = UpdateQueryHelper.CreateUpdateQuery(
                    DbDescription.DbDescription.CFGIP.Parametre, whereClause, new DataAccessFieldDescription[] { DbDescription.DbDescription.CFGIP.Parametre.ExpediteurEmailSMTPId });

                using (DataAccessCommand cmd = session.CreateSqlCommand(updateQuery))
                {
                    // The sender is stored through its data value, not the object itself.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Parametre.ExpediteurEmailSMTPId, expediteurEmailSMTP.GetDataValue());
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);

                    // The update result is not checked; a row count of zero still completes the
                    // session.
                    cmd.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
                return result;
            }
        }

        #endregion Paramètres Mail
    }
}
