/*
 * Stores and reads Reglement rows and their allocation rows (Affectation plus
 * AffectationReglement) in SQL Server, scoped to ServiceContext.Current.DomainId. Each public
 * method opens its own CFGIPDataAccessSession bound to a fresh BusinessResult and runs stored
 * procedures or SQL text built by the query helpers. It calls Complete only while that result
 * still reports success. Writes bind header fields through AffecteParametreRequeteReglement and
 * stage allocations in a temp table built by DonnerRequeteTableTempPourAffectation, which then
 * feeds plain inserts or a MERGE. The accounting methods stamp movement ids onto existing rows,
 * and GenererImpaye adds negated allocations. LireReglements loads filtered headers, then their
 * allocations in a second query, and groups them by ReglementId.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

using JoinType = Lanlavik.Data.SqlClient.JoinType;
using SQLComparisonOperator = Lanlavik.Data.SqlClient.SQLComparisonOperator;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Stateless static class: each method creates and disposes its own session and commands, and
    /// the only members kept between calls are the two parameter-name constants.
    /// </summary>
    public static class ReglementDalSql
    {
        /// <summary>
        /// Parameter names used twice by LireReglements: once in the where conditions it builds and
        /// once when binding filtre.DateDebut and filtre.DateFin. Both uses read these constants,
        /// so the SQL text and the bound names stay identical.
        /// </summary>
        const string DATEDEBUT = "@DateDebut";
        const string DATEFIN = "@DateFin";

        /// <summary>
        /// Runs the CFGIP.ReglementVerrouiller procedure for one Reglement id in the current
        /// domain. The row changes are made by the procedure itself. The caller learns the outcome
        /// only through the returned result.
        /// </summary>
        public static BusinessResult VerrouillerReglement(Guid reglementId)
        {
            BusinessResult result = new BusinessResult();
            // The session receives result, and the method reads success back from result.IsSuccess
            // after the command rather than from any return value of ExecuteNonQuery.
            using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = trans.CreateStoredProcCommand("CFGIP.ReglementVerrouiller"))
                {
                    command.SetParam(DbDescription.CFGIP.Reglement.Id.Name, reglementId);
                    command.SetParam(DbDescription.CFGIP.Reglement.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                }
                // Complete is reached only when no error was recorded. Leaving the using block
                // without it disposes the session uncompleted.
                if (result.IsSuccess)
                {
                    trans.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes a new Reglement in two steps inside one session: the CFGIP.ReglementAjouter
        /// procedure for the header, then one SQL batch for its allocations. A null reglement skips
        /// both steps and returns a result with no errors.
        /// </summary>
        public static BusinessResult AjouterReglement(Reglement reglement)
        {
            BusinessResult result = new BusinessResult();

            if (reglement != null)
            {
                using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
                {
                    using (DataAccessCommand command = trans.CreateStoredProcCommand("CFGIP.ReglementAjouter"))
                    {
                        // The same binder feeds CFGIP.ReglementModifier, so both procedures
                        // receive the same named parameter set.
                        AffecteParametreRequeteReglement(reglement, command);
                        command.ExecuteNonQuery();
                        // A failed header insert returns before the allocation batch runs and
                        // before Complete, so the session is disposed uncompleted.
                        if (!result.IsSuccess)
                        {
                            return result;
                        }
                    }

                    // With no allocations the batch is skipped and only the header written by the
                    // procedure is kept.
                    if (reglement.AffectationsReglement != null && reglement.AffectationsReglement.Count > 0)
                    {
                        // The command is created with empty text because
                        // DonnerRequeteTableTempPourAffectation binds per-row parameters on this
                        // same command while it builds the SQL. CommandText is assigned only once
                        // the whole batch is assembled.
                        using (DataAccessCommand command = trans.CreateSqlCommand(""))
                        {
                            StringBuilder request = DonnerRequeteTableTempPourAffectation(reglement, command);
                            // Staged rows are copied into Affectation first, then into
                            // AffectationReglement, whose AffectationId takes the same Id, so each
                            // pair shares one key.
                            request.AppendLine(
                                "INSERT INTO CFGIP.Affectation(DomaineId, Id, Date, Montant, EcheancePieceId, TypeAffectationId) Select DomaineId, Id, Date, Montant, EcheancePieceId, TypeAffectationId FROM #TempAffectationReglt");
                            request.AppendLine(
                                "INSERT INTO CFGIP.AffectationReglement(DomaineId, AffectationId, MontantEscompte, MontantTropPeuRegle, ReglementId) select DomaineId, Id, MontantEscompte, MontantTropPeuRegle, ReglementId FROM #TempAffectationReglt");
                            // These three values are shared by every staged row: @DomaineId
                            // appears in the empty-table SELECT and in each VALUES clause, and
                            // @ReglementId and @TypeAffectationId appear in each VALUES clause. As
                            // a result, every inserted allocation gets TypeAffectation.Reglement
                            // and this reglement's Id, whatever the AffectationReglement objects
                            // themselves carry in those properties.
                            command.SetParam(DbDescription.CFGIP.Affectation.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.ReglementId.Name, reglement.Id);
                            command.SetParam(DbDescription.CFGIP.Affectation.TypeAffectationId.Name, EnumHelper.GetDataValue(TypeAffectation.Reglement));
                            command.CommandText = request.ToString();
                            command.ExecuteNonQuery();
                        }
                    }

                    if (result.IsSuccess)
                    {
                        trans.Complete();
                    }
                }
            }
            return result;
        }

        private static StringBuilder DonnerRequeteTableTempPourAffectation(Reglement reglement, DataAccessCommand command)
        {
            StringBuilder request = new StringBuilder();
            // SELECT INTO with the predicate 1 = 2 matches no row. It creates the temp table with
            // the column types of the joined Affectation and AffectationReglement columns and
            // leaves it empty.
            request.AppendLine(
                "SELECT A.DomaineId, A.Id, A.Date, A.Montant,A.EcheancePieceId, A.TypeAffectationId, R.MontantEscompte, R.MontantTropPeuRegle, R.ReglementId ");
            request.AppendLine("INTO #TempAffectationReglt ");
            request.AppendLine("FROM CFGIP.Affectation A ");
            request.AppendLine(
                "INNER JOIN  CFGIP.AffectationReglement R ON A.DomaineId = R.DomaineId AND A.ID = R.AffectationId ");
            request.AppendLine("where A.DomaineId = @DomaineId AND 1 = 2 ");
            // With a null list only the empty temp table is created. ModifierReglement then treats
            // that as "no allocations" and its MERGE removes the existing ones.
            if (reglement.AffectationsReglement != null)
            {
                // Each iteration emits one INSERT whose placeholders carry the index as suffix.
                // For three allocations, i runs 0 to 2, giving @Id0, @Id1 and @Id2 (and likewise
                // for Date, Montant, EcheancePieceId, MontantEscompte and MontantTropPeuRegle),
                // with six parameters bound per row.
                for (int i = 0; i < reglement.AffectationsReglement.Count; i++)
                {
                    request.AppendLine(
                        "INSERT INTO #TempAffectationReglt(DomaineId, Id, Date, Montant, TypeAffectationId, EcheancePieceId, ReglementId, MontantEscompte, MontantTropPeuRegle ) ");
                    // Invariant culture keeps the index as plain digits, the same form
                    // AffecteParametreRequeteAffectation appends to the parameter names, so the
                    // placeholders and the bound names match.
                    request.AppendFormat(CultureInfo.InvariantCulture,
                        "VALUES (@DomaineId, @Id{0}, @Date{0}, @Montant{0}, @TypeAffectationId, @EcheancePieceId{0}, @ReglementId, @MontantEscompte{0}, @MontantTropPeuRegle{0})",
                        i);
                    AffecteParametreRequeteAffectation(reglement.AffectationsReglement[i], command, i);
                }
            }
            return request;
        }

        /// <summary>
        /// Updates the header through CFGIP.ReglementModifier, then synchronises the stored
        /// allocations with reglement.AffectationsReglement in one batch. The batch updates
        /// matching rows, inserts new ones and deletes this reglement's rows that are absent from
        /// the list. Allocation ids already owned by another reglement come back as errors, which
        /// keeps the session from completing.
        /// </summary>
        public static BusinessResult ModifierReglement(Reglement reglement)
        {
            BusinessResult result = new BusinessResult();

            if (reglement != null)
            {
                using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
                {
                    using (DataAccessCommand command = trans.CreateStoredProcCommand("CFGIP.ReglementModifier"))
                    {
                        AffecteParametreRequeteReglement(reglement, command);
                        command.ExecuteNonQuery();
                    }

                    // A failed header update returns before the allocation batch and before
                    // Complete.
                    if (!result.IsSuccess)
                    {
                        return result;
                    }

                    // The whole synchronisation is a single command, so #TempAffectationReglt and
                    // #ligneSupprimee exist for the duration of this one batch.
                    using (DataAccessCommand command = trans.CreateSqlCommand(string.Empty))
                    {
                        //Création de la table temporaire
                        StringBuilder requestActuelle = DonnerRequeteTableTempPourAffectation(reglement, command);
                        // First MERGE, on Affectation matched by DomaineId and Id: matched rows
                        // get the new Montant, Date and EcheancePieceId, and unmatched rows are
                        // inserted. It has no delete branch and never changes TypeAffectationId.
                        // Affectation rows dropped from the list are removed later in the batch.
                        requestActuelle.AppendLine(" Merge CFGIP.Affectation AS TableCible");
                        requestActuelle.AppendLine(
                            " Using(SELECT DomaineId, Id, Date, Montant,EcheancePieceId, TypeAffectationId, MontantEscompte, MontantTropPeuRegle,  ReglementId FROM #TempAffectationReglt) AS TableSource");
                        requestActuelle.AppendLine(
                            " On TableCible.DomaineId = TableSource.DomaineId AND TableCible.Id = TableSource.Id");
                        requestActuelle.AppendLine(" WHEN MATCHED");
                        //Les update ne sont faits que sur le montant ,la date et la source
                        requestActuelle.AppendLine(
                            " THEN  UPDATE SET Montant = TableSource.Montant, Date = TableSource.Date, EcheancePieceId = TableSource.EcheancePieceId");
                        requestActuelle.AppendLine(" WHEN NOT MATCHED by Target");
                        requestActuelle.AppendLine(
                            " THEN INSERT(DomaineId, Id, Montant, Date, EcheancePieceId, TypeAffectationId) VALUES(TableSource.DomaineId, TableSource.Id, TableSource.Montant, TableSource.Date, TableSource.EcheancePieceId, TableSource.TypeAffectationId);");
                        // Receives the OUTPUT of the next MERGE: one row per AffectationReglement
                        // row it inserts, updates or deletes.
                        requestActuelle.AppendLine(
                            " create table #ligneSupprimee (DomaineId int, AffectationSupprimeeId uniqueidentifier, AffectationAjouteeId uniqueidentifier, ReglementSupprimeId uniqueidentifier)");
                        // Second MERGE, on AffectationReglement matched by DomaineId and
                        // AffectationId. A match updates only the two amounts and leaves
                        // ReglementId unchanged, so a row owned by another reglement keeps its
                        // owner.
                        requestActuelle.AppendLine(" Merge CFGIP.AffectationReglement AS TableCible");
                        requestActuelle.AppendLine(
                            " Using(SELECT DomaineId, Id, Date, Montant, EcheancePieceId, TypeAffectationId, MontantEscompte, MontantTropPeuRegle,  ReglementId FROM #TempAffectationReglt) AS TableSource");
                        requestActuelle.AppendLine(
                            " On TableCible.DomaineId = TableSource.DomaineId AND TableCible.AffectationId = TableSource.Id");
                        requestActuelle.AppendLine(" WHEN MATCHED");
                        requestActuelle.AppendLine(
                            " THEN  UPDATE SET MontantEscompte = TableSource.MontantEscompte, MontantTropPeuRegle = TableSource.MontantTropPeuRegle");
                        requestActuelle.AppendLine(" WHEN NOT MATCHED by Target");
                        requestActuelle.AppendLine(
                            " THEN INSERT(DomaineId, AffectationId, MontantEscompte, MontantTropPeuRegle, ReglementId) VALUES(TableSource.DomaineId, TableSource.Id, TableSource.MontantEscompte, TableSource.MontantTropPeuRegle, TableSource.ReglementId)");
                        // The delete branch is limited to rows of the current domain and this
                        // reglement, so rows of other reglements are never deleted here. With an
                        // empty list, every AffectationReglement row of this reglement in the
                        // domain is deleted.
                        requestActuelle.AppendLine(
                            " WHEN NOT MATCHED by Source AND TableCible.DomaineId = @DomaineId AND TableCible.ReglementId = @ReglementId");
                        requestActuelle.AppendLine(" THEN delete");
                        // How each action shows up in #ligneSupprimee: for an insert, deleted.* is
                        // null, so AffectationSupprimeeId is null. For a delete, inserted.* is
                        // null, so AffectationAjouteeId is null and ISNULL takes DomaineId from
                        // deleted. For an update both ids are set, and ReglementSupprimeId holds
                        // the pre-update ReglementId.
                        requestActuelle.AppendLine(
                            " OUTPUT ISNULL(inserted.DomaineId, deleted.DomaineId), deleted.AffectationId, Inserted.AffectationId, Deleted.ReglementId into #ligneSupprimee(DomaineId, AffectationSupprimeeId, AffectationAjouteeId, ReglementSupprimeId) ;");
                        // Removes the Affectation rows whose link was deleted. The filter
                        // "AffectationSupprimeeId set and AffectationAjouteeId null" selects
                        // exactly the delete actions. Example: stored allocations A and B, list
                        // now holds only A; B's AffectationReglement row is deleted, output
                        // (domain, B, null, this id), and Affectation B is deleted.
                        requestActuelle.AppendLine(" delete CFGIP.Affectation");
                        requestActuelle.AppendLine(" from CFGIP.Affectation A");
                        requestActuelle.AppendLine(
                            " inner join #ligneSupprimee l on A.DomaineId = l.DomaineId AND A.Id = l.AffectationSupprimeeId");
                        requestActuelle.AppendLine(
                            " where l.DomaineId = @DomaineId AND l.AffectationSupprimeeId IS NOT NULL AND l.AffectationAjouteeId IS NULL");
                        // Deletes always carry this reglement's id and inserts carry null, so only
                        // update actions can give a ReglementSupprimeId different from
                        // @ReglementId. The rows returned are therefore allocations in the list
                        // that already belonged to another reglement, whose Affectation row the
                        // first MERGE has already updated in this batch.
                        requestActuelle.AppendLine(
                            "SELECT AffectationSupprimeeId FROM #ligneSupprimee WHERE ReglementSupprimeId IS NOT NULL AND ReglementSupprimeId <> @ReglementId;");
                        command.SetParam(DbDescription.CFGIP.Affectation.DomaineId.Name, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.AffectationReglement.ReglementId.Name, reglement.Id);
                        command.SetParam(DbDescription.CFGIP.Affectation.TypeAffectationId.Name, EnumHelper.GetDataValue(TypeAffectation.Reglement));
                        command.CommandText = requestActuelle.ToString();
                        // Each returned id adds one error with a formatted message containing that
                        // id. A single row is enough for result to stop reporting success.
                        using (DataAccessReaderResult dataReader = command.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                result.AddError(BusinessErrorKindsCFGIP.ReglementModificationAffectationAutreReglement,
                                    ApplicationResources.Instance.GetString("CFGIP.General.Reglements.ErreursReglement.ReglementModificationAffectationAutreReglementFmt",
                                        dataReader.GetGuidValue("AffectationSupprimeeId")));
                            }
                        }
                    }
                    // When any error was recorded, the method returns here without Complete, so
                    // the session is disposed uncompleted.
                    if (!result.IsSuccess)
                    {
                        return result;
                    }
                    if (result.IsSuccess)
                    {
                        trans.Complete();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Stores accounting output on existing rows. It sets EstComptabilise to true on the
        /// Reglement and stores its payer-credit and overpayment movement ids, then stores four
        /// movement ids on each listed AffectationReglement. A null mouvementCompteTiers fails
        /// Requires.NotNull before any session is opened.
        /// </summary>
        public static BusinessResult Comptabiliser(Guid reglementId, ComptabilisationReglementMouvementCompteTiers mouvementCompteTiers)
        {
            Requires.NotNull(mouvementCompteTiers, nameof(mouvementCompteTiers));
            BusinessResult result = new BusinessResult();

            // The UPDATE text comes from the Reglement table description, the three columns to
            // set, and a where clause on DomaineId then Id. The parameters below are bound through
            // the same field descriptions, so their names follow the helper's naming.
            string queryComptabiliserReglement = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Reglement, DbDescription.CFGIP.Reglement.MouvementCompteTiersPayeurCreditId, DbDescription.CFGIP.Reglement.MouvementCompteTiersTropRegleId, DbDescription.CFGIP.Reglement.EstComptabilise)
                                                  + WhereQueryHelper.AddParamConditionToWhereClause(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Reglement.DomaineId), DbDescription.CFGIP.Reglement.Id);

            using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = trans.CreateSqlCommand(queryComptabiliserReglement))
                {
                    command.SetParam(DbDescription.CFGIP.Reglement.Id, reglementId);
                    command.SetParam(DbDescription.CFGIP.Reglement.EstComptabilise, true);
                    command.SetParam(DbDescription.CFGIP.Reglement.MouvementCompteTiersPayeurCreditId, mouvementCompteTiers.MouvementCompteTiersPayeurCreditId);
                    command.SetParam(DbDescription.CFGIP.Reglement.MouvementCompteTiersTropRegleId, mouvementCompteTiers.MouvementCompteTiersTropRegleId);
                    command.SetParam(DbDescription.CFGIP.Reglement.DomaineId, ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                }
                // When ListeAffectationMouvementCompteTiers is null or empty, only the Reglement
                // row is updated. An entry whose AffectationId matches no row makes its UPDATE
                // match nothing, and the affected count is not checked.
                if (!mouvementCompteTiers.ListeAffectationMouvementCompteTiers.IsNullOrEmpty())
                {
                    // Built once and reused for each entry. Its where clause keys on DomaineId and
                    // AffectationId, and all four movement columns are written even when an entry
                    // leaves some of them unset.
                    string queryComptabiliserAffectionReglement = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.AffectationReglement,
                            DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersBeneficiaireCreditId,
                            DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersPayeurDebitId,
                            DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersTropPeuRegleId,
                            DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersEscompteId)
                                        + WhereQueryHelper.AddParamConditionToWhereClause(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.AffectationReglement.DomaineId),
                                            DbDescription.CFGIP.AffectationReglement.AffectationId);

                    // One UPDATE round trip per entry, all inside the same session, so a failure
                    // on any entry leaves result failed and skips Complete.
                    foreach (ComptabilisationAffectationReglementMouvementCompteTiers affectationMouvementCompteTiers in mouvementCompteTiers.ListeAffectationMouvementCompteTiers)
                    {
                        using (DataAccessCommand command = trans.CreateSqlCommand(queryComptabiliserAffectionReglement))
                        {
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.AffectationId, affectationMouvementCompteTiers.AffectationId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersBeneficiaireCreditId,
                                affectationMouvementCompteTiers.MouvementCompteTiersBeneficiaireCreditId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersPayeurDebitId,
                                affectationMouvementCompteTiers.MouvementCompteTiersPayeurDebitId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersTropPeuRegleId,
                                affectationMouvementCompteTiers.MouvementCompteTiersTropPeuRegleId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersEscompteId,
                                affectationMouvementCompteTiers.MouvementCompteTiersEscompteId);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                if (result.IsSuccess)
                {
                    trans.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets only MouvementCompteTiersEscompteId on one AffectationReglement row, keyed by
        /// domain and affectationId. The other movement columns keep their values.
        /// </summary>
        public static BusinessResult ComptabiliserEscompteAffectation(Guid affectationId, Guid mouvementEscompteId)
        {

            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
            {
                string queryComptabiliserAffectionReglement = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.AffectationReglement, DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersEscompteId)
                                                              + WhereQueryHelper.AddParamConditionToWhereClause(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.AffectationReglement.DomaineId), DbDescription.CFGIP.AffectationReglement.AffectationId);

                using (DataAccessCommand command = trans.CreateSqlCommand(queryComptabiliserAffectionReglement))
                {
                    command.SetParam(DbDescription.CFGIP.AffectationReglement.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.AffectationReglement.AffectationId, affectationId);
                    command.SetParam(DbDescription.CFGIP.AffectationReglement.MouvementCompteTiersEscompteId, mouvementEscompteId);
                    command.ExecuteNonQuery();
                }
                if (result.IsSuccess)
                {
                    trans.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Records an unpaid event for a reglement. It inserts one ReglementImpaye row dated
        /// dateImpaye, then, for each allocation, an Affectation with the opposite amount and an
        /// AffectationReglementImpaye row linking it to the original allocation and its movements.
        /// Both arguments are checked for null before the session opens.
        /// </summary>
        public static BusinessResult GenererImpaye(Reglement reglement, DateTime dateImpaye, ComptabilisationReglementImpayeMouvementCompteTiers mouvementCompteTiers)
        {
            Requires.NotNull(mouvementCompteTiers, nameof(mouvementCompteTiers));
            Requires.NotNull(reglement, nameof(reglement));
            BusinessResult result = new BusinessResult();

            // The column list includes DomaineId, which is bound from the service context rather
            // than taken from reglement.
            string queryCreerReglementImpaye = InsertQueryHelper.CreateInsertQuery(DbDescription.CFGIP.ReglementImpaye, DbDescription.CFGIP.ReglementImpaye.DomaineId,
                DbDescription.CFGIP.ReglementImpaye.ReglementId, DbDescription.CFGIP.ReglementImpaye.MouvementCompteTiersPayeurDebitId,
                DbDescription.CFGIP.ReglementImpaye.MouvementCompteTiersTropRegleId, DbDescription.CFGIP.ReglementImpaye.Date);

            using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = trans.CreateSqlCommand(queryCreerReglementImpaye))
                {
                    command.SetParam(DbDescription.CFGIP.ReglementImpaye.ReglementId, reglement.Id);
                    command.SetParam(DbDescription.CFGIP.ReglementImpaye.Date, dateImpaye);
                    command.SetParam(DbDescription.CFGIP.ReglementImpaye.MouvementCompteTiersPayeurDebitId, mouvementCompteTiers.MouvementCompteTiersPayeurDebitId);
                    command.SetParam(DbDescription.CFGIP.ReglementImpaye.MouvementCompteTiersTropRegleId, mouvementCompteTiers.MouvementCompteTiersTropRegleId);
                    command.SetParam(DbDescription.CFGIP.ReglementImpaye.DomaineId, ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                }
                // The per-allocation rows are written only when both lists have entries. Otherwise
                // the ReglementImpaye row is the only insert.
                if (!mouvementCompteTiers.ListeAffectationMouvementCompteTiers.IsNullOrEmpty() && !reglement.AffectationsReglement.IsNullOrEmpty())
                {
                    // Both insert statements are built once and reused with a new command per
                    // allocation.
                    string queryCreerAffectation = InsertQueryHelper.CreateInsertQuery(DbDescription.CFGIP.Affectation, DbDescription.CFGIP.Affectation.DomaineId,
                        DbDescription.CFGIP.Affectation.Date, DbDescription.CFGIP.Affectation.EcheancePieceId, DbDescription.CFGIP.Affectation.Id, DbDescription.CFGIP.Affectation.Montant
                        , DbDescription.CFGIP.Affectation.TypeAffectationId);

                    string queryCreerAffectationImpaye = InsertQueryHelper.CreateInsertQuery(DbDescription.CFGIP.AffectationReglementImpaye, DbDescription.CFGIP.AffectationReglementImpaye.DomaineId,
                        DbDescription.CFGIP.AffectationReglementImpaye.AffectationId, DbDescription.CFGIP.AffectationReglementImpaye.ReglementAffectationId,
                        DbDescription.CFGIP.AffectationReglementImpaye.ReglementImpayeReglementId, DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersBeneficiaireDebitId,
                        DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersPayeurCreditId, DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersTropPeuRegleId,
                        DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersEscompteId);

                    // The loop walks the reglement's allocations, not the movement list, so every
                    // allocation needs a matching movement entry.
                    foreach (AffectationReglement affectationReglement in reglement.AffectationsReglement)
                    {
                        // The new id is generated here so that the same value can be written both
                        // as the Affectation Id and as the AffectationId of the link row.
                        Guid idAffectation = Guid.NewGuid();
                        using (DataAccessCommand command = trans.CreateSqlCommand(queryCreerAffectation))
                        {
                            command.SetParam(DbDescription.CFGIP.Affectation.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.Affectation.EcheancePieceId, affectationReglement.EcheancePieceId);
                            command.SetParam(DbDescription.CFGIP.Affectation.Date, dateImpaye);
                            command.SetParam(DbDescription.CFGIP.Affectation.Id, idAffectation);
                            // The amount is negated: an allocation of 150.00 yields -150.00 on the
                            // same EcheancePieceId, typed Impaye and dated dateImpaye, so the two
                            // amounts for that EcheancePieceId sum to zero.
                            command.SetParam(DbDescription.CFGIP.Affectation.Montant, decimal.MinusOne * affectationReglement.Montant);
                            command.SetParam(DbDescription.CFGIP.Affectation.TypeAffectationId, EnumHelper.GetDataValue(TypeAffectation.Impaye));
                            command.ExecuteNonQuery();
                        }

                        // First throws InvalidOperationException when no entry matches the
                        // allocation's Id. By then this allocation's Affectation insert has
                        // already run inside the uncompleted session. When several entries match,
                        // the first one is used.
                        ComptabilisationAffectationReglementImpayeMouvementCompteTiers mouvCompteTiersImpaye = mouvementCompteTiers.ListeAffectationMouvementCompteTiers.First(a => a.AffectationId.IsEqual(affectationReglement.Id));

                        // The link row stores the new Affectation (AffectationId), the original
                        // allocation (ReglementAffectationId) and the reglement, together with the
                        // four movement ids of the matched entry.
                        using (DataAccessCommand command = trans.CreateSqlCommand(queryCreerAffectationImpaye))
                        {
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.AffectationId, idAffectation);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.ReglementAffectationId, affectationReglement.Id);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.ReglementImpayeReglementId, reglement.Id);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersBeneficiaireDebitId,
                                mouvCompteTiersImpaye.MouvementCompteTiersBeneficiaireDebitId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersPayeurCreditId,
                                mouvCompteTiersImpaye.MouvementCompteTiersPayeurCreditId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersTropPeuRegleId,
                                mouvCompteTiersImpaye.MouvementCompteTiersTropPeuRegleId);
                            command.SetParam(DbDescription.CFGIP.AffectationReglementImpaye.MouvementCompteTiersEscompteId,
                                mouvCompteTiersImpaye.MouvementCompteTiersEscompteId);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                if (result.IsSuccess)
                {
                    trans.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Runs CFGIP.ReglementSupprimer for one id in the current domain. Whatever dependent rows
        /// must go is left to the procedure.
        /// </summary>
        public static BusinessResult SupprimerReglement(Guid reglementId)
        {
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = trans.CreateStoredProcCommand("CFGIP.ReglementSupprimer"))
                {
                    command.SetParam(DbDescription.CFGIP.Reglement.Id.Name, reglementId);
                    command.SetParam(DbDescription.CFGIP.Reglement.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                }
                if (result.IsSuccess)
                {
                    trans.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the Reglement rows matching filtre, each with its allocations. The method runs
        /// two queries in one session: filtered headers with the optional unpaid date, then the
        /// allocations of exactly those headers, grouped back onto them. No match yields an empty
        /// list, not null.
        /// </summary>
        public static BusinessResult<List<Reglement>> LireReglements(ReglementFiltre filtre)
        {
            Requires.NotNull(filtre, nameof(filtre));
            BusinessResult<List<Reglement>> result = new BusinessResult<List<Reglement>>();
            // Value starts as an empty list, so the early error return still hands back a list.
            result.Value = new List<Reglement>();

            // Headers keyed by Id so the allocation rows can be attached to them. Add requires
            // each Id to appear once in the first query.
            Dictionary<Guid, Reglement> listeReglement = new Dictionary<Guid, Reglement>();

            using (CFGIPDataAccessSession trans = new CFGIPDataAccessSession(result))
            {
                // Column list. The unpaid date gets an alias from ChampsRenommesReglement because
                // VueReglement already has a Date column, and CreationReglementAPartirDeReader
                // reads it under that alias.
                string querySelectReglement = SelectQueryHelper.CreateSelectClause(new List<string>
                {
                    DbDescription.CFGIP.VueReglement.Id.SqlName,
                    DbDescription.CFGIP.VueReglement.DomaineId.SqlName,
                    DbDescription.CFGIP.VueReglement.Date.SqlName,
                    DbDescription.CFGIP.VueReglement.LibelleTiersPayeur.SqlName,
                    DbDescription.CFGIP.VueReglement.ModeReglementId.SqlName,
                    DbDescription.CFGIP.VueReglement.Montant.SqlName,
                    DbDescription.CFGIP.VueReglement.MontantTropRegle.SqlName,
                    DbDescription.CFGIP.VueReglement.Numero.SqlName,
                    DbDescription.CFGIP.VueReglement.PayeurId.SqlName,
                    DbDescription.CFGIP.VueReglement.Reference.SqlName,
                    DbDescription.CFGIP.VueReglement.CompteBanque.SqlName,
                    DbDescription.CFGIP.VueReglement.EntrepriseTiersId.SqlName,
                    DbDescription.CFGIP.VueReglement.DeviseId.SqlName,
                    DbDescription.CFGIP.VueReglement.BordereauId.SqlName,
                    DbDescription.CFGIP.VueReglement.EstComptabilise.SqlName,
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VueReglementImpaye.Date, ChampsRenommesReglement.Reglement_ReglementImpaye_Date)
                });
                querySelectReglement = SelectQueryHelper.AddFromClauseToSelectClause(querySelectReglement, DbDescription.CFGIP.VueReglement);

                List<DataAccessFieldDescription> fieldReglement = new List<DataAccessFieldDescription>();
                List<DataAccessFieldDescription> fieldReglementImpaye = new List<DataAccessFieldDescription>();
                fieldReglement.Add(DbDescription.CFGIP.VueReglement.DomaineId);
                fieldReglement.Add(DbDescription.CFGIP.VueReglement.Id);
                fieldReglementImpaye.Add(DbDescription.CFGIP.VueReglementImpaye.DomaineId);
                fieldReglementImpaye.Add(DbDescription.CFGIP.VueReglementImpaye.ReglementId);
                // A left join on DomaineId and ReglementId keeps reglements without an unpaid
                // record, whose DateImpaye is then null. A reglement with two VueReglementImpaye
                // rows would come back twice, and the second Add would throw ArgumentException.
                querySelectReglement = JoinQueryHelper.AddJoinToQuery(querySelectReglement, JoinType.LeftJoin, DbDescription.CFGIP.VueReglementImpaye, fieldReglement, fieldReglementImpaye);

                // Optional restriction to the ids in filtre.ListeId through the table parameter
                // @ListeReglementId, joined on its Value and DomainId columns. It is empty text
                // when there are no ids, and it sits between the joins and the where clause.
                string queryFiltreReglementD1 = string.Empty;
                if(filtre.ListeId.IsNotNullOrEmpty())
                {
                    queryFiltreReglementD1 = string.Format(CultureInfo.InvariantCulture,
                        " INNER JOIN @ListeReglementId l ON {0}= l.Value AND {1} = l.DomainId ",
                        DbDescription.CFGIP.VueReglement.Id.SqlName, DbDescription.CFGIP.VueReglement.DomaineId.SqlName);
                }

                // The where clause always starts with the domain condition. Every later filter is
                // appended with AND, either explicitly for the date bounds or through the helper.
                StringBuilder queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueReglement.DomaineId));
                // Both date bounds are inclusive (>= DateDebut and <= DateFin). Either can be used
                // alone, and the values are compared exactly as stored, time part included.
                if (filtre.DateDebut != null)
                {
                    queryFiltreReglementD2.Append(" AND ");
                    queryFiltreReglementD2.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueReglement.Date, SQLComparisonOperator.GreaterThanOrEqualTo, DATEDEBUT));
                }
                if (filtre.DateFin != null)
                {
                    queryFiltreReglementD2.Append(" AND ");
                    queryFiltreReglementD2.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueReglement.Date, SQLComparisonOperator.LessThanOrEqualTo, DATEFIN));
                }
                if (!filtre.ModeReglementId.IsNullOrEmpty())
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.ModeReglementId));
                }
                if (!filtre.BordereauId.IsNullOrEmpty())
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.BordereauId));
                }
                if (filtre.Numero != null)
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.Numero));
                }
                // SansBordereau requires a null BordereauId and AvecBordereau a non-null one.
                // Other values add nothing. These conditions can be combined with the BordereauId
                // equality filter above.
                if (filtre.ReglementEtBordereauFiltre == ReglementEtBordereauFiltre.SansBordereau)
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddIsNullConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.BordereauId, Operateur.AND));
                }
                if (filtre.ReglementEtBordereauFiltre == ReglementEtBordereauFiltre.AvecBordereau)
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddIsNotNullConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.BordereauId));
                }
                // Adds a LIKE comparison on LibelleTiersPayeur. The wildcards are added when the
                // value is bound, not here.
                if (!string.IsNullOrEmpty(filtre.LibelleTiersPayeurContient))
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.LibelleTiersPayeur, SQLComparisonOperator.Like));
                }
                // Tous adds no condition. Any other value compares EstComptabilise with
                // the value bound below.
                if (filtre.ReglementEtatComptabilise != ReglementEtatComptabiliseFiltre.Tous)
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.EstComptabilise));
                }
                if (!filtre.EntrepriseId.IsNullOrEmpty())
                {
                    queryFiltreReglementD2 = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(queryFiltreReglementD2.ToString(), DbDescription.CFGIP.VueReglement.EntrepriseTiersId));
                }

                // Sorts by Numero with the highest first. Under SQL Server's ordering a null
                // Numero counts as lowest, so such rows come last.
                string queryTrierReglement = " ORDER BY " + DbDescription.CFGIP.VueReglement.Numero.Name + " DESC";

                // The text is assembled in this order: SELECT with its left join, the optional
                // table-parameter join, the where clause, then ORDER BY.
                using (DataAccessCommand command = trans.CreateSqlCommand(querySelectReglement + queryFiltreReglementD1 + queryFiltreReglementD2 + queryTrierReglement))
                {
                    // Binding mirrors the building above: each condition added there binds its
                    // parameter here under the same guard. Changing one guard without the other
                    // leaves a placeholder unbound or a parameter unused.
                    command.SetParam(DbDescription.CFGIP.VueReglement.DomaineId, ServiceContext.Current.DomainId);
                    if (filtre.ListeId.IsNotNullOrEmpty())
                    {
                        DalHelper.AffecteParametreDomaineGuid(filtre.ListeId, "ListeReglementId", command);
                    }
                    if (filtre.DateDebut != null)
                    {
                        command.SetParam(DATEDEBUT, filtre.DateDebut);
                    }
                    if (filtre.DateFin != null)
                    {
                        command.SetParam(DATEFIN, filtre.DateFin);
                    }
                    if (!filtre.ModeReglementId.IsNullOrEmpty())
                    {
                        command.SetParam(DbDescription.CFGIP.VueReglement.ModeReglementId, filtre.ModeReglementId);
                    }
                    if (!filtre.BordereauId.IsNullOrEmpty())
                    {
                        command.SetParam(DbDescription.CFGIP.VueReglement.BordereauId, filtre.BordereauId);
                    }
                    if (filtre.Numero != null)
                    {
                        command.SetParam(DbDescription.CFGIP.VueReglement.Numero, filtre.Numero);
                    }
                    if (!string.IsNullOrEmpty(filtre.LibelleTiersPayeurContient))
                    {
                        // The text is wrapped in %, so "Dup" becomes "%Dup%" and matches any label
                        // containing it.
                        command.SetParam(DbDescription.CFGIP.VueReglement.LibelleTiersPayeur, "%" + filtre.LibelleTiersPayeurContient + "%");
                    }
                    // Tous binds nothing, which fits the condition being absent. Comptabilise
                    // binds true and NonComptabilise binds false.
                    if (filtre.ReglementEtatComptabilise == ReglementEtatComptabiliseFiltre.Comptabilise)
                    {
                        command.SetParam(DbDescription.CFGIP.VueReglement.EstComptabilise, true);
                    }
                    else if (filtre.ReglementEtatComptabilise == ReglementEtatComptabiliseFiltre.NonComptabilise)
                    {
                        command.SetParam(DbDescription.CFGIP.VueReglement.EstComptabilise, false);
                    }
                    if (!filtre.EntrepriseId.IsNullOrEmpty())
                    {
                        // The cast unwraps the value whose presence the guard just checked.
                        command.SetParam(DbDescription.CFGIP.VueReglement.EntrepriseTiersId, (Guid)filtre.EntrepriseId);
                    }
                    using (DataAccessReaderResult dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            // One Reglement per row. Its AffectationsReglement list is filled by
                            // the second query.
                            Reglement reglement = CreationReglementAPartirDeReader(dataReader);
                            listeReglement.Add(reglement.Id, reglement);
                        }
                        // On error the method returns with Value still the empty list and the
                        // session uncompleted.
                        if (!result.IsSuccess)
                        {
                            return result;
                        }
                    }
                }

                // With no matching header the second query is skipped, the session is completed,
                // and the empty list is returned.
                if (listeReglement.Values.Count == 0)
                {
                    trans.Complete();
                    return result;
                }

                // Selects allocation columns from VueAffectationReglement together with Date,
                // Montant, EcheancePieceId and TypeAffectationId from VueAffectation, which the
                // join below supplies.
                string querySelectAffectationReglement = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueAffectationReglement, DbDescription.CFGIP.VueAffectationReglement.AffectationId,
                                                                                             DbDescription.CFGIP.VueAffectationReglement.DomaineId, DbDescription.CFGIP.VueAffectationReglement.ReglementId,
                                                                                             DbDescription.CFGIP.VueAffectationReglement.MontantEscompte, DbDescription.CFGIP.VueAffectationReglement.MontantTropPeuRegle,
                                                                                             DbDescription.CFGIP.VueAffectation.Date, DbDescription.CFGIP.VueAffectation.Montant,
                                                                                             DbDescription.CFGIP.VueAffectation.EcheancePieceId, DbDescription.CFGIP.VueAffectation.TypeAffectationId);
                // Joins VueAffectation on DomaineId and on Id equal to AffectationId, pairing each
                // AffectationReglement row with its Affectation row.
                string queryJoinAffectationReglement = string.Format(
                    CultureInfo.InvariantCulture,
                    " INNER JOIN {0} ON {1} = {2} AND {3} = {4} ",
                    DbDescription.CFGIP.VueAffectation.SqlName,
                    DbDescription.CFGIP.VueAffectation.DomaineId.SqlName, DbDescription.CFGIP.VueAffectationReglement.DomaineId.SqlName,
                    DbDescription.CFGIP.VueAffectation.Id.SqlName, DbDescription.CFGIP.VueAffectationReglement.AffectationId.SqlName);

                // The ids of the headers just loaded are bound under the same table-parameter
                // name, so allocations are read only for reglements that passed every header
                // filter.
                List<Guid> listIdReglement = listeReglement.Values.Select(x => x.Id).ToList();
                if (listIdReglement.IsNotNullOrEmpty())
                {
                    queryJoinAffectationReglement += string.Format(
                        CultureInfo.InvariantCulture,
                        " INNER JOIN @ListeReglementId l ON {0}= l.Value AND {1} = l.DomainId ",
                        DbDescription.CFGIP.VueAffectationReglement.ReglementId.SqlName, DbDescription.CFGIP.VueAffectationReglement.DomaineId.SqlName);
                }


                string queryFiltreAffectationReglement = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueAffectationReglement.DomaineId);
                // Sorting by ReglementId makes each reglement's rows contiguous, which the
                // grouping loop below relies on. Only that adjacency matters, not the order of the
                // ids.
                string queryTrierAffectationReglement = " order by " + DbDescription.CFGIP.VueAffectationReglement.ReglementId.Name;

                List<AffectationReglement> listeAffectationReglement = new List<AffectationReglement>();
                // The current group is held in a buffer list plus the ReglementId of the group
                // being filled.
                Guid idReglementPrecedent = Guid.Empty;
                using (DataAccessCommand command = trans.CreateSqlCommand(querySelectAffectationReglement + queryJoinAffectationReglement + queryFiltreAffectationReglement + queryTrierAffectationReglement))
                {
                    command.SetParam(DbDescription.CFGIP.VueAffectationReglement.DomaineId, ServiceContext.Current.DomainId);
                    if (listIdReglement.IsNotNullOrEmpty())
                    {
                        DalHelper.AffecteParametreDomaineGuid(listIdReglement, "ListeReglementId", command);
                    }
                    using (DataAccessReaderResult dataReader = command.ExecuteReader())
                    {
                        // The first row seeds the buffer and the current group id.
                        if (dataReader.Read())
                        {
                            AffectationReglement affectation = CreationAffectationReglementAPartirDeReader(dataReader);
                            listeAffectationReglement.Add(affectation);
                            idReglementPrecedent = affectation.ReglementId;
                        }
                        // Each row either joins the current group or closes it. Example: rows (a1,
                        // R1), (a2, R1), (a3, R2). a2 is added to the buffer; a3 assigns [a1, a2]
                        // to R1, clears the buffer and starts R2 with a3; the flush after the loop
                        // assigns [a3] to R2.
                        while (dataReader.Read())
                        {
                            AffectationReglement affectation = CreationAffectationReglementAPartirDeReader(dataReader);
                            if (object.Equals(affectation.ReglementId, idReglementPrecedent))
                            {
                                listeAffectationReglement.Add(affectation);
                            }
                            else
                            {
                                Reglement reglement;
                                // The buffer is copied into a new list before Clear, because the
                                // buffer is reused for the next group and the assigned list must
                                // not change with it.
                                if (listeReglement.TryGetValue(idReglementPrecedent, out reglement))
                                    reglement.AffectationsReglement = new List<AffectationReglement>(listeAffectationReglement);
                                listeAffectationReglement.Clear();
                                listeAffectationReglement.Add(affectation);
                                idReglementPrecedent = affectation.ReglementId;
                            }
                        }
                        {
                            // Flushes the last group, which no change of ReglementId closes inside
                            // the loop. Reglements with no allocation row are never assigned a
                            // list here.
                            Reglement reglement;
                            if (listeReglement.TryGetValue(idReglementPrecedent, out reglement))
                                reglement.AffectationsReglement = new List<AffectationReglement>(listeAffectationReglement);
                        }
                    }
                }
                // Value is replaced by the dictionary contents only on success. On failure it
                // stays the empty list.
                if (result.IsSuccess)
                {
                    result.Value = listeReglement.Values.ToList();
                    trans.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Maps one row of the first query. Columns are read by Name, and the unpaid date is read
        /// by its alias. MontantTropRegle, Numero, BordereauId and DateImpaye use nullable readers
        /// because they may be null, the unpaid date in particular whenever the left join found no
        /// record.
        /// </summary>
        private static Reglement CreationReglementAPartirDeReader(DataAccessReaderResult dataReader)
        {
            return new Reglement
                {
                    Id = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueReglement.Id.Name),
                    Date = dataReader.GetValue<DateTime>(DbDescription.CFGIP.VueReglement.Date.Name),
                    LibelleTiersPayeur = dataReader.GetStringValue(DbDescription.CFGIP.VueReglement.LibelleTiersPayeur.Name),
                    ModeReglementId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueReglement.ModeReglementId.Name),
                    Montant = dataReader.GetValue<decimal>(DbDescription.CFGIP.VueReglement.Montant.Name),
                    MontantTropRegle = dataReader.GetNullableValue<decimal>(DbDescription.CFGIP.VueReglement.MontantTropRegle.Name),
                    NrReglement = dataReader.GetNullableValue<int>(DbDescription.CFGIP.VueReglement.Numero.Name),
                    PayeurId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueReglement.PayeurId.Name),
                    Reference = dataReader.GetStringValue(DbDescription.CFGIP.VueReglement.Reference.Name),
                    CompteBanque = dataReader.GetStringValue(DbDescription.CFGIP.VueReglement.CompteBanque.Name),
                    EntrepriseTiersId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueReglement.EntrepriseTiersId.Name),
                    DeviseId = dataReader.GetStringValue(DbDescription.CFGIP.VueReglement.DeviseId.Name),
                    BordereauId = dataReader.GetNullableValue<Guid>(DbDescription.CFGIP.VueReglement.BordereauId.Name),
                    EstComptabilise = dataReader.GetValue<bool>(DbDescription.CFGIP.VueReglement.EstComptabilise.Name, false),
                    DateImpaye = dataReader.GetNullableValue<DateTime>(ChampsRenommesReglement.Reglement_ReglementImpaye_Date)
                };
        }

        /// <summary>
        /// Maps one joined allocation row. Id comes from AffectationReglement.AffectationId and Dt
        /// from VueAffectation.Date, the same values that AffecteParametreRequeteAffectation writes
        /// back as Id and Date.
        /// </summary>
        private static AffectationReglement CreationAffectationReglementAPartirDeReader(DataAccessReaderResult dataReader)
        {
            return new AffectationReglement
                {
                    Id = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueAffectationReglement.AffectationId.Name),
                    ReglementId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueAffectationReglement.ReglementId.Name),
                    MontantTropPeuRegle = dataReader.GetNullableValue<decimal>(DbDescription.CFGIP.VueAffectationReglement.MontantTropPeuRegle.Name),
                    MontantEscompte = dataReader.GetNullableValue<decimal>(DbDescription.CFGIP.VueAffectationReglement.MontantEscompte.Name),
                    Dt = dataReader.GetValue<DateTime>(DbDescription.CFGIP.VueAffectation.Date.Name),
                    TypeAffectation = dataReader.GetEnumValue<TypeAffectation>(DbDescription.CFGIP.VueAffectation.TypeAffectationId.Name),
                    Montant = dataReader.GetValue<decimal>(DbDescription.CFGIP.VueAffectation.Montant.Name),
                    EcheancePieceId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueAffectation.EcheancePieceId.Name)
                };
        }

        /// <summary>
        /// Binds every header field by name for the stored procedures, including Id and the current
        /// domain. NrReglement is bound under the Numero column name. Ajouter and Modifier both
        /// depend on this exact set.
        /// </summary>
        private static void AffecteParametreRequeteReglement(Reglement reglement, DataAccessCommand command)
        {
            command.SetParam(DbDescription.CFGIP.Reglement.Id.Name, reglement.Id);
            command.SetParam(DbDescription.CFGIP.Reglement.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.Reglement.Date.Name, reglement.Date);
            command.SetParam(DbDescription.CFGIP.Reglement.LibelleTiersPayeur.Name, reglement.LibelleTiersPayeur);
            command.SetParam(DbDescription.CFGIP.Reglement.ModeReglementId.Name, reglement.ModeReglementId);
            command.SetParam(DbDescription.CFGIP.Reglement.Montant.Name, reglement.Montant);
            command.SetParam(DbDescription.CFGIP.Reglement.MontantTropRegle.Name, reglement.MontantTropRegle);
            command.SetParam(DbDescription.CFGIP.Reglement.Numero.Name, reglement.NrReglement);
            command.SetParam(DbDescription.CFGIP.Reglement.PayeurId.Name, reglement.PayeurId);
            command.SetParam(DbDescription.CFGIP.Reglement.Reference.Name, reglement.Reference);
            command.SetParam(DbDescription.CFGIP.Reglement.CompteBanque.Name, reglement.CompteBanque);
            command.SetParam(DbDescription.CFGIP.Reglement.EntrepriseTiersId.Name, reglement.EntrepriseTiersId);
            command.SetParam(DbDescription.CFGIP.Reglement.DeviseId.Name, reglement.DeviseId);
        }

        private static void AffecteParametreRequeteAffectation(AffectationReglement affectation, DataAccessCommand command, int i)
        {
            string suffixe = i.ToString(CultureInfo.InvariantCulture);
            command.SetParam(DbDescription.CFGIP.Affectation.Id.Name + suffixe, affectation.Id);
            command.SetParam(DbDescription.CFGIP.Affectation.Date.Name + suffixe, affectation.Dt);
            command.SetParam(DbDescription.CFGIP.Affectation.EcheancePieceId.Name + suffixe, affectation.EcheancePieceId);
            command.SetParam(DbDescription.CFGIP.Affectation.Montant.Name + suffixe, affectation.Montant);
            command.SetParam(DbDescription.CFGIP.AffectationReglement.MontantTropPeuRegle.Name + suffixe, affectation.MontantTropPeuRegle);
            command.SetParam(DbDescription.CFGIP.AffectationReglement.MontantEscompte.Name + suffixe, affectation.MontantEscompte);
        }
    
    }
}
