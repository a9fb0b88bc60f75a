/*
 * Records and reads affectations that fall outside the accounts, of two kinds: those made on a
 * credit-note operation (avoir) and those made on a due-date piece (échéance). Each method opens
 * its own CFGIPDataAccessSession tied to the BusinessResult it returns. It calls Complete on that
 * session only when the result holds no error. Inserts go through stored procedures. Reads and
 * existence checks build SQL text with the join and where helpers, and filter every query on the
 * domain taken from ServiceContext.Current rather than from the caller.
 */
namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.Common.DbDescription;
    using Lanlavik.Data;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Data.SqlClient;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public static class AffectationExtraComptableDAL
    {
        /// <summary>
        /// Inserts an affectation on a credit note through the stored procedure
        /// CFGIP.OperationAvoirExtraComptableAjouter. The parameter names come from two table
        /// descriptions: the affectation's Id is sent as OperationAvoirId, and its PieceId as the
        /// credit note's AvoirId.
        /// </summary>
        public static BusinessResult AjouterAffectationSurAvoir(AffectationExtraComptable affectation)
        {
            // A null affectation is rejected before any session or command is opened.
            Requires.NotNull(affectation, "affectation");
            BusinessResult businessResult = new BusinessResult();
            // The session is built around the same result object that is returned, and the using
            // block disposes it whether or not Complete was reached.
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                using (DataAccessCommand dataAccessCommand = cFGIPDataAccessSession.CreateStoredProcCommand("CFGIP.OperationAvoirExtraComptableAjouter"))
                {
                    // The domain always comes from the ambient service context, never from the
                    // affectation object.
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoirExtraComptable.DomaineId.Name, ServiceContext.Current.DomainId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoirExtraComptable.OperationAvoirId.Name, affectation.Id);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoirExtraComptable.EntrepriseTiersId.Name, affectation.EntrepriseTiersId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoirExtraComptable.DeviseId.Name, affectation.DeviseId);
                    // PieceId identifies the credit note the amount is applied to, so it fills the
                    // AvoirId parameter.
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoir.AvoirId.Name, affectation.PieceId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoir.Date.Name, affectation.Date);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.OperationAvoir.Montant.Name, affectation.Montant);
                    dataAccessCommand.ExecuteNonQuery();
                    // If the result holds an error after the call, the method returns from inside
                    // both using blocks, so the command and session are disposed and Complete
                    // below is never called.
                    if (!businessResult.IsSuccess)
                    {
                        return businessResult;
                    }
                }
                // Complete is only reached when no error was recorded during the insert.
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Same steps as the credit-note insert, but uses the stored procedure
        /// CFGIP.AffectationExtraComptableAjouter and the Affectation field names: Id is sent as
        /// AffectationId and PieceId as EcheancePieceId.
        /// </summary>
        public static BusinessResult AjouterAffectationEcheance(AffectationExtraComptable affectation)
        {
            Requires.NotNull(affectation, "affectation");
            BusinessResult businessResult = new BusinessResult();
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                using (DataAccessCommand dataAccessCommand = cFGIPDataAccessSession.CreateStoredProcCommand("CFGIP.AffectationExtraComptableAjouter"))
                {
                    dataAccessCommand.SetParam(DbDescription.CFGIP.AffectationExtraComptable.DomaineId.Name, ServiceContext.Current.DomainId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.AffectationExtraComptable.AffectationId.Name, affectation.Id);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.AffectationExtraComptable.EntrepriseTiersId.Name, affectation.EntrepriseTiersId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.AffectationExtraComptable.DeviseId.Name, affectation.DeviseId);
                    // Here PieceId is the due-date piece being settled, not a credit note.
                    dataAccessCommand.SetParam(DbDescription.CFGIP.Affectation.EcheancePieceId.Name, affectation.PieceId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.Affectation.Date.Name, affectation.Date);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.Affectation.Montant.Name, affectation.Montant);
                    dataAccessCommand.ExecuteNonQuery();
                    if (!businessResult.IsSuccess)
                    {
                        return businessResult;
                    }
                }
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Reads one credit-note affectation by operation id. It selects from
        /// VueOperationAvoirExtraComptable, inner-joins VueOperationAvoir for the piece, date and
        /// amount, and filters on the current domain and the given id.
        /// </summary>
        public static BusinessResult<AffectationExtraComptable> LireAffectationSurAvoirParId(Guid operationAvoirId)
        {
            BusinessResult<AffectationExtraComptable> businessResult = new BusinessResult<AffectationExtraComptable>();
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Six columns are selected; the last one has no trailing comma because the FROM
                // text follows directly.
                stringBuilder.Append("SELECT ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoirExtraComptable.OperationAvoirId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoirExtraComptable.DeviseId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoirExtraComptable.EntrepriseTiersId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.AvoirId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Date.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Montant.SqlName);

                StringBuilder stringBuilder2 = new StringBuilder();
                // AppendLine puts a line break after the view name before the join text is added
                // to the query.
                stringBuilder2.AppendLine(" FROM " + DbDescription.CFGIP.VueOperationAvoirExtraComptable.SqlName);
                // The two field lists are given in matching order: VueOperationAvoir.DomaineId
                // with the extra-comptable DomaineId, and VueOperationAvoir.Id with
                // OperationAvoirId. An affectation only matches an operation in the same domain.
                string command = JoinQueryHelper.AddJoinToQuery(stringBuilder.ToString() + stringBuilder2, JoinType.InnerJoin, DbDescription.CFGIP.VueOperationAvoir, new List<DataAccessFieldDescription>
                {
                    DbDescription.CFGIP.VueOperationAvoir.DomaineId,
                    DbDescription.CFGIP.VueOperationAvoir.Id
                }, new List<DataAccessFieldDescription>
                {
                    DbDescription.CFGIP.VueOperationAvoirExtraComptable.DomaineId,
                    DbDescription.CFGIP.VueOperationAvoirExtraComptable.OperationAvoirId
                });
                // The where clause starts empty and gets the domain condition first. The id
                // equality is then ANDed, using the field's ParameterName, which is the name bound
                // by SetParam below.
                string text = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueOperationAvoirExtraComptable.DomaineId);
                text = WhereQueryHelper.AddConditionToWhereClause(text, WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoirExtraComptable.OperationAvoirId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoirExtraComptable.OperationAvoirId.ParameterName), Operateur.AND);
                using (DataAccessCommand dataAccessCommand = cFGIPDataAccessSession.CreateSqlCommand(command + " " + text))
                {
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueOperationAvoirExtraComptable.DomaineId, ServiceContext.Current.DomainId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueOperationAvoirExtraComptable.OperationAvoirId, operationAvoirId);
                    using (DataAccessReaderResult dataAccessReaderResult = dataAccessCommand.ExecuteReader())
                    {
                        // Only the first row is read. When no row matches, Value is never assigned
                        // and no error is added, so callers have to check Value themselves.
                        if (dataAccessReaderResult.Read())
                        {
                            // TypeAffectationId is not read from the row; it is set to Avoir
                            // because this query only reads the credit-note views. DeviseId is
                            // read as a string, and the other ids as Guids.
                            businessResult.Value = new AffectationExtraComptable
                            {
                                TypeAffectationId = TypeAffectationExtraComptable.Avoir,
                                Date = DataReaderHelper.GetValue<DateTime>(dataAccessReaderResult, DbDescription.CFGIP.VueOperationAvoir.Date.Name),
                                Montant = DataReaderHelper.GetValue<decimal>(dataAccessReaderResult, DbDescription.CFGIP.VueOperationAvoir.Montant.Name),
                                PieceId = DataReaderHelper.GetGuidValue(dataAccessReaderResult, DbDescription.CFGIP.VueOperationAvoir.AvoirId.Name),
                                Id = DataReaderHelper.GetGuidValue(dataAccessReaderResult, DbDescription.CFGIP.VueOperationAvoirExtraComptable.OperationAvoirId.Name),
                                EntrepriseTiersId = DataReaderHelper.GetGuidValue(dataAccessReaderResult, DbDescription.CFGIP.VueOperationAvoirExtraComptable.EntrepriseTiersId.Name),
                                DeviseId = DataReaderHelper.GetStringValue(dataAccessReaderResult, DbDescription.CFGIP.VueOperationAvoirExtraComptable.DeviseId.Name)
                            };
                        }
                    }
                }
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Reads one due-date affectation by id. It works like the credit-note read, but joins
        /// VueAffectationExtraComptable to VueAffectation on domain and AffectationId = Id.
        /// </summary>
        public static BusinessResult<AffectationExtraComptable> LireAffectationSurEcheanceParId(Guid affectationId)
        {
            BusinessResult<AffectationExtraComptable> businessResult = new BusinessResult<AffectationExtraComptable>();
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectationExtraComptable.AffectationId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectationExtraComptable.DeviseId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectationExtraComptable.EntrepriseTiersId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectation.EcheancePieceId.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectation.Date.SqlName + ", ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectation.Montant.SqlName);

                StringBuilder stringBuilder2 = new StringBuilder();
                stringBuilder2.AppendLine(" FROM " + DbDescription.CFGIP.VueAffectationExtraComptable.SqlName);
                string command = JoinQueryHelper.AddJoinToQuery(stringBuilder.ToString() + stringBuilder2, JoinType.InnerJoin, DbDescription.CFGIP.VueAffectation, new List<DataAccessFieldDescription>
                {
                    DbDescription.CFGIP.VueAffectation.DomaineId,
                    DbDescription.CFGIP.VueAffectation.Id
                }, new List<DataAccessFieldDescription>
                {
                    DbDescription.CFGIP.VueAffectationExtraComptable.DomaineId,
                    DbDescription.CFGIP.VueAffectationExtraComptable.AffectationId
                });
                // The domain condition comes first, then AffectationId is ANDed with its own
                // parameter name, which matches the SetParam call below.
                string text = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueAffectationExtraComptable.DomaineId);
                text = WhereQueryHelper.AddConditionToWhereClause(text, WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAffectationExtraComptable.AffectationId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueAffectationExtraComptable.AffectationId.ParameterName), Operateur.AND);
                using (DataAccessCommand dataAccessCommand = cFGIPDataAccessSession.CreateSqlCommand(command + " " + text))
                {
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueAffectationExtraComptable.DomaineId, ServiceContext.Current.DomainId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueAffectationExtraComptable.AffectationId, affectationId);
                    using (DataAccessReaderResult dataAccessReaderResult = dataAccessCommand.ExecuteReader())
                    {
                        // A missing row leaves Value unassigned without an error, exactly as in
                        // the credit-note read.
                        if (dataAccessReaderResult.Read())
                        {
                            // The type is fixed to Echeance here; it does not come from the
                            // database.
                            businessResult.Value = new AffectationExtraComptable
                            {
                                TypeAffectationId = TypeAffectationExtraComptable.Echeance,
                                Date = DataReaderHelper.GetValue<DateTime>(dataAccessReaderResult, DbDescription.CFGIP.VueAffectation.Date.Name),
                                Montant = DataReaderHelper.GetValue<decimal>(dataAccessReaderResult, DbDescription.CFGIP.VueAffectation.Montant.Name),
                                PieceId = DataReaderHelper.GetGuidValue(dataAccessReaderResult, DbDescription.CFGIP.VueAffectation.EcheancePieceId.Name),
                                Id = DataReaderHelper.GetGuidValue(dataAccessReaderResult, DbDescription.CFGIP.VueAffectationExtraComptable.AffectationId.Name),
                                EntrepriseTiersId = DataReaderHelper.GetGuidValue(dataAccessReaderResult, DbDescription.CFGIP.VueAffectationExtraComptable.EntrepriseTiersId.Name),
                                DeviseId = DataReaderHelper.GetStringValue(dataAccessReaderResult, DbDescription.CFGIP.VueAffectationExtraComptable.DeviseId.Name)
                            };
                        }
                    }
                }
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Tells whether an affectation with this Id already exists in the current domain. It
        /// queries VueAffectation, not the extra-comptable view, so any affectation with that Id
        /// counts, not only extra-comptable ones.
        /// </summary>
        public static BusinessResult<bool> ExisteAffectationSurEcheance(Guid affectationId)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT ");
                stringBuilder.Append(DbDescription.CFGIP.VueAffectation.Id.SqlName);
                // AppendLine ends the SELECT text with a line break, so the where text appended
                // when the command is built starts on its own line.
                stringBuilder.AppendLine(" FROM " + DbDescription.CFGIP.VueAffectation.SqlName);
                string text = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueAffectation.DomaineId);
                text = WhereQueryHelper.AddConditionToWhereClause(text, WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAffectation.Id, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueAffectation.Id.ParameterName), Operateur.AND);
                // Adding a StringBuilder and a string calls ToString on the builder and then
                // concatenates the two.
                using (DataAccessCommand dataAccessCommand = cFGIPDataAccessSession.CreateSqlCommand(stringBuilder + text))
                {
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueAffectation.DomaineId, ServiceContext.Current.DomainId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueAffectation.Id, affectationId);
                    using (DataAccessReaderResult dataAccessReaderResult = dataAccessCommand.ExecuteReader())
                    {
                        // Value is true as soon as one row comes back, and false for an empty
                        // result. The row's content is never read.
                        businessResult.Value = dataAccessReaderResult.Read();
                    }
                }
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Same existence check for credit-note operations: it looks up VueOperationAvoir by Id in
        /// the current domain, whatever kind of operation that Id belongs to.
        /// </summary>
        public static BusinessResult<bool> ExisteAffectationSurAvoir(Guid operationAvoirId)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();
            using (CFGIPDataAccessSession cFGIPDataAccessSession = new CFGIPDataAccessSession(businessResult))
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT ");
                stringBuilder.Append(DbDescription.CFGIP.VueOperationAvoir.Id.SqlName);
                stringBuilder.AppendLine(" FROM " + DbDescription.CFGIP.VueOperationAvoir.SqlName);
                string text = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueOperationAvoir.DomaineId);
                text = WhereQueryHelper.AddConditionToWhereClause(text, WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueOperationAvoir.Id, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueOperationAvoir.Id.ParameterName), Operateur.AND);
                using (DataAccessCommand dataAccessCommand = cFGIPDataAccessSession.CreateSqlCommand(stringBuilder + text))
                {
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueOperationAvoir.DomaineId, ServiceContext.Current.DomainId);
                    dataAccessCommand.SetParam(DbDescription.CFGIP.VueOperationAvoir.Id, operationAvoirId);
                    using (DataAccessReaderResult dataAccessReaderResult = dataAccessCommand.ExecuteReader())
                    {
                        // True when at least one row exists for that operation id.
                        businessResult.Value = dataAccessReaderResult.Read();
                    }
                }
                if (businessResult.IsSuccess)
                {
                    cFGIPDataAccessSession.Complete();
                }
            }
            return businessResult;
        }
    }
}
