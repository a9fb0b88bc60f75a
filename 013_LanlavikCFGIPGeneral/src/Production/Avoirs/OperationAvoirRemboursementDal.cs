/*
 * Reads and writes credit-note refund operations and the links between a refund and the operation
 * that cancels it. Every public method scopes its SQL to ServiceContext.Current.DomainId and opens
 * a CFGIPDataAccessSession that receives the method's own result object. It then runs one command,
 * either a stored procedure or SQL assembled from DbDescription names, and calls session.Complete
 * only when that result still reports success. LireParId is a single-id call into
 * LireSuivantFiltre. The three private helpers decide which cancellation-state conditions
 * LireSuivantFiltre writes into its WHERE clause and which matching parameters it binds. The same
 * helpers run at both points, which keeps the SQL text and the parameters in step.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Stateless static class: each call opens its own session, so methods share no state and can
    /// be called in any order.
    /// </summary>
    public static class OperationAvoirRemboursementDal
    {
        /// <summary>
        /// Runs the stored procedure with the operation id and the current domain. It returns only
        /// the success state, no data.
        /// </summary>
        public static BusinessResult Verrouiller(Guid id)
        {
            BusinessResult resultat = new BusinessResult();

            // The session gets the result object, and the IsSuccess check below reads from that
            // same object, so it is the only success signal checked here.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.OperationAvoirRemboursementVerrouiller"))
                {
                    // Parameters are bound by the column's Name, which the stored procedure's
                    // parameter list has to match.
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.OperationAvoirId.Name, id);

                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.DomaineId.Name, ServiceContext.Current.DomainId);

                    // Nothing is read back; any effect of the procedure on rows is not inspected
                    // here.
                    cmd.ExecuteNonQuery();
                }

                // Complete is skipped when the result reports a failure, so an unsuccessful
                // command never reaches the completion call.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Reports whether a refund row with this id exists in the current domain. Value is true
        /// when the query returns at least one row.
        /// </summary>
        public static BusinessResult<bool> Exister(Guid id)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // Only the id column is selected, because the row's presence is the only thing the
                // caller learns.
                StringBuilder requete = new StringBuilder();
                requete.Append("SELECT ");
                requete.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.SqlName + " ");
                requete.Append("FROM " + DbDescription.CFGIP.VueOperationAvoirRemboursement.SqlName);

                // The WHERE clause starts from the domain condition, and the id equality condition
                // is appended to it, so a row from another domain is never found.
                string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId);
                where = WhereQueryHelper.AddConditionToWhereClause(where,
                    WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.ParameterName));
                where = WhereQueryHelper.AddConditionToWhereClause(where,
                    WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.ParameterName));

                // Both parameters below are bound to the same field descriptions that the WHERE
                // helpers used to name them.
                using (DataAccessCommand cmd = session.CreateSqlCommand(requete.ToString() + where))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, id);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Read returns false on an empty result, so a missing id gives Value =
                        // false rather than a failure.
                        resultat.Value = reader.Read();
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Ajoute un remboursement d'avoir
        /// </summary>
        /// <param name="remboursement">Le remboursement à ajouter</param>
        /// <returns>Le résultat de l'opération</returns>
        public static BusinessResult Ajouter(OperationAvoirRemboursement remboursement, ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers)
        {
            // Both arguments are checked before any session is opened, so a null argument stops
            // the call without touching the database.
            Requires.NotNull(remboursement, "remboursement");
            Requires.NotNull(mouvementCompteTiers, "mouvementCompteTiers");

            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // One procedure call takes both the refund-specific columns and the parent
                // operation columns (AvoirId, Date, Montant) in a single parameter list.
                using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.OperationAvoirRemboursementAjouter"))
                {
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.OperationAvoirId.Name, remboursement.OperationAvoirId);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.ModeReglementId.Name, remboursement.ModeReglementId);

                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.EstAnnulation.Name, remboursement.EstAnnulation);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.EntrepriseTiersId.Name, remboursement.EntrepriseTiersId);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.DeviseId.Name, remboursement.DeviseId);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.CompteBanque.Name, remboursement.CompteBanque);
                    // The tiers account movement id comes from the second argument, not from the
                    // refund object.
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursement.MouvementCompteTiersODId.Name, mouvementCompteTiers.MouvementCompteTiersODId);


                    // These three parameters are named after OperationAvoir columns, unlike the
                    // ones above, which use OperationAvoirRemboursement names.
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoir.AvoirId.Name, remboursement.AvoirId);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoir.Date.Name, remboursement.Date);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoir.Montant.Name, remboursement.Montant);

                    cmd.ExecuteNonQuery();

                    // Returning here leaves the using blocks without calling Complete, the same
                    // outcome as the check below when the result has failed.
                    if (!resultat.IsSuccess)
                    {
                        return resultat;
                    }
                }

                // Reached only when the check above passed, so Complete runs after a successful
                // procedure call.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Renvoit un remboursement d avoir depuis son identifiant
        /// </summary>
        /// <param name="id">Identifiant du remboursement à récupérer</param>
        /// <returns>Le remboursement d avoir</returns>
        public static BusinessResult<OperationAvoirRemboursement> LireParId(Guid id)
        {
            BusinessResult<OperationAvoirRemboursement> resultat = new BusinessResult<OperationAvoirRemboursement>();

            // A filter holding exactly one id takes the equality-parameter path in
            // LireSuivantFiltre (Count == 1). A null pagination gives a plain ordered SELECT with
            // no table variable.
            BusinessResult<PaginationFiltreReponse<OperationAvoirRemboursement>> resultatRecup = LireSuivantFiltre(new OperationAvoirRemboursementFiltre() { ListeRemboursementId = { id } }, null);
            resultat.Merge(resultatRecup);

            // LireSuivantFiltre always sets Value and its ListeElements in its initializer, so
            // this test never finds a null list. When nothing matches, resultat.Value is left
            // unset.
            if (resultatRecup.Value.ListeElements.Any())
            {
                // Ids are matched by equality within one domain, so the first element is the only
                // one expected.
                resultat.Value = resultatRecup.Value.ListeElements.First();
            }

            return resultat;
        }

        /// <summary>
        /// Marque l'opération de remboursement comme 'annulée'
        /// </summary>
        /// <param name="id">L'identiant de l'operation de remboursement a marquer comme annulée</param>
        /// <returns>Le résultat de l'opération</returns>
        public static BusinessResult MarquerAnnulation(Guid id)
        {
            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                StringBuilder requete = new StringBuilder();
                // The update goes through the refund view, and only the EstAnnulation flag is set
                // to 1; other columns stay as they are.
                requete.Append("UPDATE " + DbDescription.CFGIP.VueOperationAvoirRemboursement.SqlName);
                requete.Append("SET " + DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.SqlName + "= 1 ");

                // The domain condition comes first, then " AND " and the id equality condition, so
                // the update touches at most the rows for that id in the current domain.
                StringBuilder where = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId));
                where.Append(" AND ");
                where.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.ParameterName));

                using (DataAccessCommand cmd = session.CreateSqlCommand(requete.ToString() + where))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, id);

                    // The affected-row count is not checked, so an unknown id updates nothing and
                    // the result still depends only on the session.
                    cmd.ExecuteNonQuery();
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Inserts one row linking an initial refund operation to the operation that cancels it,
        /// within the current domain. ChargerIdAnnulationRemboursementDepuisIdInitial reads these
        /// links back.
        /// </summary>
        public static BusinessResult SauverLiaisonAnnulationAnnule(Guid operationInitiale, Guid operationAnnulation)
        {
            // The INSERT text is built before the session opens. It lists three column Names
            // followed by their ParameterName placeholders, in the same order.
            StringBuilder requeteBuilder = new StringBuilder("Insert into " + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.SqlName);
            requeteBuilder.Append("(" + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.DomaineId.Name);
            requeteBuilder.Append("," + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdInitial.Name);
            requeteBuilder.Append("," + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdAnnulation.Name);
            requeteBuilder.Append(") VALUES (");
            requeteBuilder.Append(DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.DomaineId.ParameterName);
            requeteBuilder.Append("," + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdInitial.ParameterName);
            requeteBuilder.Append("," + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdAnnulation.ParameterName);
            requeteBuilder.Append(")");

            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(requeteBuilder.ToString()))
                {
                    // Parameters are bound with the same ParameterName strings written into the
                    // VALUES list, so the placeholders and bindings line up.
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.DomaineId.ParameterName, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdInitial.ParameterName, operationInitiale);
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdAnnulation.ParameterName, operationAnnulation);

                    // Nothing here checks for an existing link for the same pair; whatever the
                    // table's keys allow decides the outcome.
                    cmd.ExecuteNonQuery();
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Renvoit une collection de remboursements d avoir depuis un filtre donné
        /// </summary>
        /// <param name="filtre">Le filtre sur les remboursements</param>
        /// <returns>Le resultat de l'opération avec la liste des remboursements correspondant aux critères</returns>
        public static BusinessResult<PaginationFiltreReponse<OperationAvoirRemboursement>> LireSuivantFiltre(OperationAvoirRemboursementFiltre filtre, PaginationFiltre pagination)
        {
            // The filter is required, while pagination may be null and then selects the unpaged
            // branch.
            Requires.NotNull(filtre, "filtre");

            // The list is placed into the result before the query runs, so rows added in the read
            // loop appear in resultat.Value without any later assignment.
            List<OperationAvoirRemboursement> listeLisible = new List<OperationAvoirRemboursement>();
            BusinessResult<PaginationFiltreReponse<OperationAvoirRemboursement>> resultat = new BusinessResult<PaginationFiltreReponse<OperationAvoirRemboursement>>()
            {
                Value = new PaginationFiltreReponse<OperationAvoirRemboursement>()
                {
                    ListeElements = listeLisible,
                    PaginationDemandee = pagination
                }
            };

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                StringBuilder requeteBuilder = new StringBuilder();

                // Name of the T-SQL table variable that the paged branch fills and then reads
                // back.
                string tablePaginationRemboursement = "PaginationRemboursement";

                // Paged branch: a table variable is declared, and the SELECT below becomes the
                // source of an INSERT into it, so every match gets its row number before the page
                // is cut.
                if (pagination != null)
                {
                    // Column names match the Name values the reader uses. The declared SQL types
                    // have to stay compatible with the view columns, because the inserted values
                    // are converted into them.
                    requeteBuilder.Append("DECLARE @" + tablePaginationRemboursement + " TABLE(");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.Name + " uniqueidentifier,");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.CompteBanque.Name + " nvarchar(12),");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.DeviseId.Name + " nvarchar(3),");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.EntrepriseTiersId.Name + " uniqueidentifier,");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.Name + " bit,");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.ModeReglementId.Name + " uniqueidentifier,");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.MouvementCompteTiersODId.Name + " uniqueidentifier,");

                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.AvoirId.Name + " uniqueidentifier, ");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Date.Name + " date, ");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Montant.Name + " decimal(19,4),");

                    // NrOrdre receives the ROW_NUMBER value added to the select list in the paged
                    // branch.
                    requeteBuilder.Append("NrOrdre int");
                    requeteBuilder.AppendLine(")");

                    // The INSERT column list matches the SELECT list below in order and count,
                    // including NrOrdre in last place.
                    requeteBuilder.Append("INSERT INTO @" + tablePaginationRemboursement + "(");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.CompteBanque.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.DeviseId.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.EntrepriseTiersId.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.ModeReglementId.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.MouvementCompteTiersODId.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.AvoirId.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Date.Name + ",");
                    requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Montant.Name + ",");
                    requeteBuilder.Append("NrOrdre");
                    requeteBuilder.AppendLine(") ");
                }


                // The same select list serves both branches. Without pagination it is the final
                // query; with pagination it feeds the INSERT.
                requeteBuilder.Append("SELECT ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.CompteBanque.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.DeviseId.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.EntrepriseTiersId.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.ModeReglementId.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoirRemboursement.MouvementCompteTiersODId.SqlName + ", ");

                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.AvoirId.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Date.SqlName + ", ");
                requeteBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Montant.SqlName);


                if (pagination != null)
                {
                    // ROW_NUMBER uses the same Date, OperationAvoirId order as the unpaged ORDER
                    // BY. The id breaks ties between equal dates, so consecutive pages neither
                    // repeat nor skip rows.
                    requeteBuilder.Append(", ROW_NUMBER() OVER(Order by " +
                        DbDescription.CFGIP.VueOperationAvoir.Date.SqlName +
                        ", " +
                        DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.SqlName +
                        ") AS NrOrdre");
                }

                StringBuilder fullFromBuilder = new StringBuilder();
                // The FROM clause starts with the refund view, and the join to the parent
                // operation view is added next.
                fullFromBuilder.AppendLine(" FROM " + DbDescription.CFGIP.VueOperationAvoirRemboursement.SqlName);

                string full = requeteBuilder.ToString()
                    + fullFromBuilder;


                // The helper receives the two key lists in matching order, DomaineId against
                // DomaineId and Id against OperationAvoirId, which brings in AvoirId, Date and
                // Montant.
                string joins =
                    JoinQueryHelper.AddJoinToQuery(full, JoinType.InnerJoin
                , DbDescription.CFGIP.VueOperationAvoir
                , new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueOperationAvoir.DomaineId, DbDescription.CFGIP.VueOperationAvoir.Id }
                , new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId, DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId });

                // With two or more ids, the filter joins the table-valued parameter on domain and
                // id instead of using a WHERE condition. With zero ids, no id restriction is
                // added.
                if (filtre.ListeRemboursementId.Count > 1)
                {
                    joins += " INNER JOIN @LISTEREMBOURSEMENTID LISTEREMBOURSEMENTID ON "
                        + DbDescription.CFGIP.VueOperationAvoir.DomaineId.SqlName + " = [LISTEREMBOURSEMENTID].[DomainId]  AND "
                        + DbDescription.CFGIP.VueOperationAvoir.Id.SqlName + " = [LISTEREMBOURSEMENTID].[Value]";
                }



                // Every query starts restricted to the current domain, and each later condition is
                // appended with AND.
                string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId);

                // AvoirId is used only when it holds a non-empty Guid. The binding below applies
                // the same test, so a condition never lacks its parameter.
                if (!GuidHelper.IsNullOrEmpty(filtre.AvoirId))
                {
                    where = WhereQueryHelper.AddConditionToWhereClause(where,
                        WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoir.AvoirId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoir.AvoirId.ParameterName), Operateur.AND);
                }


                // Exactly one id uses a plain equality parameter, which avoids building a
                // table-valued parameter for a single lookup.
                if (filtre.ListeRemboursementId.Count == 1)
                {
                    where = WhereQueryHelper.AddConditionToWhereClause(where,
                        WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.ParameterName), Operateur.AND);
                }

                // Nothing about the cancellation state is added for PasDeFiltre or Tous.
                if (EstActivationFiltrageEtatRemboursement(filtre))
                {
                    // NonAnnule with Annulation but without Annule has its own literal clause,
                    // EstAnnulation = 0 OR (EstAnnulation = 1 AND Montant > 0). For that set, both
                    // helpers below return false (true != true), so no parameter is expected.
                    if (filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.NonAnnule) &&
                        filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annulation) &&
                        !filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annule))
                    {
                        where += " AND (" + DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.Name + " = 0 "
                                          + " OR (" + DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.Name + " = 1 AND " + DbDescription.CFGIP.VueOperationAvoir.Montant.Name + " > 0))";
                    }
                    else
                    {
                        // Examples: NonAnnule alone gives EstAnnulation = 0, Annulation alone
                        // gives EstAnnulation = 1, and Annulation with Annule also gives
                        // EstAnnulation = 1.
                        if (EstFiltrageSurEstAnnulation(filtre))
                        {
                            where = WhereQueryHelper.AddConditionToWhereClause(where,
                                WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.ParameterName), Operateur.AND);
                        }

                        // Examples: Annulation alone gives Montant > 0; NonAnnule alone, Annule
                        // alone, or NonAnnule with Annule give Montant < 0; Annulation with Annule
                        // adds no Montant condition.
                        if (EstFiltrageSurSigneMontant(filtre))
                        {
                            where = WhereQueryHelper.AddConditionToWhereClause(where,
                                WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoir.Montant, filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annulation) ? SQLComparisonOperator.GreaterThan : SQLComparisonOperator.LessThan, DbDescription.CFGIP.VueOperationAvoir.Montant.ParameterName), Operateur.AND);
                        }
                    }
                }


                string orderBy = string.Empty;
                if (pagination != null)
                {
                    // Appended after the WHERE clause, this ends the INSERT…SELECT, then returns
                    // @@ROWCOUNT (the number of rows inserted, so every match) as a first result
                    // set and the page as a second. Example: NrPremierElement = 21 and
                    // NbElementParPAge = 10 keep NrOrdre 21 to 30; ROW_NUMBER starts at 1.
                    orderBy = " SELECT @@ROWCOUNT As NbTotalLignes; SELECT * FROM @" + tablePaginationRemboursement + " WHERE NrOrdre >= @NrPremierElement AND NrOrdre <= @NrPremierElement + @NbElementParPAge - 1 ORDER BY NrOrdre ";
                }
                else
                {
                    // The unpaged order repeats the ROW_NUMBER order, so paged and unpaged reads
                    // list rows the same way.
                    orderBy = " ORDER BY " + DbDescription.CFGIP.VueOperationAvoir.Date.SqlName + ", " + DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.SqlName;
                }


                // The final text is the select with its joins, then the WHERE clause, then either
                // the paging statements or the ORDER BY.
                using (DataAccessCommand cmd = session.CreateSqlCommand(joins + where + orderBy))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.DomaineId, ServiceContext.Current.DomainId);

                    if (pagination != null)
                    {
                        // These names match the @NrPremierElement and @NbElementParPAge
                        // placeholders written into the paging statements, and are bound only when
                        // those statements exist.
                        cmd.SetParam("NrPremierElement", pagination.NumeroPremierElement);
                        cmd.SetParam("NbElementParPAge", pagination.NbElementsParPage);
                    }

                    if (!GuidHelper.IsNullOrEmpty(filtre.AvoirId))
                    {
                        cmd.SetParam(DbDescription.CFGIP.VueOperationAvoir.AvoirId, filtre.AvoirId.Value);
                    }

                    // The binding follows the same Count tests as the SQL: none for zero ids, an
                    // equality parameter for one, and the table-valued parameter for two or more.
                    if (filtre.ListeRemboursementId.Count > 0)
                    {
                        if (filtre.ListeRemboursementId.Count == 1)
                        {
                            cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId, filtre.ListeRemboursementId[0]);
                        }
                        else
                        {
                            // The parameter name matches @LISTEREMBOURSEMENTID in the join. Each
                            // line carries the current domain plus an id, matching the join's
                            // DomainId and Value columns.
                            DataAccessTableParameterDomainGuid parametreTvaId = new DataAccessTableParameterDomainGuid("LISTEREMBOURSEMENTID");
                            foreach (Guid remboursementId in filtre.ListeRemboursementId)
                            {
                                parametreTvaId.AddLine(ServiceContext.Current.DomainId, remboursementId);
                            }
                            cmd.SetParam(parametreTvaId);
                        }
                    }

                    // The same helpers as in the WHERE construction decide binding, so in the
                    // NonAnnule with Annulation case nothing is bound, matching the literal
                    // clause.
                    if (EstActivationFiltrageEtatRemboursement(filtre))
                    {
                        if (EstFiltrageSurEstAnnulation(filtre))
                        {
                            // EstAnnulation is compared to 0 when
                            // NonAnnule is set, and to 1
                            // otherwise.
                            cmd.SetParam(DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation, !filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.NonAnnule));
                        }

                        if (EstFiltrageSurSigneMontant(filtre))
                        {
                            // Montant is always compared with 0; only the comparison operator,
                            // chosen in the WHERE construction, changes with the flags.
                            cmd.SetParam(DbDescription.CFGIP.VueOperationAvoir.Montant, 0);
                        }
                    }

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // In the paged case, the first result set is the single total-count row.
                        // It has to be consumed and skipped before the refund rows can be read.
                        if (pagination != null)
                        {
                            reader.Read();
                            // NbTotalElements is set only in the paged case; an unpaged read
                            // leaves it unchanged.
                            resultat.Value.NbTotalElements = DataReaderHelper.GetValue<Int32>(reader, "NbTotalLignes");
                            reader.NextResult();
                        }

                        // Both branches yield columns named by their Name values, either from the
                        // table variable's declaration or from the view, so one mapping serves
                        // both.
                        while (reader.Read())
                        {
                            // Among the mapped columns, only ModeReglementId is read as nullable;
                            // every other field is read as a required value of its type.
                            OperationAvoirRemboursement remboursement = new OperationAvoirRemboursement()
                            {
                                AvoirId = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.VueOperationAvoir.AvoirId.Name),
                                Date = DataReaderHelper.GetValue<DateTime>(reader, DbDescription.CFGIP.VueOperationAvoir.Date.Name),
                                Montant = DataReaderHelper.GetValue<decimal>(reader, DbDescription.CFGIP.VueOperationAvoir.Montant.Name),
                                OperationAvoirId = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.VueOperationAvoirRemboursement.OperationAvoirId.Name),
                                EntrepriseTiersId = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.VueOperationAvoirRemboursement.EntrepriseTiersId.Name),
                                CompteBanque = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueOperationAvoirRemboursement.CompteBanque.Name),
                                DeviseId = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueOperationAvoirRemboursement.DeviseId.Name),
                                ModeReglementId = DataReaderHelper.GetNullableValue<Guid>(reader, DbDescription.CFGIP.VueOperationAvoirRemboursement.ModeReglementId.Name),
                                EstAnnulation = DataReaderHelper.GetValue<bool>(reader, DbDescription.CFGIP.VueOperationAvoirRemboursement.EstAnnulation.Name),
                            };

                            listeLisible.Add(remboursement);
                        }
                    }

                    // Returning here skips Complete, the same outcome as the check below on
                    // failure.
                    if (!resultat.IsSuccess)
                    {
                        return resultat;
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Maps each given initial refund id to the id of the operation recorded as cancelling it,
        /// within the current domain. Initial ids without a link are absent from the dictionary.
        /// </summary>
        internal static BusinessResult<Dictionary<Guid, Guid>> ChargerIdAnnulationRemboursementDepuisIdInitial(List<Guid> listeRemboursementInitialId)
        {

            BusinessResult<Dictionary<Guid, Guid>> resultat = new BusinessResult<Dictionary<Guid, Guid>>
            {
                Value = new Dictionary<Guid, Guid>(),
            };

            StringBuilder requeteBuilder = new StringBuilder();

            requeteBuilder.Append("SELECT ");
            requeteBuilder.Append(DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdInitial.Name);
            requeteBuilder.Append("," + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdAnnulation.Name);
            requeteBuilder.Append(" FROM " + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.SqlName);

            // The table-valued parameter is joined on domain and initial id, so one query covers
            // the whole list. An empty list matches no rows and returns an empty dictionary.
            string joins = requeteBuilder.ToString()
                    + " INNER JOIN @LISTEREMBOURSEMENTINITIALID LISTEREMBOURSEMENTINITIALID ON "
                        + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.DomaineId.SqlName + " = [LISTEREMBOURSEMENTINITIALID].[DomainId]  AND "
                        + DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdInitial.SqlName + " = [LISTEREMBOURSEMENTINITIALID].[Value]";

            // On top of the join's domain match, the WHERE clause repeats the restriction to the
            // current domain through a parameter.
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.DomaineId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(joins + where))
                {
                    cmd.SetParam(DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.DomaineId, ServiceContext.Current.DomainId);

                    // Every listed id is sent with the current domain so the join's DomainId
                    // column matches. The list is enumerated directly.
                    DataAccessTableParameterDomainGuid parametreTvaId = new DataAccessTableParameterDomainGuid("LISTEREMBOURSEMENTINITIALID");
                    foreach (Guid remboursementId in listeRemboursementInitialId)
                    {
                        parametreTvaId.AddLine(ServiceContext.Current.DomainId, remboursementId);
                    }
                    cmd.SetParam(parametreTvaId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Guid remboursementInitialId = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdInitial.Name);
                            Guid remboursementAnnulationId = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.OperationAvoirRemboursementAnnulation.OperationAvoirIdAnnulation.Name);

                            // Dictionary.Add throws ArgumentException if two rows carry the same
                            // initial id, so at most one link per initial refund is expected.
                            resultat.Value.Add(remboursementInitialId, remboursementAnnulationId);
                        }
                    }

                    // Returning here skips Complete, the same outcome as the check below on
                    // failure.
                    if (!resultat.IsSuccess)
                    {
                        return resultat;
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        #region Méthode prive
        /// <summary>
        /// PasDeFiltre and Tous both leave the cancellation state unfiltered, so for them no
        /// condition or parameter is added.
        /// </summary>
        private static bool EstActivationFiltrageEtatRemboursement(OperationAvoirRemboursementFiltre filtre)
        {
            // Any other value, including a single flag or a combination of flags, turns filtering
            // on.
            return filtre.EtatAnnulation != EnumOperationAvoirAnnulationFiltre.PasDeFiltre
                   && filtre.EtatAnnulation != EnumOperationAvoirAnnulationFiltre.Tous;
        }

        /// <summary>
        /// True when exactly one side is asked for. That side is either
        /// NonAnnule alone, or one of the two other flags
        /// without it. If both sides are present, EstAnnulation is not restricted.
        /// </summary>
        private static bool EstFiltrageSurEstAnnulation(OperationAvoirRemboursementFiltre filtre)
        {
            // Worked cases: NonAnnule alone gives true != false, which is true. NonAnnule with
            // Annule gives true != true, which is false. Annulation alone gives false != true,
            // which is true.
            return filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.NonAnnule) !=
                   (filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annulation) ||
                    filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annule)
                   );
        }

        /// <summary>
        /// True when Annulation differs from the presence of either other flag.
        /// When the filter applies, a positive flag gives Montant &gt; 0, and the other flags give
        /// Montant &lt; 0, compared against the parameter 0.
        /// </summary>
        private static bool EstFiltrageSurSigneMontant(OperationAvoirRemboursementFiltre filtre)
        {
            // Worked cases: Annulation alone gives true != false, which is true. Annulation with
            // Annule gives true != true, which is false. NonAnnule alone gives false != true,
            // which is true.
            return filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annulation) !=
                   (filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.NonAnnule) ||
                    filtre.EtatAnnulation.HasFlag(EnumOperationAvoirAnnulationFiltre.Annule)
                   );
        }
        #endregion

    }
}
