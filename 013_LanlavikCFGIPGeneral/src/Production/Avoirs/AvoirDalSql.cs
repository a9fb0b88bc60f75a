/*
 * Reads, checks, locks, inserts, updates and deletes avoir records in SQL Server, and confines
 * every query and stored procedure to the domain id of ServiceContext.Current. Each public method
 * opens its own CFGIPDataAccessSession built on its result object and calls Complete only when
 * that result reports success. Enregistrer chains other methods: it locks the record through
 * AvoirService.Verrouiller, which calls back into Verrouiller here, then asks Exister, then calls
 * ModifierAvoir or AjouterAvoir, each of which opens its own session while the outer one is still
 * open. LireParId reuses LireListe with a one-element list. ControleAvoirEquilibre adds one error
 * per avoir whose operations overrun its amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Couche d'accès aux données des avoirs pour SQLServer
    /// </summary>
    public static class AvoirDalSql
    {       
        /// <summary>
        /// Verrouille le avoir
        /// </summary>
        /// <param name="id">id du avoir</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult Verrouiller(Guid id)
        {
            // The session is built around this result, and result.IsSuccess decides below whether
            // the session is completed.
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AvoirVerrouiller"))
                {
                    // The stored procedure gets both the avoir id and the current domain id, so
                    // the lock only targets the record in the caller's domain.
                    command.SetParam(DbDescription.CFGIP.Avoir.Id.Name, id);
                    command.SetParam(DbDescription.CFGIP.Avoir.DomaineId.Name, ServiceContext.Current.DomainId);

                    command.ExecuteNonQuery();
                }

                // When an error was recorded, the using block disposes the session without calling
                // Complete.
                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }


        /// <summary>
        /// Lit le avoir.
        /// </summary>
        /// <param name="id">Id du avoir à lire.</param>
        /// <returns>Un <see cref="Avoir"/></returns>
        public static BusinessResult<Avoir> LireParId(Guid id)
        {
            BusinessResult<Avoir> result = new BusinessResult<Avoir>();
            // The single id goes through the same query as a list read, so one record and a list
            // of records are mapped the same way.
            BusinessResult<List<Avoir>> listeResult = LireListe(new List<Guid> { id });
            // Merge carries any read errors into this result even when no row was found.
            result.Merge(listeResult);

            // LireListe sets Value to a list before opening its session, so Count is safe here
            // even after an error. With zero rows, Value is left unset, which callers treat as
            // "not found". More than one row also leaves it unset.
            if (listeResult.Value.Count == 1)
            {
                result.Value = listeResult.Value[0];
            }

            return result;
        }

        /// <summary>
        /// Lit une liste de avoirs
        /// </summary>
        /// <param name="listeId">Liste d'id de avoir à lire</param>
        /// <returns>Une <see cref="List{Avoir}"/></returns>
        public static BusinessResult<List<Avoir>> LireListe(List<Guid> listeId)
        {
            // A null list is rejected before any session or command is created.
            Requires.NotNull(listeId, "listeId");

            // Value starts as an empty list, so callers get an empty list rather than null when
            // nothing matches or the read fails.
            BusinessResult<List<Avoir>> result = new BusinessResult<List<Avoir>> { Value = new List<Avoir>() };
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                //-------------------------------------------------------------
                // création de la requette
                StringBuilder selectQuery = new StringBuilder();
                // The selected columns match the fields read back by name in the reader loop
                // below.
                selectQuery.Append("SELECT ");
                selectQuery.Append(DbDescription.CFGIP.VueAvoir.Id.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAvoir.EntrepriseTiersId.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAvoir.ClientTiersId.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAvoir.Date.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAvoir.Montant.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAvoir.DeviseId.SqlName + ", ");
                selectQuery.AppendLine(DbDescription.CFGIP.VueAvoir.Reference.SqlName);

                StringBuilder fromQuery = new StringBuilder();
                fromQuery.AppendLine(" FROM " + DbDescription.CFGIP.VueAvoir.SqlName);

                // The WHERE text starts with the domain-id condition. The single-id case appends
                // its own condition with " AND ", and the domain parameter itself is set once
                // after the switch.
                StringBuilder whereConditions = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueAvoir.DomaineId));

                string orderByClause = string.Empty;

                // The command is created with empty text because the switch below adds parameters
                // and alters the FROM part first. The final text is assigned only after that.
                using (DataAccessCommand command = session.CreateSqlCommand(string.Empty))
                {
                    // With zero ids no id filter is added, so every avoir of the domain is
                    // returned in date order. With one id a plain equality parameter is used. With
                    // two or more, a table parameter is joined.
                    switch (listeId.Count)
                    {
                        case 0:
                            break;

                        case 1:
                            // Avec un seul identifiant, on retourne directement le résultat sans lire la table temporaire, ayant un meilleur temps de réponse.
                            whereConditions.Append(" AND ");
                            whereConditions.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAvoir.Id, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueAvoir.Id.ParameterName));
                            // This parameter name must match the ParameterName used in the
                            // condition built just above.
                            command.SetParam(DbDescription.CFGIP.VueAvoir.Id, listeId[0]);
                            break;

                        default:
                            // Insertion dans une table temporaire pour améliorer le temps de réponse.
                            string nomTableParam = "ListeAvoirIds";
                            // Each line of the table parameter holds a (domain id, avoir id) pair.
                            // For ids {A, B, C} it holds three lines, all with the current domain.
                            DataAccessTableParameterDomainGuid criteres = new DataAccessTableParameterDomainGuid(nomTableParam);

                            // Duplicate ids give duplicate lines, and the inner join below then
                            // returns that avoir once per duplicate.
                            foreach (Guid guid in listeId)
                                criteres.AddLine(ServiceContext.Current.DomainId, guid);

                            command.SetParam(criteres);

                            // The table parameter is aliased with its own name. Joining on both
                            // [DomainId] and [Value] keeps only the requested avoirs of the
                            // current domain.
                            fromQuery.Append(" INNER JOIN @" + nomTableParam + " " + nomTableParam + " ON ");
                            fromQuery.Append(nomTableParam + ".[DomainId] = " + DbDescription.CFGIP.VueAvoir.DomaineId.SqlName);
                            fromQuery.Append(" AND ");
                            fromQuery.AppendLine(nomTableParam + ".[Value] = " + DbDescription.CFGIP.VueAvoir.Id.SqlName);
                            break;
                    }

                    // Tri du résultat sauf lorsqu'un seul avoir est lu.
                    if (listeId.Count != 1)
                        orderByClause = " ORDER BY " + DbDescription.CFGIP.VueAvoir.Date.SqlName + ", " + DbDescription.CFGIP.VueAvoir.Reference.SqlName + ", " + DbDescription.CFGIP.VueAvoir.Id.SqlName;

                    // The parts are joined in SELECT, FROM (with any join), WHERE, ORDER BY order.
                    // The FROM part begins with a space, and the SELECT part ends with a line
                    // break, so the keywords stay separated.
                    command.CommandText = selectQuery + fromQuery.ToString() + whereConditions + orderByClause;
                    // This domain parameter is set in all three cases because the WHERE condition
                    // always references it.
                    command.SetParam(DbDescription.CFGIP.VueAvoir.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read back by Name, while the query text uses SqlName.
                            result.Value.Add(new Avoir
                            {
                                Id = reader.GetGuidValue(DbDescription.CFGIP.VueAvoir.Id.Name),
                                EntrepriseTiersId = reader.GetGuidValue(DbDescription.CFGIP.VueAvoir.EntrepriseTiersId.Name),
                                ClientTiersId = reader.GetGuidValue(DbDescription.CFGIP.VueAvoir.ClientTiersId.Name),
                                Date = reader.GetValue<DateTime>(DbDescription.CFGIP.VueAvoir.Date.Name),
                                Montant = reader.GetValue<decimal>(DbDescription.CFGIP.VueAvoir.Montant.Name),
                                DeviseId = reader.GetStringValue(DbDescription.CFGIP.VueAvoir.DeviseId.Name),
                                Reference = reader.GetStringValue(DbDescription.CFGIP.VueAvoir.Reference.Name)
                            });
                        }
                    }
                }

                // A failed read leaves the session uncompleted, but result still carries the list
                // built so far.
                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// Enregistre un avoir 
        /// </summary>
        /// <param name="avoir">avoir à enregistrer</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult<Avoir> Enregistrer(Avoir avoir)
        {
            // A null avoir is rejected before the lock is taken.
            Requires.NotNull(avoir, "avoir");

            BusinessResult<Avoir> result = new BusinessResult<Avoir>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                // verrou sur l'ajout ou la modification d'avoir
                result.Merge(new AvoirService().Verrouiller(avoir.Id));

                // Returning inside the using block disposes the session without Complete, so
                // nothing is committed by this call.
                if (!result.IsSuccess)
                    return result;

                // Vérifier si le avoir : avoir existe
                BusinessResult<bool> studyResult = Exister(avoir.Id);
                result.Merge(studyResult);

                if (!result.IsSuccess)
                    return result;

                // Modification ou ajout d'avoir
                if (studyResult.Value)
                    result.Merge(ModifierAvoir(avoir));
                else
                    result.Merge(AjouterAvoir(avoir));

                // Value is never set here; only errors are carried. AvoirService.Enregistrer puts
                // the saved avoir into its own result.
                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// Ajoute un avoir 
        /// </summary>
        /// <param name="avoir">Le avoir à ajouter</param>
        /// <returns>Un <see cref="BusinessResult"/></returns>
        public static BusinessResult AjouterAvoir(Avoir avoir)
        {
            // A null avoir is rejected before the session opens.
            Requires.NotNull(avoir, "avoir");

            BusinessResult result = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AvoirAjouter"))
                {
                    // The parameters are the same as for ModifierAvoir, so the add and modify
                    // procedures receive identical parameter lists.
                    AffecterParametreRequeteAvoir(avoir, command);

                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// Modifie un avoir 
        /// </summary>
        /// <param name="avoir">avoir à modifier</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult ModifierAvoir(Avoir avoir)
        {
            Requires.NotNull(avoir, "avoir");

            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AvoirModifier"))
                {
                    // The full parameter set is sent, so every column named in
                    // AffecterParametreRequeteAvoir is written, not only the changed ones.
                    AffecterParametreRequeteAvoir(avoir, command);

                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// Supprime un avoir à partir de son id
        /// </summary>
        /// <param name="id">avoir id</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult Supprimer(Guid id)
        {
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AvoirSupprimer"))
                {
                    // The delete is scoped by both the id and the current domain id, like the
                    // lock.
                    command.SetParam(DbDescription.CFGIP.Avoir.Id.Name, id);
                    command.SetParam(DbDescription.CFGIP.Avoir.DomaineId.Name, ServiceContext.Current.DomainId);

                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// On affecte une requête.
        /// </summary>
        /// <param name="avoir">Le avoir.</param>
        /// <param name="command">La requête.</param>
        private static void AffecterParametreRequeteAvoir(Avoir avoir, DataAccessCommand command)
        {
            // Parameter names come from the Avoir table description's Name values, which the
            // stored procedures expect.
            command.SetParam(DbDescription.CFGIP.Avoir.Id.Name, avoir.Id);
            // The domain always comes from the service context, never from the avoir object, so a
            // saved avoir is tied to the caller's domain.
            command.SetParam(DbDescription.CFGIP.Avoir.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.Avoir.ClientTiersId.Name, avoir.ClientTiersId);
            command.SetParam(DbDescription.CFGIP.Avoir.DeviseId.Name, avoir.DeviseId);
            command.SetParam(DbDescription.CFGIP.Avoir.EntrepriseTiersId.Name, avoir.EntrepriseTiersId);
            command.SetParam(DbDescription.CFGIP.Avoir.Montant.Name, avoir.Montant);
            command.SetParam(DbDescription.CFGIP.Avoir.Date.Name, avoir.Date);
            command.SetParam(DbDescription.CFGIP.Avoir.Reference.Name, avoir.Reference);                                    
        }

        /// <summary>
        /// Vérifier si le avoir existe
        /// </summary>
        /// <param name="id">avoir id</param>
        /// <returns>BusinessResult(Of Boolean)</returns>
        public static BusinessResult<bool> Exister(Guid id)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                StringBuilder requete = new StringBuilder();
                requete.Append("SELECT ");
                requete.Append(DbDescription.CFGIP.VueAvoir.Id.SqlName + " ");
                requete.Append("FROM " + DbDescription.CFGIP.VueAvoir.SqlName);

                // The domain and id conditions are both required, so an id that exists only in
                // another domain reports false.
                StringBuilder conditions = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueAvoir.DomaineId));
                conditions.Append(" AND ");
                conditions.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAvoir.Id, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueAvoir.Id.ParameterName));

                using (DataAccessCommand command = session.CreateSqlCommand(requete + conditions.ToString()))
                {
                    command.SetParam(DbDescription.CFGIP.VueAvoir.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueAvoir.Id, id);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Read returns true as soon as one row exists, so the query rows are never
                        // read.
                        result.Value = reader.Read();
                    }
                }

                if (result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// Contrôle que les avoirs spécifiés ont les opérations dont la somme des montants est égale au montant de l'avoir.
        /// </summary>
        /// <param name="listeAvoirId">L'identifiant des avoirs à contrôler.</param>
        public static BusinessResult ControleAvoirEquilibre(List<Guid> listeAvoirId)
        {
            // A null list is rejected. An empty list puts no lines in the table parameter, so the
            // join returns nothing and no error is added.
            Requires.NotNull(listeAvoirId, "listeAvoirId");
            BusinessResult result = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(String.Empty))
                {
                    #region Définition Requête
                    StringBuilder immutableQueryText = new StringBuilder();
                    //------------------------
                    //construction de la requête
                    immutableQueryText.Append("SELECT " + DbDescription.CFGIP.VueOperationAvoir.DomaineId.SqlName + "," + DbDescription.CFGIP.VueOperationAvoir.AvoirId.SqlName);
                    // Operation amounts are summed per avoir to compare them with the avoir's own
                    // amount.
                    immutableQueryText.Append(", SUM(" + DbDescription.CFGIP.VueOperationAvoir.Montant.SqlName + ") AS MontantTotal");
                    // Each group covers one avoir, so its amount repeats on every operation row.
                    // MAX returns that single amount and lets the column be used without being in
                    // GROUP BY.
                    immutableQueryText.Append(", MAX(" + DbDescription.CFGIP.VueAvoir.Montant.SqlName + ") AS Montant");
                    immutableQueryText.Append(", " + DbDescription.CFGIP.VueAvoir.Reference.SqlName);

                    // The query starts from the operations view, so an avoir with no operations
                    // forms no group and is never reported.
                    immutableQueryText.Append(" FROM " + DbDescription.CFGIP.VueOperationAvoir.SqlName);

                    // The avoir view is inner-joined on domain id and avoir id to fetch the avoir
                    // amount and reference.
                    string queryText = JoinQueryHelper.AddJoinToQuery(immutableQueryText.ToString(), JoinType.InnerJoin, DbDescription.CFGIP.VueAvoir,
                        new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueAvoir.DomaineId, DbDescription.CFGIP.VueAvoir.Id },
                        new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueOperationAvoir.DomaineId, DbDescription.CFGIP.VueOperationAvoir.AvoirId });

                    // The table parameter restricts the groups to the requested avoirs of the
                    // current domain.
                    queryText += " INNER JOIN @ListeAvoirIds ListeAvoirIds ON [ListeAvoirIds].[DomainId] = " + DbDescription.CFGIP.VueOperationAvoir.DomaineId.SqlName
                        + " AND [ListeAvoirIds].[Value] = " + DbDescription.CFGIP.VueOperationAvoir.AvoirId.SqlName;

                    StringBuilder whereConditions = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueOperationAvoir.DomaineId));

                    // Reference is grouped along with domain and avoir id so it can be returned
                    // without an aggregate.
                    string groupByClause = " GROUP BY " + DbDescription.CFGIP.VueOperationAvoir.DomaineId.SqlName + "," + DbDescription.CFGIP.VueOperationAvoir.AvoirId.SqlName
                        + "," + DbDescription.CFGIP.VueAvoir.Reference.SqlName;

                    // A group is returned when its operations total more than the avoir amount or
                    // total less than zero. Example: amount 100 with operations 60 and 50 gives
                    // 110 and is returned. Operations 30 and -40 give -10 and are returned.
                    // Operations 30 and 50 give 80 and are not returned.
                    string havingClause = " HAVING (SUM(" + DbDescription.CFGIP.VueOperationAvoir.Montant.SqlName + ") > MAX(" + DbDescription.CFGIP.VueAvoir.Montant.SqlName + "))" +
                        "  OR (SUM(" + DbDescription.CFGIP.VueOperationAvoir.Montant.SqlName + ") < 0)";
                    #endregion

                    // The final text is built only after every clause exists. The comparison uses
                    // unrounded SQL values.
                    command.CommandText = queryText + whereConditions + groupByClause + havingClause;
                    command.SetParam(DbDescription.CFGIP.VueOperationAvoir.DomaineId.ParameterName, ServiceContext.Current.DomainId);

                    // Each requested id becomes one (current domain, id) line, matching the join
                    // columns [DomainId] and [Value].
                    var criteres = new DataAccessTableParameterDomainGuid("ListeAvoirIds");
                    foreach (Guid guid in listeAvoirId)
                        criteres.AddLine(ServiceContext.Current.DomainId, guid);

                    command.SetParam("@DOMAINEID", ServiceContext.Current.DomainId);
                    command.SetParam(criteres);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Every returned row adds an error, so one call can report several avoirs.
                        while (reader.Read())
                        {
                            // The message takes the operation total and the avoir amount, both
                            // rounded to two decimals, plus the reference. The rounding affects
                            // only the text, not the check.
                            result.AddError(BusinessErrorKindsCFGIP.TransactionAvoirMontantAvoirDepasse, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Production.Avoirs.ErreursTransactionAvoir.TransactionAvoirMontantAvoirDepasseFmt", Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, reader.GetValue<decimal>("MontantTotal"), 2)
                                , reader.GetStringValue(DbDescription.CFGIP.VueAvoir.Reference.Name), Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, reader.GetValue<decimal>(DbDescription.CFGIP.VueAvoir.Montant.Name), 2)));
                        }
                    }
                }
                // Any reported avoir makes IsSuccess false, so the session is then left
                // uncompleted.
                if (result.IsSuccess == true)
                    session.Complete();
            }
            return result;
        }
    }
}
