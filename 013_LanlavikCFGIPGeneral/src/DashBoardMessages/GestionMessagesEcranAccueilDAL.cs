/*
 * Keeps a per-application record of home-screen messages and of executed message actions in the
 * database, all through one class. Every public operation comes as a pair: a short overload takes
 * the domain from ServiceContext.Current.DomainId and builds the user Guid from
 * ServiceContext.Current.UserId, then delegates to a full overload that takes them explicitly.
 * Each full overload opens a CFGIPDataAccessSession bound to its BusinessResult, creates one
 * command, binds parameters through a private SetParam helper, executes it, and calls Complete
 * only while the result still reports success. Reads build SQL text whose filters depend on the
 * DisplayContext (domain-wide or per user), so each query builder has a matching parameter binder
 * that must add exactly the placeholders its text uses.
 */
namespace Lanlavik.CFGIP.General.DashBoardMessages
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.Common.DbDescription;
    using Lanlavik.Data;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.Progiciel.Data.DashBoard;
    using Lanlavik.Progiciel.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>Gestion Messages Écran Accueil DAL</summary>
    public class GestionMessagesEcranAccueilDAL
    {
        /// <summary>@TableMessageId</summary>
        private const string TABLE_MESSAGE_ID = "@TableMessageId";

        /// <summary>MessagesIds</summary>
        private const string ALIAS_TABLE_MESSAGE_ID = "MessagesIds";

        /// <summary>Ajouters le message.</summary>
        /// <param name="application">The application.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult AjouterMessage(Common.Application application, Guid messageId)
        {
            // Takes the domain and user from the current ServiceContext and forwards them with the
            // application and message id to the explicit overload.
            return AjouterMessage(application, ServiceContext.Current.DomainId, new Guid(ServiceContext.Current.UserId), messageId);
        }

        /// <summary>Ajouters le message.</summary>
        /// <param name="application">The application.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult AjouterMessage(Common.Application application, int domaineId, Guid utilisateurId, Guid messageId)
        {
            // The session is created with this result object, and the success check before
            // Complete reads the same object, so the returned value reflects what happened inside
            // the session.
            BusinessResult resultat = new BusinessResult();

            // démarre la session
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // A stored procedure is used for the insert; its name and parameter descriptors
                // come from the same DbDescription entry, so they stay consistent.
                using (DataAccessCommand commande = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogAjoute.SqlName))
                {
                    // The application enum is converted with GetDataValue into the string the
                    // procedure's ApplicationId parameter expects; the reception date is not
                    // passed by the caller but set inside the helper.
                    this.SetParamAjouteMessageEcranAccueil(commande, application.GetDataValue(), domaineId, utilisateurId, messageId);
                    commande.ExecuteNonQuery();
                }

                // termine la session
                if (resultat.IsSuccess)
                {
                    // Complete is reached only when the result still reports success after the
                    // insert ran.
                    session.Complete();
                }
            }

            // Callers read success or failure from this result rather than from an exception-free
            // return.
            return resultat;
        }

        /// <summary>Lirees the messages.</summary>
        /// <param name="application">The application.</param>
        /// <param name="displayContext">The display context.</param>
        /// <param name="identifiants">The identifiants.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult<List<MessageEcranAccueil>> LireMessages(Common.Application application, DisplayContext displayContext, List<Guid> identifiants)
        {
            // Forwards with the domain from ServiceContext.Current.DomainId and the user Guid
            // built from ServiceContext.Current.UserId; in Domaine context the user id is still
            // passed but not bound.
            return this.LireMessages(application, displayContext, identifiants, ServiceContext.Current.DomainId, new Guid(ServiceContext.Current.UserId));
        }

        /// <summary>Lirees the messages.</summary>
        /// <param name="application">The application.</param>
        /// <param name="displayContext">The display context.</param>
        /// <param name="identifiants">The identifiants.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult<List<MessageEcranAccueil>> LireMessages(Common.Application application, DisplayContext displayContext, List<Guid> identifiants, int domaineId, Guid utilisateurId)
        {
            // Value starts as an empty list, so a read that matches no rows returns a success
            // result with zero messages instead of a null Value.
            BusinessResult<List<MessageEcranAccueil>> resultat = new BusinessResult<List<MessageEcranAccueil>> { Value = new List<MessageEcranAccueil>() };

            // The table-valued parameter is named after TABLE_MESSAGE_ID so that the JOIN in the
            // generated SQL refers to these bound rows.
            DataAccessTableParameterGuid tableMesssageId = new DataAccessTableParameterGuid(TABLE_MESSAGE_ID);
            // Duplicates are removed first because the INNER JOIN returns one row per matching
            // table row: with ids [A, B, A], a log row for A would come back twice; after Distinct
            // the table holds [A, B]. The list must not be null, since Distinct throws on a null
            // source; reassignment leaves the caller's list unchanged.
            identifiants = identifiants.Distinct().ToList();
            foreach (Guid identifiant in identifiants)
            {
                // One table row per distinct id; an empty list gives an empty table, so the join
                // yields no rows and Value stays empty.
                tableMesssageId.AddLine(identifiant);
            }

            // démarre la session
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                string sql = string.Empty;
                // The SQL text is picked before the command is created because CreateSqlCommand
                // needs the text up front; Domaine filters by application and domain, Utilisateur
                // adds the user filter.
                switch (displayContext)
                {
                    case DisplayContext.Domaine:
                        sql = this.GetSQLChargeInfosMessagesEcranAccueilPersistanceDomaine();
                        break;
                    case DisplayContext.Utilisateur:
                        sql = this.GetSQLChargeInfosMessagesEcranAccueilPersistanceUtilisateur();
                        break;
                }

                // The text contains placeholders only, and all values, including the id table, are
                // bound as parameters on this command.
                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    // This switch must follow the same cases as the one that chose the SQL, since
                    // each binder adds exactly the parameters its query text references.
                    switch (displayContext)
                    {
                        case DisplayContext.Domaine:
                            this.SetParamChargeInfosMessagesEcranAccueilPersistanceDomaine(commande, application.GetDataValue(), domaineId, tableMesssageId);
                            break;
                        case DisplayContext.Utilisateur:
                            this.SetParamChargeInfosMessagesEcranAccueilPersistanceUtilisateur(commande, application.GetDataValue(), domaineId, utilisateurId, tableMesssageId);
                            break;
                    }

                    // Each row read becomes one MessageEcranAccueil, appended in the order the
                    // reader returns rows; the query sets no ORDER BY.
                    using (DataAccessReaderResult lecteurResultat = commande.ExecuteReader())
                    {
                        while (lecteurResultat.Read())
                        {
                            resultat.Value.Add(this.ConstruireMessage(lecteurResultat));
                        }
                    }
                }

                // termine la session
                if (resultat.IsSuccess)
                {
                    // The session is completed for a read as well, once the result is still
                    // successful after all rows have been consumed.
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>Renseigners the date lecture message.</summary>
        /// <param name="displayContext">The display context.</param>
        /// <param name="application">The application.</param>
        /// <param name="messageid">The messageid.</param>
        /// <param name="dateLecture">The date lecture.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult RenseignerDateLectureMessage(DisplayContext displayContext, Common.Application application, Guid messageid, DateTime? dateLecture)
        {
            // Forwards with the ambient domain and user; the nullable date is passed through
            // unchanged, so a null is handed to the procedure as is.
            return this.RenseignerDateLectureMessage(displayContext, application, messageid, dateLecture, ServiceContext.Current.DomainId, new Guid(ServiceContext.Current.UserId));
        }

        /// <summary>Renseigners the date lecture message.</summary>
        /// <param name="displayContext">The display context.</param>
        /// <param name="application">The application.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateLecture">The date lecture.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult RenseignerDateLectureMessage(DisplayContext displayContext, Common.Application application, Guid messageId, DateTime? dateLecture, int domaineId, Guid utilisateurId)
        {
            // Same session pattern as AjouterMessage: one stored procedure call, then Complete
            // only if the result is still successful.
            BusinessResult resultat = new BusinessResult();

            // démarre la session
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                string nomProc;
                // The read date is stored by one of two procedures, one keyed by domain and one by
                // domain plus user, chosen by the display context.
                switch (displayContext)
                {
                    case DisplayContext.Domaine:
                        nomProc = DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie.SqlName;
                        break;
                    case DisplayContext.Utilisateur:
                        nomProc = DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie.SqlName;
                        break;
                    default:
                        nomProc = string.Empty;
                        break;
                }

                using (DataAccessCommand commande = session.CreateStoredProcCommand(nomProc))
                {
                    // The binder must match the procedure chosen above: the domain procedure takes
                    // no user id, the user procedure takes it between domain and message id.
                    switch (displayContext)
                    {
                        case DisplayContext.Domaine:
                            this.SetParamRenseignerDateLectureMessagePersistanceDomaine(commande, application.GetDataValue(), domaineId, messageId, dateLecture);
                            break;
                        case DisplayContext.Utilisateur:
                            this.SetParamRenseignerDateLectureMessagePersistanceUtilisateur(commande, application.GetDataValue(), domaineId, utilisateurId, messageId, dateLecture);
                            break;
                    }

                    // The procedure is run without reading a return value or affected row count,
                    // so the result shows only whether the call succeeded.
                    commande.ExecuteNonQuery();
                }

                // termine la session
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>Renseigners the date suppression message.</summary>
        /// <param name="displayContext">The display context.</param>
        /// <param name="application">The application.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateSuppression">The date suppression.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult RenseignerDateSuppressionMessage(DisplayContext displayContext, Common.Application application, Guid messageId, DateTime? dateSuppression)
        {
            // Forwards with the ambient domain and user; dateSuppression may be null and is passed
            // on as given.
            return this.RenseignerDateSuppressionMessage(displayContext, application, messageId, dateSuppression, ServiceContext.Current.DomainId, new Guid(ServiceContext.Current.UserId));
        }

        /// <summary>Renseigners the date suppression message.</summary>
        /// <param name="displayContext">The display context.</param>
        /// <param name="application">The application.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateSuppression">The date suppression.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult RenseignerDateSuppressionMessage(DisplayContext displayContext, Common.Application application, Guid messageId, DateTime? dateSuppression, int domaineId, Guid utilisateurId)
        {
            // Mirrors RenseignerDateLectureMessage, but with the procedures that record the
            // deletion date rather than the read date.
            BusinessResult resultat = new BusinessResult();

            // démarre la session
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                string nomProc;
                // Domaine selects the domain-level deletion procedure and Utilisateur the per-user
                // one, so a deletion can apply to a whole domain or to one user.
                switch (displayContext)
                {
                    case DisplayContext.Domaine:
                        nomProc = DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie.SqlName;
                        break;
                    case DisplayContext.Utilisateur:
                        nomProc = DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie.SqlName;
                        break;
                    default:
                        nomProc = string.Empty;
                        break;
                }

                using (DataAccessCommand commande = session.CreateStoredProcCommand(nomProc))
                {
                    // Binders are paired with the procedure chosen above; the user variant alone
                    // adds the user id parameter.
                    switch (displayContext)
                    {
                        case DisplayContext.Domaine:
                            this.SetParamRenseignerDateSuppressionMessagePersistanceDomaine(commande, application.GetDataValue(), domaineId, messageId, dateSuppression);
                            break;
                        case DisplayContext.Utilisateur:
                            this.SetParamRenseignerDateSuppressionMessagePersistanceUtilisateur(commande, application.GetDataValue(), domaineId, utilisateurId, messageId, dateSuppression);
                            break;
                    }

                    // As with the read date, only the success of the call ends up in the result.
                    commande.ExecuteNonQuery();
                }

                // termine la session
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>Construires the message.</summary>
        /// <param name="resultat">The resultat.</param>
        /// <returns>Message écran d'accueil</returns>
        private MessageEcranAccueil ConstruireMessage(DataAccessReaderResult resultat)
        {
            // Only the message id and the two nullable dates are mapped from the row; the dates
            // stay null when the view column holds no value, which keeps unread or undeleted
            // states distinct from a real date.
            MessageEcranAccueil message = new MessageEcranAccueil
            {
                Id = resultat.GetGuidValue(DbDescription.CFGIP.VueMessageEcranAccueilLog.MessageId),
                DateLecture = resultat.GetNullableValue<DateTime>(DbDescription.CFGIP.VueMessageEcranAccueilLog.DateLecture),
                DateSuppression = resultat.GetNullableValue<DateTime>(DbDescription.CFGIP.VueMessageEcranAccueilLog.DateSuppression)
            };

            return message;
        }

        /// <summary>Marqueres action comme executee.</summary>
        /// <param name="application">The application.</param>
        /// <param name="actionId">The action identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult MarquerActionCommeExecutee(Common.Application application, int actionId)
        {
            // Forwards with the ambient domain and user to the overload that logs the action.
            return this.MarquerActionCommeExecutee(application, ServiceContext.Current.DomainId, new Guid(ServiceContext.Current.UserId), actionId);
        }

        /// <summary>Marqueres action comme executee.</summary>
        /// <param name="application">The application.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="actionId">The action identifier.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult MarquerActionCommeExecutee(Common.Application application, int domaineId, Guid utilisateurId, int actionId)
        {
            // Records that an action was executed; EstActionExecutee later checks for these log
            // rows through the action log view.
            BusinessResult resultat = new BusinessResult();

            // démarre la session
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // The procedure name is written as a literal here while its parameters come from
                // DbDescription.CFGIP.ProcStoMessageEcranAccueilActionLogAjoute, so renaming the
                // procedure means changing both places.
                using (DataAccessCommand commande = session.CreateStoredProcCommand("CFGIP.MessageEcranAccueilActionLogAjoute"))
                {
                    // The execution time is taken from DateTime.Now, the server's local clock, at
                    // the moment the parameters are bound, not supplied by the caller.
                    this.SetParamAjouteActionLog(commande, application.GetDataValue(), domaineId, utilisateurId, actionId, DateTime.Now);
                    commande.ExecuteNonQuery();
                }

                // termine la session
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>Estes action executee.</summary>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="displayContext">The display context.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult<bool> EstActionExecutee(int actionId, DisplayContext displayContext)
        {
            // Forwards with the ambient domain and user; the display context decides which of them
            // actually take part in the lookup.
            return this.EstActionExecutee(ServiceContext.Current.DomainId, new Guid(ServiceContext.Current.UserId), actionId, displayContext);
        }

        /// <summary>Estes action executee.</summary>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="displayContext">The display context.</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult<bool> EstActionExecutee(int domaineId, Guid utilisateurId, int actionId, DisplayContext displayContext)
        {
            // Value defaults to false and is set only after the query runs inside the session.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            // démarre la session
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // Query text and parameters are built from the same displayContext, so the
                // placeholders in the text and the bound values line up.
                using (DataAccessCommand commande = session.CreateSqlCommand(GetSQLActionExiste(displayContext)))
                {
                    // Parameters are bound under the same conditions that added the filters, so
                    // each placeholder has a value and none is left over.
                    SetParamActionExiste(commande, actionId, domaineId, utilisateurId, displayContext);
                    using (DataAccessReaderResult lecteurResultat = commande.ExecuteReader())
                    {
                        // Read returns true when at least one log row matches, so the query is an
                        // existence test: one or many matching rows both give true, none gives
                        // false.
                        resultat.Value = lecteurResultat.Read();
                    }
                }

                // termine la session
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>Renseigners the paramètre ajoute message ecran accueil.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="messageId">The message identifier.</param>
        private void SetParamAjouteMessageEcranAccueil(DataAccessCommand commande, string applicationId, int domaineId, Guid utilisateurId, Guid messageId)
        {
            // The procedure parameters are bound in the order marked by the trailing comments:
            // application, domain, user, message, reception date.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogAjoute.ApplicationId, applicationId); // Order: #0.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogAjoute.DomaineId, domaineId); // Order: #1.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogAjoute.UtilisateurId, utilisateurId); // Order: #2.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogAjoute.MessageId, messageId); // Order: #3.
            // The reception date is the local server time at binding, so a message counts as
            // received when AjouterMessage runs.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogAjoute.DateReception, DateTime.Now); // Order: #4.
        }

        /// <summary>Gets the SQL charge infos messages ecran accueil persistance domaine.</summary>
        /// <returns>Requête SQL</returns>
        private string GetSQLChargeInfosMessagesEcranAccueilPersistanceDomaine()
        {
            // Builds a SELECT on the message log view restricted to the ids in the bound table
            // through the INNER JOIN, then filtered on application and domain, with no user
            // filter.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "SELECT {0}, {1}, {2}, {3}, {4}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.UtilisateurId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.MessageId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DateLecture.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DateSuppression.SqlName));
            sql.AppendLine(string.Format(CultureInfo.InvariantCulture, "FROM {0}", DbDescription.CFGIP.VueMessageEcranAccueilLog.SqlName));
            // The JOIN compares the view's message id column with the Value column of the bound
            // Guid table, so only rows whose message id was passed in are returned.
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "INNER JOIN {0} as {1} ON {2} = {1}.Value",
                TABLE_MESSAGE_ID,
                ALIAS_TABLE_MESSAGE_ID,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.MessageId.SqlName));
            // Column names come from SqlName and placeholders from ParameterName of the same
            // descriptor, which keeps the text consistent with the binder's SetParam calls.
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "WHERE {0} = {1}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.ApplicationId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.ApplicationId.ParameterName));
            // For the domain context the filter stops at the domain; rows of every user in that
            // domain and application can match.
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "AND {0} = {1}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId.ParameterName));

            return sql.ToString();
        }

        /// <summary>Renseigners the paramètre charge infos messages ecran accueil persistance.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="tableMessageId">The table message identifier.</param>
        private void SetParamChargeInfosMessagesEcranAccueilPersistanceDomaine(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            DataAccessTableParameterGuid tableMessageId)
        {
            // Binds the id table first, then the two scalars used in the WHERE clause of the
            // domain query.
            commande.SetParam(tableMessageId);
            commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilLog.ApplicationId, applicationId);
            commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId, domaineId);
        }

        /// <summary>Gets the SQL charge infos messages ecran accueil persistance utilisateur.</summary>
        /// <returns>Requête SQL</returns>
        private string GetSQLChargeInfosMessagesEcranAccueilPersistanceUtilisateur()
        {
            // Same query as the domain variant plus a final filter on the user column, so only
            // that user's log rows for the listed messages come back.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "SELECT {0}, {1}, {2}, {3}, {4}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.UtilisateurId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.MessageId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DateLecture.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DateSuppression.SqlName));
            sql.AppendLine(string.Format(CultureInfo.InvariantCulture, "FROM {0}", DbDescription.CFGIP.VueMessageEcranAccueilLog.SqlName));
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "INNER JOIN {0} as {1} ON {2} = {1}.Value",
                TABLE_MESSAGE_ID,
                ALIAS_TABLE_MESSAGE_ID,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.MessageId.SqlName));
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "WHERE {0} = {1}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.ApplicationId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.ApplicationId.ParameterName));
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "AND {0} = {1}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId.ParameterName));
            // This clause is the only difference from the domain query and needs the user
            // parameter bound by the matching binder.
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "AND {0} = {1}",
                DbDescription.CFGIP.VueMessageEcranAccueilLog.UtilisateurId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilLog.UtilisateurId.ParameterName));

            return sql.ToString();
        }

        /// <summary>Renseigners the paramètre charge infos messages ecran accueil persistance utilisateur.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utlisateurId">The utlisateur identifier.</param>
        /// <param name="tableMessageId">The table message identifier.</param>
        private void SetParamChargeInfosMessagesEcranAccueilPersistanceUtilisateur(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            Guid utlisateurId,
            DataAccessTableParameterGuid tableMessageId)
        {
            // Binds the id table and the three scalars the user query references: application,
            // domain and user.
            commande.SetParam(tableMessageId);
            commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilLog.ApplicationId, applicationId);
            commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilLog.DomaineId, domaineId);
            // Without this value the user placeholder in the query would have nothing bound to it.
            commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilLog.UtilisateurId, utlisateurId);
        }

        /// <summary>Renseigners the paramètre renseigner date lecture message persistance utilisateur.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateLecture">The date lecture.</param>
        private void SetParamRenseignerDateLectureMessagePersistanceUtilisateur(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            Guid utilisateurId,
            Guid messageId,
            DateTime? dateLecture)
        {
            // Bound in the order given by the trailing comments, with the user id between the
            // domain and the message id.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie.ApplicationId, applicationId); // Order: #0.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie.DomaineId, domaineId); // Order: #1.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie.UtilisateurId, utilisateurId); // Order: #2.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie.MessageId, messageId); // Order: #3.
            // dateLecture is nullable; whatever it holds, a date or null, is handed to the
            // procedure's DateLecture parameter.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie.DateLecture, dateLecture); // Order: #4.
        }

        /// <summary>Renseigners the paramètre renseigner date lecture message persistance domaine.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateLecture">The date lecture.</param>
        private void SetParamRenseignerDateLectureMessagePersistanceDomaine(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            Guid messageId,
            DateTime? dateLecture)
        {
            // The domain procedure takes four parameters: application, domain, message and read
            // date, with no user.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie.ApplicationId, applicationId); // Order: #0.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie.DomaineId, domaineId); // Order: #1.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie.MessageId, messageId); // Order: #2.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie.DateLecture, dateLecture); // Order: #3.
        }

        /// <summary>Renseigners the paramètre renseigner date suppression message persistance utilisateur.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateSuppression">The date suppression.</param>
        private void SetParamRenseignerDateSuppressionMessagePersistanceUtilisateur(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            Guid utilisateurId,
            Guid messageId,
            DateTime? dateSuppression)
        {
            // Same layout as the per-user read-date binder, with the deletion date in last
            // position.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie.ApplicationId, applicationId); // Order: #0.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie.DomaineId, domaineId); // Order: #1.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie.UtilisateurId, utilisateurId); // Order: #2.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie.MessageId, messageId); // Order: #3.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie.DateSuppression, dateSuppression);
        }

        /// <summary>Renseigners the paramètre renseigner date suppression message persistance domaine.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="dateSuppression">The date suppression.</param>
        private void SetParamRenseignerDateSuppressionMessagePersistanceDomaine(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            Guid messageId,
            DateTime? dateSuppression)
        {
            // Domain-level deletion takes no user id: application, domain, message, then the
            // nullable deletion date.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie.ApplicationId, applicationId); // Order: #0.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie.DomaineId, domaineId); // Order: #1.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie.MessageId, messageId); // Order: #2.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie.DateSuppression, dateSuppression);
        }

        /// <summary>Renseigners the paramètre ajoute log.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utlisateurId">The utlisateur identifier.</param>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="dateExecution">The date execution.</param>
        private void SetParamAjouteActionLog(
            DataAccessCommand commande,
            string applicationId,
            int domaineId,
            Guid utlisateurId,
            int actionId,
            DateTime dateExecution)
        {
            // Binds the five values of the action log insert: application, domain, user, action id
            // and execution time.
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilActionLogAjoute.ApplicationId, applicationId);
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilActionLogAjoute.DomaineId, domaineId);
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilActionLogAjoute.UtilisateurId, utlisateurId);
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilActionLogAjoute.ActionId, actionId);
            commande.SetParam(DbDescription.CFGIP.ProcStoMessageEcranAccueilActionLogAjoute.DateExecution, dateExecution);
        }

        /// <summary>Gets the SQL action existe.</summary>
        /// <param name="displayContext">The display context.</param>
        /// <returns>Requête SQL</returns>
        private static string GetSQLActionExiste(DisplayContext displayContext)
        {
            // Builds an existence query on the action log view that always filters on the action
            // id and narrows further according to the display context.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "SELECT 1 FROM {0}",
                DbDescription.CFGIP.VueMessageEcranAccueilActionLog.SqlName));
            sql.AppendLine(string.Format(
                CultureInfo.InvariantCulture,
                "WHERE {0} = {1}",
                DbDescription.CFGIP.VueMessageEcranAccueilActionLog.ActionId.SqlName,
                DbDescription.CFGIP.VueMessageEcranAccueilActionLog.ActionId.ParameterName));

            // Domaine and Utilisateur both restrict to the domain; any other context adds no
            // domain filter, so the action is found whatever the domain.
            if (displayContext == DisplayContext.Domaine || displayContext == DisplayContext.Utilisateur)
            {
                sql.AppendLine(string.Format(
                    CultureInfo.InvariantCulture,
                    "AND {0} = {1}",
                    DbDescription.CFGIP.VueMessageEcranAccueilActionLog.DomaineId.SqlName,
                    DbDescription.CFGIP.VueMessageEcranAccueilActionLog.DomaineId.ParameterName));
            }

            // Only Utilisateur also restricts to the user; for example, context Utilisateur gives
            // filters on action, domain and user, Domaine gives action and domain.
            if (displayContext == DisplayContext.Utilisateur)
            {
                sql.AppendLine(string.Format(
                    CultureInfo.InvariantCulture,
                    "AND {0} = {1}",
                    DbDescription.CFGIP.VueMessageEcranAccueilActionLog.UtilisateurId.SqlName,
                    DbDescription.CFGIP.VueMessageEcranAccueilActionLog.UtilisateurId.ParameterName));
            }

            return sql.ToString();
        }

        /// <summary>Renseigners the paramètre action existe.</summary>
        /// <param name="commande">The commande.</param>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="domaineId">The domaine identifier.</param>
        /// <param name="utilisateurId">The utilisateur identifier.</param>
        /// <param name="displayContext">The display context.</param>
        private static void SetParamActionExiste(
            DataAccessCommand commande,
            int actionId,
            int domaineId,
            Guid utilisateurId,
            DisplayContext displayContext)
        {
            // The action id is bound in every context because the WHERE clause always filters on
            // it.
            commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilActionLog.ActionId, actionId);

            // This condition copies the one in GetSQLActionExiste, so the domain parameter is
            // bound exactly when the query contains its placeholder.
            if (displayContext == DisplayContext.Domaine || displayContext == DisplayContext.Utilisateur)
            {
                commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilActionLog.DomaineId, domaineId);
            }

            // Mirrors the user condition of the query builder; in any other context the user id is
            // left unbound because the text does not reference it.
            if (displayContext == DisplayContext.Utilisateur)
            {
                commande.SetParam(DbDescription.CFGIP.VueMessageEcranAccueilActionLog.UtilisateurId, utilisateurId);
            }
        }
    }
}
