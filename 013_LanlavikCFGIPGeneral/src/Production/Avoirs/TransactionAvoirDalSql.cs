/*
 * Reads, creates, updates, deletes and locks credit-note transactions and the allocations that tie
 * them to instalments, all scoped to the domain id of the current service context. Each public
 * method opens its own CFGIPDataAccessSession around the BusinessResult it returns. It calls
 * Complete only when that result is still successful. Enregistrer and Supprimer first lock through
 * TransactionAvoirService.Verrouiller, then read or test the transaction. Enregistrer then goes to
 * AjouterAvoir or ModifierAvoir, which write the allocations in batches through a temporary table.
 * Every write path that changes allocations ends with ControlerApresModificationTransactionAvoir,
 * which checks the balances of the instalments it touched and turns each mismatch into an error.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Backend DAL des services des transactions d'avoir
    /// </summary>
    /// <remarks>Utilise le DbDescription pour retrouver les noms des colonnes de la BD</remarks>
    public static class TransactionAvoirDalSql
    {
        /// <summary>
        /// Verrouille l'entité
        /// </summary>
        /// <param name="id">Identifiant de la transaction d'avoir</param>
        /// <returns>Le résultat de l'opération</returns>
        public static BusinessResult Verrouiller(Guid id)
        {
            // The result is handed to the session, so failures during the call are read back from
            // result.IsSuccess rather than caught here.
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TransactionAvoirVerrouiller"))
                {
                    // Id and domain id are the only inputs to the lock procedure; the transaction
                    // does not need to exist yet, which lets Enregistrer lock before it knows
                    // whether to insert or update.
                    command.SetParam(DbDescription.CFGIP.TransactionAvoir.Id.Name, id);
                    command.SetParam(DbDescription.CFGIP.TransactionAvoir.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                }

                // Complete is called only on success; when the procedure failed, the session is
                // disposed without it.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Supprimer d'un avoir à partir de son Id
        /// </summary>
        /// <param name="transactionAvoirId">Id de la transation d'avoir</param>
        /// <returns>Succès ou échec de la suppression</returns>
        public static BusinessResult Supprimer(Guid transactionAvoirId)
        {
            BusinessResult result = new BusinessResult();
            // The outer session wraps the lock, the read, the delete and the balance check, and it
            // is completed only when all four succeed.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                // Locking comes first, so the allocations read next cannot change before the
                // delete runs.
                result.Merge(TransactionAvoirService.Verrouiller(transactionAvoirId));
                if (!result.IsSuccess)
                    return result;

                // The allocations are read before the delete because afterwards the instalments
                // they pointed at can no longer be found.
                BusinessResult<TransactionAvoir> resultatTransaction = new TransactionAvoirService().LireParId(transactionAvoirId);
                result.Merge(resultatTransaction);
                if (!result.IsSuccess)
                    return result;

                // The delete procedure gets only the id and the domain id; it is left to the
                // procedure to remove the dependent allocation rows.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TransactionAvoirSupprimer"))
                {
                    command.SetParam(DbDescription.CFGIP.TransactionAvoir.Id.Name, transactionAvoirId);
                    command.SetParam(DbDescription.CFGIP.TransactionAvoir.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                    // An error from the procedure is expected to show up on result through the
                    // session, so it is checked right after execution and the session is left
                    // uncompleted.
                    if (!result.IsSuccess)
                        return result;
                }

                // A transaction without allocations has a null or empty list here, and no
                // instalment check is needed.
                if(resultatTransaction?.Value?.AffectationsAvoir != null &&  resultatTransaction.Value.AffectationsAvoir.Count > 0)
                {
                    // The ids are not deduplicated; two allocations on the same instalment pass
                    // that id twice to the check.
                    IEnumerable<Guid> listeEcheanceImpactee = resultatTransaction.Value.AffectationsAvoir.Select(w => w.EcheancePieceId);
                    result.Merge(ControlerApresModificationTransactionAvoir(listeEcheanceImpactee));
                    if (!result.IsSuccess)
                        return result;
                }

                // Every earlier failure already returned, so this test only guards the final
                // Complete.
                if (result.IsSuccess)
                    session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Retourne une transaction d'avoir
        /// </summary>
        /// <param name="id">Identifiant de la transaction d'avoir à retourner</param>
        /// <returns>Le résultat d'opération</returns>
        public static BusinessResult<TransactionAvoir> LireParId(Guid id)
        {
            BusinessResult<TransactionAvoir> result = new BusinessResult<TransactionAvoir>();
            // Builds one SELECT over the transaction view, left-joined to the credit allocation
            // view and then to the allocation view, filtered by domain id and transaction id.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                StringBuilder selectQuery = new StringBuilder();
                selectQuery.Append("SELECT ");

                selectQuery.Append(DbDescription.CFGIP.VueTransactionAvoir.Id.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueTransactionAvoir.Numero.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueTransactionAvoir.Date.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueTransactionAvoir.Montant.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueTransactionAvoir.Reference.SqlName + ", ");
                // AppendLine ends the transaction columns with a line break; the comma after it
                // continues the column list with the allocation columns.
                selectQuery.AppendLine(DbDescription.CFGIP.VueTransactionAvoir.DtSystemecreation.SqlName + ", ");

                selectQuery.Append(DbDescription.CFGIP.VueAffectationAvoir.AffectationId.SqlName + ", ");
                // Allocation amount is aliased MontantAffectation so the reader can tell it from
                // the transaction's own Montant column.
                selectQuery.Append(DbDescription.CFGIP.VueAffectation.Montant.SqlName + " AS MontantAffectation, ");
                selectQuery.Append(DbDescription.CFGIP.VueAffectation.EcheancePieceId.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAffectation.Date.SqlName + ", ");

                selectQuery.Append(DbDescription.CFGIP.VueAffectationAvoir.AvoirId.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAffectationAvoir.TransactionAvoirId.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAffectationAvoir.MontantTropPeuRegle.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAffectationAvoir.MontantEscompte.SqlName + ", ");
                selectQuery.Append(DbDescription.CFGIP.VueAffectationAvoir.EstAnnulation.SqlName);

                StringBuilder fromQuery = new StringBuilder();
                // The FROM clause is built separately because JoinQueryHelper appends its joins to
                // the text that ends with it.
                fromQuery.AppendLine(" FROM " + DbDescription.CFGIP.VueTransactionAvoir.SqlName);
                // A left outer join keeps the transaction row when it has no allocations; that row
                // then has a null AvoirId.
                string fullQuery =
                    JoinQueryHelper.AddJoinToQuery(selectQuery.ToString() + fromQuery,
                                                   JoinType.LeftOuterJoin,
                                                   DbDescription.CFGIP.VueAffectationAvoir,
                                                   new List<DataAccessFieldDescription>
                                                    {
                                                       DbDescription.CFGIP.VueAffectationAvoir.DomaineId,
                                                       DbDescription.CFGIP.VueAffectationAvoir.TransactionAvoirId,
                                                    },
                                                   new List<DataAccessFieldDescription>
                                                    {
                                                       DbDescription.CFGIP.VueTransactionAvoir.DomaineId,
                                                       DbDescription.CFGIP.VueTransactionAvoir.Id,
                                                    }
                                                  );
                // The second join matches on domain id plus AffectationId, so each credit
                // allocation row picks up its date, amount and instalment.
                fullQuery = JoinQueryHelper.AddJoinToQuery(fullQuery.ToString(),
                                                           JoinType.LeftOuterJoin,
                                                           DbDescription.CFGIP.VueAffectation,
                                                            new List<DataAccessFieldDescription>
                                                            {
                                                               DbDescription.CFGIP.VueAffectationAvoir.DomaineId,
                                                               DbDescription.CFGIP.VueAffectationAvoir.AffectationId,
                                                            },
                                                           new List<DataAccessFieldDescription>
                                                            {
                                                               DbDescription.CFGIP.VueAffectation.DomaineId,
                                                               DbDescription.CFGIP.VueAffectation.Id,
                                                            }
                                                           );
                // The domain condition starts the WHERE clause from an empty string; the id
                // condition is then appended after a literal AND.
                StringBuilder whereQuery = new StringBuilder(WhereQueryHelper
                    .AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueTransactionAvoir.DomaineId));
                whereQuery.Append(" AND ");
                whereQuery.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueTransactionAvoir.Id,
                    SQLComparisonOperator.Equal, DbDescription.CFGIP.VueTransactionAvoir.Id.ParameterName));

                using (DataAccessCommand command = session.CreateSqlCommand(string.Empty))
                {
                    // The command is created empty and its text is set afterwards, once the joins
                    // and the WHERE clause are complete.
                    command.CommandText = fullQuery + whereQuery;
                    command.SetParam(DbDescription.CFGIP.VueTransactionAvoir.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueTransactionAvoir.Id, id);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // The query returns one row per allocation, or a single row when there is
                        // none; no rows at all leaves Value null, which means not found.
                        while (reader.Read())
                        {
                            // The transaction fields repeat on every row, so they are read only
                            // from the first row; Date is cut to the day.
                            if (result.Value == null)
                            {
                                result.Value = new TransactionAvoir
                                {
                                    Id = reader.GetGuidValue(DbDescription.CFGIP.VueTransactionAvoir.Id.Name),
                                    Numero = reader.GetValue<int>(DbDescription.CFGIP.VueTransactionAvoir.Numero.Name),
                                    Date = reader.GetValue<DateTime>(DbDescription.CFGIP.VueTransactionAvoir.Date.Name).Date,
                                    Montant = reader.GetValue<decimal>(DbDescription.CFGIP.VueTransactionAvoir.Montant.Name),
                                    Reference = reader.GetStringValue(DbDescription.CFGIP.VueTransactionAvoir.Reference.Name)
                                };
                            }

                            // Rows whose AvoirId is null or empty come from the outer join and
                            // hold no allocation, so they add nothing to the list.
                            if (!reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueAffectationAvoir.AvoirId.Name).IsNullOrEmpty())
                            {
                                // The list is created on the first allocation, so a transaction
                                // with none keeps AffectationsAvoir null rather than empty.
                                if(result.Value.AffectationsAvoir == null)
                                    result.Value.AffectationsAvoir = new List<AffectationAvoir>();

                                // For example, three joined rows with AvoirId set give one
                                // TransactionAvoir with three allocations; discount and
                                // underpayment amounts stay null when the columns are null.
                                result.Value.AffectationsAvoir.Add(new AffectationAvoir()
                                {
                                    Dt = reader.GetValue<DateTime>(DbDescription.CFGIP.VueAffectation.Date.Name).Date,
                                    EcheancePieceId = reader.GetGuidValue(DbDescription.CFGIP.VueAffectation.EcheancePieceId.Name),
                                    Id = reader.GetGuidValue(DbDescription.CFGIP.VueAffectationAvoir.AffectationId.Name),
                                    Montant = reader.GetValue<decimal>("MontantAffectation"),
                                    AvoirId = reader.GetGuidValue(DbDescription.CFGIP.VueAffectationAvoir.AvoirId.Name),
                                    TransactionAvoirId = reader.GetGuidValue(DbDescription.CFGIP.VueAffectationAvoir.TransactionAvoirId.Name),
                                    MontantEscompte = reader.GetNullableValue<decimal>(DbDescription.CFGIP.VueAffectationAvoir.MontantEscompte.Name),
                                    MontantTropPeuRegle = reader.GetNullableValue<decimal>(DbDescription.CFGIP.VueAffectationAvoir.MontantTropPeuRegle.Name),
                                    EstAnnulation = reader.GetValue<bool>(DbDescription.CFGIP.VueAffectationAvoir.EstAnnulation.Name)
                                });
                            } 
                        }
                    }
                }

                // A read-only query still completes the session when it succeeds, as the write
                // paths do.
                if (result.IsSuccess)
                    session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Ajouter ou modifier un avoir
        /// </summary>
        /// <param name="transactionAvoir">L'avoir à enregistrer</param>
        /// <returns>Le résultat</returns>
        public static BusinessResult<TransactionAvoir> Enregistrer(TransactionAvoir transactionAvoir)
        {
            // A null argument is rejected before any session is opened.
            Requires.NotNull(transactionAvoir, nameof(transactionAvoir));

            BusinessResult<TransactionAvoir> result = new BusinessResult<TransactionAvoir>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                // Locking on the incoming id comes before the existence test, so two saves of the
                // same transaction cannot both see it as missing and both insert it.
                result.Merge(TransactionAvoirService.Verrouiller(transactionAvoir.Id));
                if (!result.IsSuccess)
                    return result;

                // Exister runs in its own session and reports failures through its result, which
                // is merged here before its value is used.
                BusinessResult<bool> resultExisteAvoir = Exister(transactionAvoir.Id);
                result.Merge(resultExisteAvoir);
                if (!result.IsSuccess)
                    return result;

                // An existing id takes the update path, which also merges, inserts and deletes
                // allocations; a new id takes the insert path.
                if (resultExisteAvoir.Value)
                {
                    result.Merge(ModifierAvoir(transactionAvoir));
                }
                else
                {
                    result.Merge(AjouterAvoir(transactionAvoir));
                }

                // The outer session is completed only when the chosen path succeeded, including
                // its instalment balance check.
                if(result.IsSuccess)
                    session.Complete();
            }

            return result;
        }

        /// <summary>
        /// Inserts the transaction header through a stored procedure and then inserts every
        /// allocation in one SQL batch, after which the touched instalments are checked.
        /// </summary>
        public static BusinessResult AjouterAvoir(TransactionAvoir transactionAvoir)
        {
            Requires.NotNull(transactionAvoir, nameof(transactionAvoir));

            BusinessResult result = new BusinessResult();
            // The HashSet removes repeated instalments; for example, three allocations on two
            // instalments send two ids to the check.
            HashSet<Guid> listeEcheanceImpactee = transactionAvoir.AffectationsAvoir != null
                ? new HashSet<Guid>(transactionAvoir.AffectationsAvoir.Select(w => w.EcheancePieceId))
                : new HashSet<Guid>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                // The header procedure receives id, domain id, number, amount, date and reference
                // from AffecterParametreRequeteTransactionAvoir.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TransactionAvoirAjouter"))
                {
                    AffecterParametreRequeteTransactionAvoir(transactionAvoir, command);
                    command.ExecuteNonQuery();
                    if (!result.IsSuccess)
                        return result;
                }

                // With no allocations the batch is skipped, and the check below returns at once on
                // the empty set.
                if (transactionAvoir.AffectationsAvoir != null && transactionAvoir.AffectationsAvoir.Count > 0)
                {
                    using (DataAccessCommand command = session.CreateSqlCommand(string.Empty))
                    {
                        // The parameter list starts empty because the batch adds one numbered set
                        // of parameters per allocation.
                        command.Parameters.Clear();

                        // The temporary table holds one row per allocation with every column the
                        // three inserts below need.
                        StringBuilder stbTempTable = DonnerRequeteTableTempPourAffectation(transactionAvoir, command, "#TempAffectationAvoir");

                        // Affectation rows are written first, then OperationAvoir rows with the
                        // same id, then AffectationAvoir rows that carry both ids.
                        stbTempTable.AppendLine(@"INSERT INTO CFGIP.Affectation(DomaineId, Id, Date, Montant, EcheancePieceId, TypeAffectationId) Select DomaineId, AffectationId, Date, Montant, EcheancePieceId, TypeAffectationId FROM #TempAffectationAvoir");
                        stbTempTable.AppendLine(@"INSERT INTO CFGIP.OperationAvoir(DomaineId, Id, TypeOperationAvoirId, AvoirId, Date, Montant, DateCreation) select DomaineId, OperationAvoirId, TypeOperationAvoirId, AvoirId, Date, Montant, CURRENT_TIMESTAMP FROM #TempAffectationAvoir");
                        stbTempTable.AppendLine(@"INSERT INTO CFGIP.AffectationAvoir(DomaineId, AffectationId, OperationAvoirId, AvoirId, TransactionAvoirId, MontantEscompte, MontantTropPeuRegle) select DomaineId, AffectationId, OperationAvoirId, AvoirId, TransactionAvoirId, MontantEscompte, MontantTropPeuRegle FROM #TempAffectationAvoir");
                        
                        // @DomaineId is set once and shared by every VALUES row of the temporary
                        // table.
                        command.SetParam(DbDescription.CFGIP.Affectation.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        command.CommandText = stbTempTable.ToString();
                        command.ExecuteNonQuery();
                    }
                    // A failed batch leaves result unsuccessful, so the method returns before the
                    // check and without completing the session.
                    if (!result.IsSuccess)
                        return result;
                }

                // The check runs inside this session after the inserts, so it sees the new
                // allocations when it computes the instalment balances.
                BusinessResult resultatControle =  ControlerApresModificationTransactionAvoir(listeEcheanceImpactee);
                result.Merge(resultatControle);
                if (!result.IsSuccess)
                    return result;

                if (result.IsSuccess)
                    session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Appends to a new builder a statement that creates the temporary table empty, then one
        /// INSERT per allocation, and binds each allocation's values under parameters numbered by
        /// its index in the list.
        /// </summary>
        private static StringBuilder DonnerRequeteTableTempPourAffectation(TransactionAvoir transactionAvoir, DataAccessCommand command, string nomTableTemp)
        {
            StringBuilder stbTempTable = new StringBuilder();
            // The SELECT copies the column types of Affectation and AffectationAvoir;
            // TypeOperationAvoirId has no source column, so its type comes from the CAST of NULL.
            stbTempTable.AppendLine("SELECT A.DomaineId, A.Id AS AffectationId, A.Id AS OperationAvoirId, A.Date, A.Montant,A.EcheancePieceId, A.TypeAffectationId, R.MontantEscompte, R.MontantTropPeuRegle, R.AvoirId, R.TransactionAvoirId, CAST(NULL  AS NVARCHAR(5)) As TypeOperationAvoirId");
            // SELECT INTO creates the temporary table, which the same batch must then fill and
            // read.
            stbTempTable.AppendLine("INTO " + nomTableTemp);
            stbTempTable.AppendLine("FROM CFGIP.Affectation A ");
            stbTempTable.AppendLine("INNER JOIN  CFGIP.AffectationAvoir R ON A.DomaineId = R.DomaineId AND A.ID = R.AffectationId ");
            // The condition 1 = 2 is always false, so the table is created with the right columns
            // but no rows.
            stbTempTable.AppendLine("WHERE A.DomaineId = @DomaineId AND 1 = 2 ");
            // The loop assumes AffectationsAvoir is not null; both callers test this before
            // calling.
            for (int i = 0; i < transactionAvoir.AffectationsAvoir.Count; i++)
            {
                stbTempTable.AppendLine($@"INSERT INTO {nomTableTemp}(DomaineId, AffectationId, OperationAvoirId, Date, Montant, TypeAffectationId, EcheancePieceId, AvoirId, TransactionAvoirId, MontantEscompte, MontantTropPeuRegle, TypeOperationAvoirId) ");
                // Row i uses the literal placeholders @Id{i}, @Date{i} and the rest, while the
                // parameters are bound under DbDescription names plus i, so those names must match
                // the literals. The id is used twice, so the allocation and its operation share
                // one Guid.
                stbTempTable.AppendFormat(CultureInfo.InvariantCulture, "VALUES (@DomaineId, @Id{0}, @Id{0}, @Date{0}, @Montant{0}," + DbDescription.CFGIP.Affectation.TypeAffectationId.ParameterName + ", @EcheancePieceId{0}, @AvoirId{0}, @TransactionAvoirId{0}, @MontantEscompte{0}, @MontantTropPeuRegle{0}, " + DbDescription.CFGIP.OperationAvoir.TypeOperationAvoirId.ParameterName + ")", i);
                stbTempTable.AppendLine();
                // For two allocations this binds @Id0, @Date0 and the rest, then @Id1, @Date1 and
                // the rest, all on the one command.
                AffecteParametreRequeteAffectation(transactionAvoir.AffectationsAvoir[i], command, i);
            }
            // The allocation type and operation type are the same for every row, so each is bound
            // once as a single parameter shared by all rows.
            command.SetParam(DbDescription.CFGIP.Affectation.TypeAffectationId.ParameterName, TypeAffectation.Avoir.GetDataValue());
            command.SetParam(DbDescription.CFGIP.OperationAvoir.TypeOperationAvoirId.ParameterName, TypeOperationAvoir.AffectationEcheance.GetDataValue());
            return stbTempTable;
        }

        private static void AffecteParametreRequeteAffectation(AffectationAvoir affectation, DataAccessCommand command, int i)
        {
            // The index is formatted with the invariant culture so that the parameter names match
            // the numbers written by AppendFormat.
            string index = i.ToString(CultureInfo.InvariantCulture);
            // The allocation date is taken from Dt and bound under the Affectation.Date name.
            command.SetParam($"{DbDescription.CFGIP.Affectation.Id.Name}{index}", affectation.Id);
            command.SetParam($"{DbDescription.CFGIP.Affectation.Date.Name}{index}", affectation.Dt);
            command.SetParam($"{DbDescription.CFGIP.Affectation.EcheancePieceId.Name}{index}", affectation.EcheancePieceId);
            command.SetParam($"{DbDescription.CFGIP.Affectation.Montant.Name}{index}", affectation.Montant);

            // These four parameters feed the AffectationAvoir columns; discount and underpayment
            // may be null.
            command.SetParam($"{DbDescription.CFGIP.AffectationAvoir.AvoirId.Name}{index}", affectation.AvoirId);
            command.SetParam($"{DbDescription.CFGIP.AffectationAvoir.TransactionAvoirId.Name}{index}", affectation.TransactionAvoirId);
            command.SetParam($"{DbDescription.CFGIP.AffectationAvoir.MontantTropPeuRegle.Name}{index}", affectation.MontantTropPeuRegle);
            command.SetParam($"{DbDescription.CFGIP.AffectationAvoir.MontantEscompte.Name}{index}", affectation.MontantEscompte);
        }

        /// <summary>
        /// Updates the header through a stored procedure, then merges the allocations into the
        /// three tables. It deletes the allocations that were dropped from the list, rejects
        /// allocation ids that belong to another transaction, and checks every instalment touched.
        /// </summary>
        public static BusinessResult ModifierAvoir(TransactionAvoir transactionAvoir)
        {
            Requires.NotNull(transactionAvoir, nameof(transactionAvoir));

            BusinessResult result = new BusinessResult();
            // The set starts with the instalments of the new allocations and later gains those of
            // the deleted ones, so both old and new instalments are checked.
            HashSet<Guid> listeEcheanceImpactee = transactionAvoir.AffectationsAvoir != null
                ? new HashSet<Guid>(transactionAvoir.AffectationsAvoir.Select(w => w.EcheancePieceId))
                : new HashSet<Guid>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TransactionAvoirModifier"))
                {
                    AffecterParametreRequeteTransactionAvoir(transactionAvoir, command);
                    // The shared setter adds Numero, but it is removed before the call, so the
                    // modify procedure never receives the transaction number.
                    int indexNumero = command.Parameters.IndexOf(DbDescription.CFGIP.TransactionAvoir.Numero.Name);
                    if (indexNumero != -1)
                    {
                        command.Parameters.RemoveAt(indexNumero);
                    }
                    command.ExecuteNonQuery();
                    if (!result.IsSuccess)
                        return result;
                }

                // When the new list is null or empty the merge and the delete are skipped, so an
                // update with no allocations leaves the existing ones in place.
                if(transactionAvoir.AffectationsAvoir != null && transactionAvoir.AffectationsAvoir.Count > 0)
                {
                    using (DataAccessCommand command = session.CreateSqlCommand(string.Empty))
                    {
                        // The same temporary table as in AjouterAvoir is built, so the merges
                        // below read one source row per allocation.
                        StringBuilder stbTempTable = DonnerRequeteTableTempPourAffectation(transactionAvoir, command, 
                                                                                                    "#TempAffectationAvoir");
                        // Matching on domain id and allocation id updates amount, date and
                        // instalment of existing rows and inserts new ones; the allocation type is
                        // set only on insert.
                        stbTempTable.AppendLine(@" Merge CFGIP.Affectation AS TableCible");
                        stbTempTable.AppendLine(@" Using(SELECT DomaineId, AffectationId, Date, Montant,EcheancePieceId, TypeAffectationId  FROM #TempAffectationAvoir) AS TableSource");
                        stbTempTable.AppendLine(@" On TableCible.DomaineId = TableSource.DomaineId AND TableCible.Id = TableSource.AffectationId");
                        stbTempTable.AppendLine(@" WHEN MATCHED");
                        stbTempTable.AppendLine(@" THEN  UPDATE SET Montant = TableSource.Montant, Date = TableSource.Date, EcheancePieceId = TableSource.EcheancePieceId");
                        stbTempTable.AppendLine(@" WHEN NOT MATCHED by Target");
                        stbTempTable.AppendLine(@" THEN INSERT(DomaineId, Id, Montant, Date, EcheancePieceId, TypeAffectationId) VALUES(TableSource.DomaineId, TableSource.AffectationId, TableSource.Montant, TableSource.Date, TableSource.EcheancePieceId, TableSource.TypeAffectationId);");

                        // The operation rows are matched by the shared id; an existing row gets
                        // new amount, date and credit, and a new row gets the current time as
                        // DateCreation.
                        stbTempTable.AppendLine(@" Merge CFGIP.OperationAvoir AS TableCible");
                        stbTempTable.AppendLine(@" Using(SELECT DomaineId, OperationAvoirId, Date, Montant,AvoirId, TypeOperationAvoirId  FROM #TempAffectationAvoir) AS TableSource");
                        stbTempTable.AppendLine(@" On TableCible.DomaineId = TableSource.DomaineId AND TableCible.Id = TableSource.OperationAvoirId");
                        stbTempTable.AppendLine(@" WHEN MATCHED");
                        stbTempTable.AppendLine(@" THEN  UPDATE SET Montant = TableSource.Montant, Date = TableSource.Date, AvoirId = TableSource.AvoirId");
                        stbTempTable.AppendLine(@" WHEN NOT MATCHED by Target");
                        stbTempTable.AppendLine(@" THEN INSERT(DomaineId, Id, Montant, Date, AvoirId, TypeOperationAvoirId, DateCreation) VALUES (TableSource.DomaineId, TableSource.OperationAvoirId, TableSource.Montant, TableSource.Date, TableSource.AvoirId, TableSource.TypeOperationAvoirId, CURRENT_TIMESTAMP);");
                        
                        // Each row recorded here holds the old allocation id, the new allocation
                        // id and the old transaction id of a row that was updated, inserted or
                        // deleted below.
                        stbTempTable.AppendLine(@" create table #ligneSupprimee (DomaineId int, AffectationSupprimeeId uniqueidentifier, AffectationAjouteeId uniqueidentifier, TransactionAvoirSupprimeId uniqueidentifier)");
                        // On AffectationAvoir the match uses domain id and allocation id only, so
                        // an allocation already attached to another transaction is matched too.
                        stbTempTable.AppendLine(@" Merge CFGIP.AffectationAvoir AS TableCible");
                        stbTempTable.AppendLine(@" Using(SELECT DomaineId, AffectationId, OperationAvoirId, Date, Montant, EcheancePieceId, TypeAffectationId, MontantEscompte, MontantTropPeuRegle,  AvoirId, TransactionAvoirId FROM #TempAffectationAvoir) AS TableSource");
                        stbTempTable.AppendLine(@" On TableCible.DomaineId = TableSource.DomaineId AND TableCible.AffectationId = TableSource.AffectationId");
                        stbTempTable.AppendLine(@" WHEN MATCHED");
                        // A matched row keeps its TransactionAvoirId; only the discount and
                        // underpayment amounts are updated.
                        stbTempTable.AppendLine(@" THEN  UPDATE SET MontantEscompte = TableSource.MontantEscompte, MontantTropPeuRegle = TableSource.MontantTropPeuRegle");
                        stbTempTable.AppendLine(@" WHEN NOT MATCHED by Target");
                        stbTempTable.AppendLine(@" THEN INSERT(DomaineId, AffectationId, OperationAvoirId, MontantEscompte, MontantTropPeuRegle, AvoirId, TransactionAvoirId) VALUES(TableSource.DomaineId, TableSource.AffectationId, TableSource.OperationAvoirId, TableSource.MontantEscompte, TableSource.MontantTropPeuRegle, TableSource.AvoirId, TableSource.TransactionAvoirId)");
                        // An updated row records both ids and its old transaction; an inserted row
                        // has no deleted values, so its old id and old transaction are null.
                        stbTempTable.AppendLine(@" OUTPUT ISNULL(inserted.DomaineId, deleted.DomaineId), deleted.AffectationId, Inserted.AffectationId, Deleted.TransactionAvoirId  into #ligneSupprimee(DomaineId, AffectationSupprimeeId, AffectationAjouteeId, TransactionAvoirSupprimeId) ;");
                        // Allocations of this transaction that are missing from the temporary
                        // table are deleted, and their rows are recorded with a null new id.
                        stbTempTable.AppendLine("DELETE [CFGIP].[AffectationAvoir]");
                        stbTempTable.AppendLine(@" OUTPUT deleted.DomaineId, deleted.AffectationId, null, Deleted.TransactionAvoirId  into #ligneSupprimee(DomaineId, AffectationSupprimeeId, AffectationAjouteeId, TransactionAvoirSupprimeId)");
                        stbTempTable.AppendLine("FROM [CFGIP].[AffectationAvoir] AFFAV");
                        stbTempTable.AppendLine($"LEFT JOIN #TempAffectationAvoir ON #TempAffectationAvoir.DomaineId = AFFAV.DomaineId AND #TempAffectationAvoir.AffectationId = AFFAV.AffectationId");
                        // The left join with IS NULL keeps only the rows that have no match in the
                        // new list.
                        stbTempTable.AppendLine($"WHERE [AFFAV].[DomaineId] =  @DomaineId AND [AFFAV].[TransactionAvoirId] = @TransactionAvoirId AND #TempAffectationAvoir.DomaineId IS NULL;");
                        // The instalment ids are read through Affectation before the Affectation
                        // rows are deleted below; DISTINCT gives each instalment once.
                        stbTempTable.AppendLine(@" SELECT DISTINCT AF.EcheancePieceId INTO #echeanceSupprimee FROM #ligneSupprimee LS INNER JOIN CFGIP.Affectation AF ON AF.DomaineId = LS.DomaineId AND AF.Id = LS.AffectationSupprimeeId WHERE LS.DomaineId = @DomaineId;");
                        // Only rows with a null new id, meaning rows that were deleted, lose their
                        // Affectation row; updated rows keep theirs.
                        stbTempTable.AppendLine(@" delete CFGIP.Affectation");
                        stbTempTable.AppendLine(@" from CFGIP.Affectation A");
                        stbTempTable.AppendLine(@" inner join #ligneSupprimee l on A.DomaineId = l.DomaineId AND A.Id = l.AffectationSupprimeeId");
                        stbTempTable.AppendLine(@" where l.DomaineId = @DomaineId AND l.AffectationSupprimeeId IS NOT NULL AND l.AffectationAjouteeId IS NULL;");
                        // Because operation and allocation share one id, the deleted allocation id
                        // also selects its OperationAvoir row.
                        stbTempTable.AppendLine(@" delete CFGIP.OperationAvoir");
                        stbTempTable.AppendLine(@" from CFGIP.OperationAvoir OAR");
                        stbTempTable.AppendLine(@" inner join #ligneSupprimee l on OAR.DomaineId = l.DomaineId AND OAR.Id = l.AffectationSupprimeeId");
                        stbTempTable.AppendLine(@" where l.DomaineId = @DomaineId AND l.AffectationSupprimeeId IS NOT NULL AND l.AffectationAjouteeId IS NULL;");

                        // The first result set lists updated allocations whose old transaction
                        // differs from this one; for example, an id already attached to
                        // transaction B, resubmitted for A, is returned here.
                        stbTempTable.AppendLine(@"SELECT AffectationSupprimeeId FROM #ligneSupprimee WHERE TransactionAvoirSupprimeId IS NOT NULL AND TransactionAvoirSupprimeId <> @TransactionAvoirId;");
                        // The second result set returns the instalment ids captured before the
                        // deletes above ran, so removed allocations are still included.
                        stbTempTable.AppendLine(@"SELECT EcheancePieceId FROM #echeanceSupprimee;");

                        // Two named parameters are needed: @DomaineId throughout the batch and
                        // @TransactionAvoirId for the delete and the final filter.
                        command.SetParam(DbDescription.CFGIP.Affectation.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.AffectationAvoir.TransactionAvoirId.Name, transactionAvoir.Id);
                        command.CommandText = stbTempTable.ToString();
                        // Statements without a SELECT produce no result sets, so the reader first
                        // sees the conflicting allocations and then the instalments.
                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Each conflicting allocation adds one error with its id formatted
                                // into the message.
                                result.AddError(BusinessErrorKindsCFGIP.TransactionAvoirModificationAffectationAutreTransaction, 
                                    ApplicationResources.Instance.GetString("CFGIP.General.Reglements.ErreursTransactionAvoir.TransactionAvoirModificationAffectationAutreTransactionFmt", 
                                                                                        reader.GetGuidValue("AffectationSupprimeeId")));
                            }

                            // NextResult must be called even when the first set was empty, to
                            // reach the instalment ids.
                            reader.NextResult();
                            while(reader.Read())
                            {
                                // Adding to the HashSet ignores instalments that are already in
                                // the set from the new allocations.
                                listeEcheanceImpactee.Add(reader.GetGuidValue("EcheancePieceId"));
                            }
                        }
                        // Any conflict error makes the method return here, so the check is skipped
                        // and the session is not completed.
                        if (!result.IsSuccess)
                            return result;
                    }
                }

                // The check covers the union of new and deleted instalments, and it runs after the
                // merge inside this session.
                BusinessResult resultatControle = ControlerApresModificationTransactionAvoir(listeEcheanceImpactee);
                result.Merge(resultatControle);
                if (!result.IsSuccess)
                    return result;

                if (result.IsSuccess)
                    session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Binds the header fields shared by the insert and modify procedures; ModifierAvoir
        /// removes Numero afterwards.
        /// </summary>
        private static void AffecterParametreRequeteTransactionAvoir(TransactionAvoir avoir, DataAccessCommand command)
        {
            command.SetParam(DbDescription.CFGIP.TransactionAvoir.Id.Name, avoir.Id);
            command.SetParam(DbDescription.CFGIP.TransactionAvoir.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.TransactionAvoir.Numero.Name, avoir.Numero);
            command.SetParam(DbDescription.CFGIP.TransactionAvoir.Montant.Name, avoir.Montant);
            command.SetParam(DbDescription.CFGIP.TransactionAvoir.Date.Name, avoir.Date);
            command.SetParam(DbDescription.CFGIP.TransactionAvoir.Reference.Name, avoir.Reference);
        }

        /// <summary>
        /// Tests for a transaction with this id in the current domain by selecting only its id from
        /// the view.
        /// </summary>
        public static BusinessResult<bool> Exister(Guid id)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                StringBuilder selectQuery = new StringBuilder();
                selectQuery.Append("SELECT ");
                // Only the id is selected, since only whether a row exists is used.
                selectQuery.Append(DbDescription.CFGIP.VueTransactionAvoir.Id.SqlName + " ");

                selectQuery.Append("FROM " + DbDescription.CFGIP.VueTransactionAvoir.SqlName);

                StringBuilder whereQuery = new StringBuilder(WhereQueryHelper
                    .AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueTransactionAvoir.DomaineId));
                whereQuery.Append(" AND ");
                whereQuery.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueTransactionAvoir.Id,
                    SQLComparisonOperator.Equal, DbDescription.CFGIP.VueTransactionAvoir.Id.ParameterName));

                using (DataAccessCommand command = session.CreateSqlCommand(selectQuery.ToString() + whereQuery.ToString()))
                {
                    command.SetParam(DbDescription.CFGIP.VueTransactionAvoir.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueTransactionAvoir.Id, id);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Value is true when at least one row comes back and false otherwise; an
                        // error during the query is read from the result, not from this value.
                        result.Value = reader.Read();
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets EstAnnulation to true on every AffectationAvoir row, in the current domain, that
        /// belongs to the cancelled transaction or to its counter-transaction.
        /// </summary>
        public static BusinessResult MarquerAffectationAnnule(Guid idTransactionAnnule, Guid idContreTransaction)
        {
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                // The UPDATE sets a single column, EstAnnulation, from the parameter bound further
                // down.
                string updateQuery = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.AffectationAvoir,
                                                                         DbDescription.CFGIP.AffectationAvoir.EstAnnulation);

                // The domain condition starts the WHERE clause; the two transaction conditions
                // follow it inside parentheses.
                StringBuilder whereQuery = new StringBuilder(
                                                    WhereQueryHelper.AddParamConditionToWhereClause(
                                                        WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.AffectationAvoir.DomaineId),
                                                                                                         DbDescription.CFGIP.AffectationAvoir.DomaineId));

                // The parentheses keep the OR inside the domain filter; without them, rows of the
                // counter-transaction in any domain would match.
                whereQuery.Append(" AND (");
                whereQuery.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.AffectationAvoir.TransactionAvoirId, SQLComparisonOperator.Equal, "@transactionAnnulee"));
                whereQuery.Append(" OR ");
                whereQuery.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.AffectationAvoir.TransactionAvoirId, SQLComparisonOperator.Equal, "@transactionAnnulation"));
                whereQuery.Append(')');

                updateQuery += whereQuery.ToString();

                using (DataAccessCommand command = session.CreateSqlCommand(updateQuery))
                {
                    command.SetParam(DbDescription.CFGIP.AffectationAvoir.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    command.SetParam("@transactionAnnulee", idTransactionAnnule);
                    command.SetParam("@transactionAnnulation", idContreTransaction);
                    // For example, with cancelled transaction A and counter-transaction B, all
                    // allocations of both are flagged in one statement.
                    command.SetParam(DbDescription.CFGIP.AffectationAvoir.EstAnnulation, true);

                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                    session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Asks EcheancePieceService to check the given instalments and turns each instalment
        /// reported back into a business error with its amounts.
        /// </summary>
        private static BusinessResult ControlerApresModificationTransactionAvoir(IEnumerable<Guid> listeEcheanceImpactee)
        {
            BusinessResult result = new BusinessResult();

            // A null or empty list returns a successful result without calling the service.
            if (listeEcheanceImpactee == null || !listeEcheanceImpactee.Any())
                return result;

            // A failed service call is merged and returned before Value is read.
            BusinessResult<List<EcheanceErreur>> erreurs = new EcheancePieceService().ControlerEcheances(listeEcheanceImpactee.ToList());
            result.Merge(erreurs);
            if (!result.IsSuccess)
                return result;

            // An empty error list means every instalment balances, and the result stays
            // successful.
            if (erreurs.Value.Any())
            {
                foreach(EcheanceErreur erreur in erreurs.Value)
                {
                    // Missing amounts are shown as zero through GetValueOrDefault; for example, an
                    // allocated amount of null is formatted as 0.
                    result.AddError(BusinessErrorKindsCFGIP.ReglementSurAffectationEcheance,
                        ApplicationResources.Instance.GetString("CFGIP.General.Production.Avoirs.ErreursTransactionAvoir.TransactionAvoirSoldeEcheanceIncorrectFmt", erreur.MontantAffecte.GetValueOrDefault(), erreur.NrPiece, erreur.MontantEcheance.GetValueOrDefault()));
                }

                // All errors are added before returning, so the caller sees every unbalanced
                // instalment, not just the first.
                return result;
            }

            return result;
        }
    }
}
