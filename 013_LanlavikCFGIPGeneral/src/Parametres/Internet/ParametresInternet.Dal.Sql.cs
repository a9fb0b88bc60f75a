/*
 * Reads and writes the mail-related settings of the current domain. These cover the general and
 * notification mail parameter ids and notification delay in VueParametre, the internet and SMTP
 * settings, the links between users and mail parameters, mail templates and user signatures. Each
 * non-private method creates its own session bound to a fresh BusinessResult. It either builds a
 * parameterised SELECT with the query helpers or calls a stored procedure, always filtered by
 * ServiceContext.Current.DomainId and, for per-user data, by its UserId. The session is completed
 * only when the result reports success. The template and signature save methods first call their
 * existence check and then pick the add or modify procedure; list-taking methods send their ids
 * through CreerParametreSQlListeGuid as one table-valued parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Microsoft.SqlServer.Server;


namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Couche d'accès à la base de données pour les paramètres internet
    /// </summary>
    public static class ParametresInternetDalSql
    {
        #region Parametres généraux pour les mails

        /// <summary>
        /// Lit les parametres généraux pour l'envoi des mails
        /// </summary>
        /// <returns><see cref="ParametrageGeneralEnvoiMail"/></returns>
        internal static BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneralMail()
        {
            // Reads a single scalar, the general mail parameter id stored for the current domain.
            // The result is handed to the session, and its IsSuccess is read later without being
            // set in this method, so command failures reach it through that session.
            var result = new BusinessResult<ParametrageGeneralEnvoiMail>();
            using (var session = new CFGIPDataAccessSession(result))
            {
                string commandeSQL = null;
                // Only the general mail id column is selected from VueParametre; the WHERE
                // fragment for DomaineId is built from an empty string and appended to the SELECT
                // text.
                commandeSQL = SelectQueryHelper.CreateSelectClause(true, DbDescription.CFGIP.VueParametre.ParametrageGeneralEnvoiMailId);
                commandeSQL = SelectQueryHelper.AddFromClauseToSelectClause(commandeSQL, DbDescription.CFGIP.VueParametre);
                commandeSQL += WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueParametre.DomaineId);

                using (var command = session.CreateSqlCommand(commandeSQL))
                {
                    // The domain comes from the ambient ServiceContext, so this reads the settings
                    // of the caller's domain and takes no argument.
                    command.SetParam(DbDescription.CFGIP.VueParametre.DomaineId, ServiceContext.Current.DomainId);
                    var resultatScalar = command.ExecuteScalar();

                    // Value is filled only when the scalar call succeeded and returned a non-empty
                    // guid; a missing row, a NULL column or an empty guid all leave Value unset
                    // without adding any error here, so callers must test Value as well as
                    // IsSuccess.
                    if (resultatScalar.BusinessResult.IsSuccess && !resultatScalar.CommandResultAsGuid.IsNullOrEmpty())
                    {
                        // Only the Id of the MessagingParameter is set; no other field of the tool
                        // parameters is loaded by this read.
                        result.Value = new ParametrageGeneralEnvoiMail()
                        {
                            ParametrageOutils = new MessagingParameter()
                            {
                                Id = resultatScalar.CommandResultAsGuid.Value
                            }
                        };
                    }
                }

                // Complete is reached only on success, so a failed read never completes the
                // session.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        #endregion

        #region Parametres pour les notifications emails

        /// <summary>
        /// Lit le parametre qui permet de determiner si l'utilisateur doit recevoir
        /// des notifications ou non
        /// </summary>
        /// <returns><see cref="ParametrageNotificationEnvoiMail"/></returns>
        internal static BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotificationMail()
        {
            // Reads the notification mail parameter id and the notification delay from the same
            // VueParametre row as the general parameter, in one query for the current domain.
            var result = new BusinessResult<ParametrageNotificationEnvoiMail>();

            using (var session = new CFGIPDataAccessSession(result))
            {
                string commandeSQL = null;
                commandeSQL = SelectQueryHelper.CreateSelectClause(true,
                                                                   DbDescription.CFGIP.VueParametre.ParametrageNotificationEnvoiMailId,
                                                                   DbDescription.CFGIP.VueParametre.DelaiEnvoiNotification);
                commandeSQL = SelectQueryHelper.AddFromClauseToSelectClause(commandeSQL, DbDescription.CFGIP.VueParametre);
                commandeSQL += WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueParametre.DomaineId);

                using (var command = session.CreateSqlCommand(commandeSQL))
                {
                    command.SetParam(DbDescription.CFGIP.VueParametre.DomaineId, ServiceContext.Current.DomainId);

                    using (var reader = command.ExecuteReader())
                    {
                        // Checking IsSuccess first skips reading when the command already failed;
                        // with no matching row Value stays unset.
                        if (result.IsSuccess && reader.Read())
                        {
                            var parametreNotification = new ParametrageNotificationEnvoiMail();

                            // A NULL delay leaves Delai at whatever the
                            // ParametrageNotificationEnvoiMail constructor gives it rather than
                            // overwriting it.
                            var nullableInteger = reader.GetNullableValue<int>(DbDescription.CFGIP.VueParametre.DelaiEnvoiNotification);
                            if (nullableInteger.HasValue)
                            {
                                parametreNotification.Delai = nullableInteger.Value;
                            }

                            // ParametrageOutils is always created once a row is read, so callers
                            // get a non-null object even when the id column is NULL; in that case
                            // Id keeps its default.
                            parametreNotification.ParametrageOutils = new MessagingParameter();
                            var nullableGuid = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueParametre.ParametrageNotificationEnvoiMailId);
                            if (nullableGuid.HasValue)
                            {
                                parametreNotification.ParametrageOutils.Id = nullableGuid.Value;
                            }

                            // Value is assigned only here, after a row was read; the reader is
                            // disposed before the session is completed below.
                            result.Value = parametreNotification;
                        }
                    }
                }

                // The session is completed only when no failure was recorded in the result.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        #endregion

        #region Ensemble

        /// <summary>
        /// determine si un paramétrage existe
        /// </summary>
        /// <param name="id"> l'id du paramétrage</param>
        /// <returns> un résultat avec un boolean</returns>
        internal static BusinessResult<bool> ParametrageGeneralMailExiste(Guid id)
        {
            // Tells whether the current domain's VueParametre row holds exactly the given id as
            // its general mail parameter.
            BusinessResult<bool> rslt = new BusinessResult<bool>();

            using (var session = new CFGIPDataAccessSession(rslt))
            {
                string commandeSql = null;
                commandeSql = SelectQueryHelper.CreateSelectClause( true
                                                                  , DbDescription.CFGIP.VueParametre.ParametrageGeneralEnvoiMailId);
                commandeSql = SelectQueryHelper.AddFromClauseToSelectClause(commandeSql, DbDescription.CFGIP.VueParametre);
                commandeSql += WhereQueryHelper.AddParamConditionToWhereClause( string.Empty
                                                                              , DbDescription.CFGIP.VueParametre.DomaineId);
                // The whole command is passed back to the helper so the id condition is added next
                // to the domain condition; both must match for a row to come back.
                commandeSql = WhereQueryHelper.AddParamConditionToWhereClause( commandeSql
                                                                             , DbDescription.CFGIP.VueParametre.ParametrageGeneralEnvoiMailId);
                using (var command = session.CreateSqlCommand(commandeSql))
                {
                    command.SetParam(DbDescription.CFGIP.VueParametre.DomaineId, ServiceContext.Current.DomainId);
                    // The id is bound as a parameter, matching the placeholder the helper
                    // generated for the same column descriptor.
                    command.SetParam(DbDescription.CFGIP.VueParametre.ParametrageGeneralEnvoiMailId, id);
                    var resultatScalar = command.ExecuteScalar();

                    // True only when the scalar succeeded and returned a non-empty guid. For
                    // example an id that differs from the stored one gives no row, a null scalar
                    // and so false; a failed scalar also yields false, its error being reported
                    // through the result's success state.
                    rslt.Value = resultatScalar.BusinessResult.IsSuccess && !resultatScalar.CommandResultAsGuid.IsNullOrEmpty();

                }
                // Completion follows the same rule as the reads above: only on success.
                if (rslt.IsSuccess) session.Complete();
            }
            return rslt;
        }

        /// <summary>
        /// enregistre les deux paramatres de Mail
        /// </summary>
        /// <param name="parametreGeneral">parametres d'envoi de mails</param>
        /// <param name="parametreNotification">parametres de notifications d'envoi de mails</param>
        /// <returns>Résultat de l'opération</returns>
        internal static BusinessResult EnregistrerParametrageMail(ParametrageGeneralEnvoiMail parametreGeneral,
                                                  ParametrageNotificationEnvoiMail parametreNotification)
        {
            // Writes both mail parameter ids and the notification delay for the current domain in
            // one stored procedure call, so both settings are saved together.
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoParametrageInternetModifie.SqlName))
                {
                    Guid? idParametreGeneral = null;
                    Guid? idParametreNotification = null;
                    // An id is sent only when the object, its ParametrageOutils and a non-empty Id
                    // are all present; any missing link leaves the value null.
                    if (parametreGeneral != null
                        && parametreGeneral.ParametrageOutils != null
                        && !parametreGeneral.ParametrageOutils.Id.IsNullOrEmpty())
                    {
                        idParametreGeneral = parametreGeneral.ParametrageOutils.Id;
                    }
                    if (parametreNotification != null
                        && parametreNotification.ParametrageOutils != null
                        && !parametreNotification.ParametrageOutils.Id.IsNullOrEmpty())
                    {
                        idParametreNotification = parametreNotification.ParametrageOutils.Id;
                    }


                    // All four procedure parameters are always set, even when null, so the
                    // procedure receives explicit NULLs for whatever the caller did not provide.
                    command.SetParam(DbDescription.CFGIP.ProcStoParametrageInternetModifie.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoParametrageInternetModifie.ParametrageGeneralEnvoiMailId, idParametreGeneral);
                    command.SetParam(DbDescription.CFGIP.ProcStoParametrageInternetModifie.ParametrageNotificationEnvoiMailId, idParametreNotification);
                    // The delay is sent as null when parametreNotification is null, as for its id
                    // above.
                    command.SetParam(DbDescription.CFGIP.ProcStoParametrageInternetModifie.DelaiEnvoiNotification, parametreNotification != null ? (int?)parametreNotification.Delai : null);
                    // The number of affected rows is not examined; success is judged only from the
                    // result bound to the session.
                    command.ExecuteNonQuery();
                }

                // The write is completed only if the result is still a success after the procedure
                // ran.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        #endregion

        #region Notifications

        /// <summary>
        /// determine si un paramétrage de notification existe
        /// </summary>
        /// <param name="id"> l'id du paramétrage</param>
        /// <returns> un résultat avec un boolean</returns>
        internal static BusinessResult<bool> ParametrageNotificationiMailExiste(Guid id)
        {
            // Same check as the general mail existence test, but against the notification mail
            // parameter column of the domain's VueParametre row.
            BusinessResult<bool> rslt = new BusinessResult<bool>();

            using (var session = new CFGIPDataAccessSession(rslt))
            {
                string commandeSql = null;
                commandeSql = SelectQueryHelper.CreateSelectClause(true
                                                                , DbDescription.CFGIP.VueParametre.ParametrageNotificationEnvoiMailId);
                commandeSql = SelectQueryHelper.AddFromClauseToSelectClause(commandeSql, DbDescription.CFGIP.VueParametre);
                commandeSql += WhereQueryHelper.AddParamConditionToWhereClause(string.Empty
                                                                             , DbDescription.CFGIP.VueParametre.DomaineId);
                // The notification id condition is added to the domain condition, so both must
                // match.
                commandeSql = WhereQueryHelper.AddParamConditionToWhereClause(commandeSql
                                                                            , DbDescription.CFGIP.VueParametre.ParametrageNotificationEnvoiMailId);
                using (var command = session.CreateSqlCommand(commandeSql))
                {
                    command.SetParam(DbDescription.CFGIP.VueParametre.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueParametre.ParametrageNotificationEnvoiMailId, id);
                    var resultatScalar = command.ExecuteScalar();

                    // True only for a successful scalar that returned a non-empty guid; no
                    // matching row or a failed call gives false.
                    rslt.Value = resultatScalar.BusinessResult.IsSuccess && !resultatScalar.CommandResultAsGuid.IsNullOrEmpty();

                }
                // The session is completed only on success.
                if (rslt.IsSuccess) session.Complete();
            }
            return rslt;
        }
        #endregion

        #region Lire parametrage internet 

        /// <summary>
        /// retourne le paramétrage internet du domaine courant
        /// </summary>
        /// <returns>le parametrage internet</returns>
        internal static BusinessResult<ParametrageInternet> LireParametrageInternet(ConnectBase connexion)
        {
            // Unlike the other methods, the session here is opened on the connection the caller
            // supplies, so the read runs on that caller's connection.
            BusinessResult<ParametrageInternet> result = new BusinessResult<ParametrageInternet>();
            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                // Column names, the view name and the parameter name are literal text here, not
                // taken from DbDescription, so they must be kept in line with VueParametre by
                // hand.
                StringBuilder commandeSql = new StringBuilder("SELECT ");
                commandeSql.Append("ProtocoleInternetId").Append(", ");
                commandeSql.Append("MAPIAutomatique").Append(", ");
                commandeSql.Append("MAPIProfilDefaut").Append(", ");
                commandeSql.Append("SMTPLAN").Append(", ");
                commandeSql.Append("SMTPServiceConnexion").Append(", ");
                commandeSql.Append("SMTPServeur").Append(", ");
                commandeSql.Append("SMTPNomExpediteur").Append(", ");
                commandeSql.Append("SMTPEmailExpediteur").Append(", ");
                commandeSql.Append("SMTPCompte").Append(", ");
                commandeSql.Append("SMTPMotDePasse").Append(", ");
                commandeSql.Append("SMTPPort").Append(", ");
                commandeSql.Append("EmailExpediteurSociete").Append(", ");
                commandeSql.Append("ExpediteurEmailSMTPId");
                commandeSql.Append(" FROM [CFGIP].[VueParametre] WHERE ");
                commandeSql.Append("DomaineId").Append(" = ").Append("@DomaineId");

                using (var commande = session.CreateSqlCommand(commandeSql.ToString()))
                {
                    // The parameter name must match the literal @DomaineId written into the WHERE
                    // clause just above.
                    commande.SetParam("@DomaineId", ServiceContext.Current.DomainId);
                    using (var dr = commande.ExecuteReader())
                    {
                        // Only the first row is read; when the domain has no row, Value stays
                        // unset and the result is not marked as failed here.
                        if (dr.Read())
                        {
                            result.Value = new ParametrageInternet();
                            // Both enum columns are converted with GetEnumValue, so their stored
                            // numbers must map onto ProtocoleInternet and ExpediteurEmailSMTP
                            // values.
                            result.Value.ProtocoleInternetId = dr.GetEnumValue<ProtocoleInternet>("ProtocoleInternetId");
                            // GetValueOrDefault turns a NULL flag into false, so an unset boolean
                            // column cannot be told apart from an explicit false.
                            result.Value.MAPIAutomatique = dr.GetNullableValue<bool>("MAPIAutomatique").GetValueOrDefault();
                            result.Value.MAPIProfilDefaut = dr.GetNullableValue<bool>("MAPIProfilDefaut").GetValueOrDefault();

                            result.Value.SMTPLAN = dr.GetNullableValue<bool>("SMTPLAN").GetValueOrDefault();
                            result.Value.SMTPServiceConnexion = dr.GetStringValue("SMTPServiceConnexion");
                            result.Value.SMTPServeur = dr.GetStringValue("SMTPServeur");
                            result.Value.SMTPNomExpediteur = dr.GetStringValue("SMTPNomExpediteur");
                            result.Value.SMTPEmailExpediteur = dr.GetStringValue("SMTPEmailExpediteur");
                            result.Value.SMTPCompte = dr.GetStringValue("SMTPCompte");
                            result.Value.SMTPMotDePasse = dr.GetStringValue("SMTPMotDePasse");
                            // The port keeps its nullable type, so an unset port stays null
                            // instead of becoming 0.
                            result.Value.SMTPPort = dr.GetNullableValue<int>("SMTPPort");
                            result.Value.EmailExpediteurSociete = dr.GetStringValue("EmailExpediteurSociete");
                            result.Value.ExpediteurEmailSMTPId = dr.GetEnumValue<ExpediteurEmailSMTP>("ExpediteurEmailSMTPId");
                        }
                    }
                }

                // The session is completed only on success.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        #endregion

        #region Utilisateur parametre mail
        /// <summary>
        /// Lit les parametres utilisateur Mail de l'utilisateur en session
        /// </summary>
        /// <returns>Liste des parametres </returns>
        public static BusinessResult<List<Guid>> LireParametragesMailPourUtilisateur()
        {
            // Value starts as an empty list, so a user with no linked mail parameters gets an
            // empty list rather than an unset value.
            var result = new BusinessResult<List<Guid>>();
            result.Value = new List<Guid>();
            // Selects domain, user and parameter ids from VueUtilisateurParametreMail, filtered on
            // both the domain and the user, each bound below from ServiceContext.Current.
            string selectClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueUtilisateurParametreMail,
                    DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId,
                    DbDescription.CFGIP.VueUtilisateurParametreMail.UtilisateurId,
                    DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId,
                    DbDescription.CFGIP.VueUtilisateurParametreMail.UtilisateurId);


            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(selectClause))
                {
                    command.SetParam(DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueUtilisateurParametreMail.UtilisateurId, ServiceContext.Current.UserId);

                    using (var dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Only the parameter id is kept from each row; one guid is added per
                            // row, in reader order, duplicates included.
                            Guid parametrageId = DataReaderHelper.GetGuidValue(dr, DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId.Name);
                            result.Value.Add(parametrageId);
                        }
                    }
                }
                // Completion happens after the reader and command are disposed, and only on
                // success.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }
            return result;
        }
        /// <summary>
        /// Ajoute ou modifie le parmaétre de mail lié à l'utilisateur courant.
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult UtilisateurParametreMailAjouterOuModifier(Guid parametrageId)
        {
            // Uses a plain DataAccessSession; the choice between adding and modifying is left to
            // the stored procedure, which receives only the domain, the parameter id and the
            // current user.
            BusinessResult result = new BusinessResult();


            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurParametreMailAjouterOuModifier.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametreMailAjouterOuModifier.DomaineId.Name,
                        ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametreMailAjouterOuModifier.ParameterId.Name,
                        parametrageId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametreMailAjouterOuModifier.UtilisateurId.Name,
                        ServiceContext.Current.UserId);

                    // No output of the procedure is read; the outcome is taken from the
                    // session-bound result.
                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        /// <summary>
        /// Ajoute un paramétre de mail pour l'utilisateur donné
        /// </summary>
        public static BusinessResult UtilisateurParametreMailAjouterPourUtilisateur(Guid parametrageId, Guid utilisateurId)
        {
            // Links one parameter to an explicitly given user rather than the current one, through
            // the same procedure as UtilisateurParametresMailAjouter.
            BusinessResult result = new BusinessResult();


            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurParametresMailAjouter.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametresMailAjouter.DomaineId.Name,
                        ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametresMailAjouter.UtilisateurId.Name,
                        utilisateurId);
                    //Paramètres à l'aide d'une famille d'enregistrements permettant de faire une liste des paramétrages
                    List<Guid> parametragesIds = new List<Guid>()
                    {
                        parametrageId,
                    };
                    // The single id is wrapped in a one-element list so it can travel in the same
                    // table-valued parameter the procedure expects for several ids.
                    CreerParametreSQlListeGuid(command, "ListeParametres", parametragesIds);

                    command.ExecuteNonQuery();
                }

                // The session is completed only if the procedure call left the result successful.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        /// <summary>
        /// Duplique le parametre de mail existant en copiant le paramétre donné en paramétre
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult UtilisateurParametreMailDupliquer(Guid parametrageId)
        {
            // Calls the duplication procedure with the domain, the given parameter id and the
            // current user; what gets copied is decided entirely inside the procedure.
            BusinessResult result = new BusinessResult();


            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurParametreMailDupliquer.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametreMailDupliquer.DomaineId.Name,
                        ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametreMailDupliquer.ParameterId.Name,
                        parametrageId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametreMailDupliquer.UtilisateurId.Name,
                        ServiceContext.Current.UserId);
                    command.ExecuteNonQuery();
                }
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        /// <summary>
        /// Détermine si le paramétre de mail donné existe pour plus d'un utilisateur
        /// </summary>
        public static BusinessResult<bool> ParametreMailExistePourPlusieursUtilisateurs(Guid parametrageId)
        {
            // Counts the rows linking the given parameter to users in the current domain.
            var result = new BusinessResult<bool>();
            string commandeSql = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueUtilisateurParametreMail,
                             DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId) +
                         WhereQueryHelper.CreateParamConditionWhereClause(
                                 DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId,
                             DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(commandeSql))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId, parametrageId);

                    // ExecuteScalar returns a disposable result object here, hence the using block
                    // around it.
                    using (var reader = cmd.ExecuteScalar())
                    {
                        // A NULL count becomes 0. With one linked user the count is 1 and the
                        // answer is false; two or more linked users give true.
                        result.Value = reader.CommandResultAsInt.GetValueOrDefault() > 1 ? true : false;
                    }
                }
                // Completed only on success.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }
        /// <summary>
        /// Lit la liste de paramétrage mail pour chaque utilisateur
        /// </summary>

        public static BusinessResult<List<ParametreMail>> LireListeParametresMail()
        {
            // Loads every user-to-parameter link of the current domain, with no user filter, and
            // starts from an empty list so no rows yields an empty list.
            var result = new BusinessResult<List<ParametreMail>>();
            result.Value = new List<ParametreMail>();
            string selectClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueUtilisateurParametreMail,
                    DbDescription.CFGIP.VueUtilisateurParametreMail.UtilisateurId,
                    DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(selectClause))
                {
                    command.SetParam(DbDescription.CFGIP.VueUtilisateurParametreMail.DomaineId, ServiceContext.Current.DomainId);

                    using (var dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // One ParametreMail is produced per row, so a user linked to three
                            // parameters appears three times.
                            ParametreMail parametreMail = new ParametreMail();
                            parametreMail.UtilisateurId = DataReaderHelper.GetGuidValue(dr, DbDescription.CFGIP.VueUtilisateurParametreMail.UtilisateurId.Name);
                            parametreMail.ParametrageMailId = DataReaderHelper.GetGuidValue(dr, DbDescription.CFGIP.VueUtilisateurParametreMail.ParameterId.Name);
                            result.Value.Add(parametreMail);

                        }
                    }
                    // Complete runs inside the command block but after the reader is disposed, and
                    // only when the result is a success.
                    if (result.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Ajoute des paramétres de mail pour l'utilisateur courant
        /// </summary>
        public static BusinessResult UtilisateurParametresMailAjouter(List<Guid> parametragesIds)
        {
            // Adds the given parameter ids to the current user in one procedure call, all ids
            // going into the ListeParametres table-valued parameter.
            BusinessResult result = new BusinessResult();


            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurParametresMailAjouter.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametresMailAjouter.DomaineId.Name,
                        ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametresMailAjouter.UtilisateurId.Name,
                        ServiceContext.Current.UserId);
                    //Paramètres à l'aide d'une famille d'enregistrements permettant de faire une liste des paramétrages
                    CreerParametreSQlListeGuid(command, "ListeParametres", parametragesIds);
                    // Domain and user are set through SetParam while the id list is added directly
                    // to the command's parameters; both reach the same call.
                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        /// <summary>
        /// Supprime des paramétres de mail pour l'utilisateur courant
        /// </summary>
        public static BusinessResult UtilisateurParametresMailSupprimer(List<Guid> parametragesIds)
        {
            // Removes the given parameter ids from the current user, passing them as the same kind
            // of table-valued parameter as the add methods.
            BusinessResult result = new BusinessResult();


            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurParametresMailSupprimer.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametresMailSupprimer.DomaineId.Name,
                        ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurParametresMailSupprimer.UtilisateurId.Name,
                        ServiceContext.Current.UserId);

                    // The list name ListeParametres must match the procedure's table-valued
                    // parameter name.
                    CreerParametreSQlListeGuid(command, "ListeParametres", parametragesIds);
                    command.ExecuteNonQuery();
                }

                // The session is completed only on success.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        /// <summary>
        /// Turns a list of guids into one structured SQL parameter of the database table type
        /// CFGIP.GuidList and attaches it to the command; it is used by the add and delete methods
        /// for user mail parameters.
        /// </summary>
        private static void CreerParametreSQlListeGuid(DataAccessCommand commandeSQL, string nomParametre, List<Guid> listeGuid)
        {
            List<SqlDataRecord> listeGuidSql = new List<SqlDataRecord>(); //utiliser pour inserer les identifiants rapidement

            // Each record has one uniqueidentifier column named id; this shape must match the
            // columns of the CFGIP.GuidList table type.
            SqlMetaData[] meta = new SqlMetaData[] { new SqlMetaData("id", SqlDbType.UniqueIdentifier) };

            // Every guid becomes its own record, duplicates included, in list order; a null list
            // throws at the foreach.
            foreach (var guid in listeGuid)
            {
                var rec = new SqlDataRecord(meta);
                rec.SetGuid(0, guid);
                listeGuidSql.Add(rec);
            }

            // SqlDbType.Structured marks the parameter as table-valued, which is what lets the
            // whole list travel in one call.
            SqlParameter parametre = new SqlParameter(nomParametre, SqlDbType.Structured);
            parametre.Direction = ParameterDirection.Input;
            parametre.TypeName = "CFGIP.GuidList";//type de liste utilisé dans la base de données
            // With an empty list the value is an empty record enumeration, which SqlClient rejects
            // for a structured parameter when the command runs.
            parametre.Value = listeGuidSql;

            // The parameter is added directly to the command's Parameters collection rather than
            // through SetParam, since it carries a typed table value.
            commandeSQL.Parameters.Add(parametre);
        }
        #endregion

        #region Modèle de mail

        /// <summary>
        /// methode qui permet de charger les modèles de mail
        /// </summary>
        public static BusinessResult<List<MessageModel>> ChargerModelesMail()
        {
            // Loads all mail templates of the current domain into MessageModel objects, starting
            // from an empty list so no templates yields an empty list.
            var result = new BusinessResult<List<MessageModel>>();
            result.Value = new List<MessageModel>();

            string serquel = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueModeleMail,
                    DbDescription.CFGIP.VueModeleMail.Id,
                    DbDescription.CFGIP.VueModeleMail.Label,
                    DbDescription.CFGIP.VueModeleMail.Titre,
                    DbDescription.CFGIP.VueModeleMail.ParDefaut,
                    DbDescription.CFGIP.VueModeleMail.EstHtml,
                    DbDescription.CFGIP.VueModeleMail.Contenu) + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueModeleMail.DomaineId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(serquel))
                {
                    command.SetParam(DbDescription.CFGIP.VueModeleMail.DomaineId, ServiceContext.Current.DomainId);

                    using (var dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            MessageModel model = new MessageModel();
                            model.Id = DataReaderHelper.GetGuidValue(dr, DbDescription.CFGIP.VueModeleMail.Id.Name);
                            model.Label = DataReaderHelper.GetStringValue(dr, DbDescription.CFGIP.VueModeleMail.Label.Name);
                            model.Title = DataReaderHelper.GetStringValue(dr, DbDescription.CFGIP.VueModeleMail.Titre.Name);
                            // Both flags are read with GetValue<bool>, not the nullable read used
                            // elsewhere, so these columns are expected to hold a value.
                            model.IsDefault = DataReaderHelper.GetValue<bool>(dr, DbDescription.CFGIP.VueModeleMail.ParDefaut.Name);
                            model.IsHtml = DataReaderHelper.GetValue<bool>(dr, DbDescription.CFGIP.VueModeleMail.EstHtml.Name);
                            model.Content = DataReaderHelper.GetStringValue(dr, DbDescription.CFGIP.VueModeleMail.Contenu.Name);
                            result.Value.Add(model);
                        }
                    }
                }

                // The session is completed only on success.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        /// <summary>
        /// methode qui permet d'enregistre ou modifier un model de mail
        /// </summary>
        /// <param name="modele"></param>
        public static BusinessResult EnregistrerModeleMail(MessageModel modele)
        {
            // Saves a template by first checking whether its id already exists, then calling
            // either the add or the modify procedure with the same fields. A null template throws
            // when its Id is read.
            BusinessResult result = new BusinessResult();

            BusinessResult<bool> existe = ModeleMailExiste(modele.Id);
            // The check runs in its own session; merging its result means a failed check makes
            // this result fail too.
            result.Merge(existe);

            // When the existence check failed, nothing is written and the merged error is
            // returned.
            if (result.IsSuccess)
            {
                // A template whose id is not found is inserted with the caller's Id, so the id is
                // chosen by the caller, not by the database.
                if (!existe.Value)
                {
                    using (var session = new DataAccessSession(result))
                    {
                        using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoModeleMailAjouter.SqlName))
                        {
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.Id.Name, modele.Id);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.Label.Name, modele.Label);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.Titre.Name, modele.Title);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.ParDefaut.Name, modele.IsDefault);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.EstHtml.Name, modele.IsHtml);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailAjouter.Contenu.Name, modele.Content);
                            command.ExecuteNonQuery();
                        }
                        if (result.IsSuccess) session.Complete();
                    }
                }
                else
                {
                    // An existing template is rewritten with every field, label, title, default
                    // flag, HTML flag and content, through the modify procedure.
                    using (var session = new DataAccessSession(result))
                    {
                        using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoModeleMailModifer.SqlName))
                        {
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.Id.Name, modele.Id);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.Label.Name, modele.Label);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.Titre.Name, modele.Title);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.ParDefaut.Name, modele.IsDefault);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.EstHtml.Name, modele.IsHtml);
                            command.SetParam(DbDescription.CFGIP.ProcStoModeleMailModifer.Contenu.Name, modele.Content);
                            command.ExecuteNonQuery();
                        }
                        // Each branch completes its own session only on success.
                        if (result.IsSuccess) session.Complete();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// methode qui permet de verifier l'existance d'un modele
        /// </summary>
        /// <param name="modeleId"></param>
        public static BusinessResult<bool> ModeleMailExiste(Guid modeleId)
        {
            // Tests whether a template with this id exists in the current domain by selecting its
            // Id column.
            var result = new BusinessResult<bool>();

            string commande = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueModeleMail, DbDescription.CFGIP.VueModeleMail.Id) +
                           WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueModeleMail.DomaineId, DbDescription.CFGIP.VueModeleMail.Id);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(commande))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueModeleMail.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VueModeleMail.Id, modeleId);

                    using (var reader = cmd.ExecuteReader())
                    {
                        // Value starts false and becomes true as soon as one row is read, so any
                        // number of matching rows gives true.
                        result.Value = false;
                        if (reader.Read()) result.Value = true;
                    }
                }

                // The session is completed only on success.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        /// <summary>
        /// methode qui permet de supprimer un modele de mail
        /// </summary>
        /// <param name="modeleId"></param>
        public static BusinessResult SupprimerModeleMail(Guid modeleId)
        {
            // Deletes the template with this id in the current domain through the delete
            // procedure; a missing id is not reported as an error here.
            BusinessResult result = new BusinessResult();

            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoModeleMailSupprimer.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoModeleMailSupprimer.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoModeleMailSupprimer.Id.Name, modeleId);
                    command.ExecuteNonQuery();
                }
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        #endregion

        #region Signature Mail
        /// <summary>
        /// methode qui permet de charger les signatures de mail
        /// </summary>
        public static BusinessResult<List<MessageSignature>> ChargerUtilisateurSignatureMail()
        {
            // Loads the current user's signatures for the current domain, starting from an empty
            // list so no signatures yields an empty list.
            var result = new BusinessResult<List<MessageSignature>>();
            result.Value = new List<MessageSignature>();

            string serquel = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueUtilisateurSignatureMail,
                  DbDescription.CFGIP.VueUtilisateurSignatureMail.Id,
                  DbDescription.CFGIP.VueUtilisateurSignatureMail.Label,
                  DbDescription.CFGIP.VueUtilisateurSignatureMail.Contenu,
                  DbDescription.CFGIP.VueUtilisateurSignatureMail.EstHtml,
                  DbDescription.CFGIP.VueUtilisateurSignatureMail.ParDefaut)
                  + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueUtilisateurSignatureMail.DomaineId,
                      DbDescription.CFGIP.VueUtilisateurSignatureMail.UtilisateurId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(serquel))
                {
                    command.SetParam(DbDescription.CFGIP.VueUtilisateurSignatureMail.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueUtilisateurSignatureMail.UtilisateurId, ServiceContext.Current.UserId);


                    using (var dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {

                            MessageSignature signature = new MessageSignature();
                            signature.Id = DataReaderHelper.GetGuidValue(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.Id.Name);
                            signature.Label = DataReaderHelper.GetStringValue(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.Label.Name);
                            // The single stored content goes to one of two properties depending on
                            // EstHtml, the other getting an empty string. For example, a row with
                            // EstHtml true puts Contenu into ContentHtml and leaves ContentText
                            // empty.
                            signature.ContentText = DataReaderHelper.GetValue<bool>(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.EstHtml.Name)
                                                    ? String.Empty
                                                    : DataReaderHelper.GetStringValue(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.Contenu.Name);
                            signature.ContentHtml = DataReaderHelper.GetValue<bool>(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.EstHtml.Name)
                                                    ? DataReaderHelper.GetStringValue(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.Contenu.Name)
                                                    : String.Empty;
                            // Each row adds one signature, so Value holds one entry per row in
                            // reader order.
                            signature.IsDefault = DataReaderHelper.GetValue<bool>(dr, DbDescription.CFGIP.VueUtilisateurSignatureMail.ParDefaut.Name);
                            result.Value.Add(signature);
                        }
                    }
                }

                // The session is completed only on success.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        /// <summary>
        /// methode qui permet d'enregistre ou modifier une signature de mail
        /// </summary>
        /// <param name="signature"></param>
        public static BusinessResult EnregistrerUtilisateurSignatureMail(MessageSignature signature)
        {
            // Saves a signature by checking its id first, then inserting it for the current user
            // or modifying it. A null signature throws when its Id is read.
            BusinessResult result = new BusinessResult();

            BusinessResult<bool> existe = UtilisateurSignatureMailExiste(signature.Id);
            // The existence check uses its own session; its failure, merged here, stops any write.
            result.Merge(existe);

            if (result.IsSuccess)
            {
                if (!existe.Value)
                {
                    using (var session = new DataAccessSession(result))
                    {
                        using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.SqlName))
                        {
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.DomaineId.Name, ServiceContext.Current.DomainId);
                            // Only the insert binds the current user; the modify call identifies
                            // the signature by domain and id alone.
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.UtilisateurId.Name, ServiceContext.Current.UserId);
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.Id.Name, signature.Id);
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.Label.Name, signature.Label);
                            // Non-empty plain text wins and is stored with EstHtml false;
                            // otherwise the HTML content is stored with EstHtml true, even when it
                            // is empty. This mirrors how the loader splits Contenu back into the
                            // two properties.
                            if (!signature.ContentText.IsNullOrEmpty())
                            {
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.Contenu.Name, signature.ContentText);
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.EstHtml.Name, false);
                            }
                            else
                            {
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.Contenu.Name, signature.ContentHtml);
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.EstHtml.Name, true);
                            }
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.ParDefaut.Name, signature.IsDefault);
                            command.ExecuteNonQuery();
                        }

                        if (result.IsSuccess) session.Complete();
                    }
                }
                else
                {
                    // An existing signature is rewritten with label, content, HTML flag and
                    // default flag through the modify procedure.
                    using (var session = new DataAccessSession(result))
                    {
                        using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailModifier.SqlName))
                        {
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailModifier.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailModifier.Id.Name, signature.Id);
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailModifier.Label.Name, signature.Label);
                            // The same text-over-HTML rule as the insert branch decides which
                            // content is stored and how EstHtml is set.
                            if (!signature.ContentText.IsNullOrEmpty())
                            {
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.Contenu.Name, signature.ContentText);
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.EstHtml.Name, false);
                            }
                            else
                            {
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.Contenu.Name, signature.ContentHtml);
                                command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailAjouter.EstHtml.Name, true);
                            }
                            command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailModifier.ParDefaut.Name, signature.IsDefault);
                            command.ExecuteNonQuery();
                        }
                        // Each branch completes its own session only on success.
                        if (result.IsSuccess) session.Complete();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// methode qui permet de verifier l'existance d'une signature 
        /// </summary>
        /// <param name="signatureId"></param>
        public static BusinessResult<bool> UtilisateurSignatureMailExiste(Guid signatureId)
        {
            // Checks existence by domain and signature id only, without the user filter used when
            // loading signatures.
            var result = new BusinessResult<bool>();

            string commande = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueUtilisateurSignatureMail, DbDescription.CFGIP.VueUtilisateurSignatureMail.Id) +
                           WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueUtilisateurSignatureMail.DomaineId, DbDescription.CFGIP.VueUtilisateurSignatureMail.Id);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(commande))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueUtilisateurSignatureMail.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VueUtilisateurSignatureMail.Id, signatureId);

                    using (var reader = cmd.ExecuteReader())
                    {
                        // Value is false unless a row is read; any matching row makes it true.
                        result.Value = false;
                        if (reader.Read()) result.Value = true;
                    }
                }

                // The session is completed only on success.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }

        /// <summary>
        /// methode qui permet de supprimer une signature de mail
        /// </summary>
        /// <param name="signatureId"></param>
        public static BusinessResult SupprimerUtilisateurSignatureMail(Guid signatureId)
        {
            // Deletes the signature with this id in the current domain; the user is not passed to
            // the procedure.
            BusinessResult result = new BusinessResult();

            using (var session = new DataAccessSession(result))
            {
                using (var command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailSupprimer.SqlName))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailSupprimer.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoUtilisateurSignatureMailSupprimer.Id.Name, signatureId);
                    command.ExecuteNonQuery();
                }
                // Completion follows the same success rule as every other method in this class.
                if (result.IsSuccess) session.Complete();
            }

            return result;
        }
        #endregion
    }
}
