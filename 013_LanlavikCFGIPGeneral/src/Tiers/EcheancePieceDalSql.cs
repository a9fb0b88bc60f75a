/*
 * Reads, inserts, updates and deletes EcheancePiece rows in SQL Server, and checks their
 * Affectation totals, always within the domain given by ServiceContext.Current.DomainId. Each
 * public method builds its own BusinessResult, opens a CFGIPDataAccessSession bound to that
 * result, runs one stored procedure or generated query, and calls Complete only if the result
 * still reports success. Lists of ids or whole rows go to the server as table-valued parameters
 * built from SqlDataRecord lists. Inserts depend on MetaDataEcheancePiece and
 * RemplirTypeTableEcheancePiece agreeing on column positions. Reads depend on
 * DonnerClauseSelectPourEcheancePiece selecting every column that DonnerEcheancePiece maps.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

using Microsoft.SqlServer.Server;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Stateless helpers: every method takes its inputs as arguments and reads the domain from the
    /// ambient ServiceContext, so nothing is shared between calls except that context.
    /// </summary>
    internal static class EcheancePieceDalSql
    {
        /// <summary>
        /// Deletes through CFGIP.EcheancesTiersSupprimer every row the procedure matches for this
        /// tiers id in the current domain. A Guid.Empty id is sent as is, with no guard.
        /// </summary>
        internal static BusinessResult SupprimerEcheancesTiers(System.Guid tiersId, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            // The session is handed resultat, and the IsSuccess test further down reads that same
            // object before the session is completed.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.EcheancesTiersSupprimer"))
                {
                    // Parameter names are the column names from DbDescription, so they must match
                    // the stored procedure's parameter names.
                    command.SetParam(DbDescription.CFGIP.EcheancePiece.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.EcheancePiece.TiersId.Name, tiersId);
                    command.ExecuteNonQuery();
                }
                // When the result no longer reports success, Complete is skipped and the session
                // is disposed without completion.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Deletes a chosen set of ids in one stored procedure call. A null or empty list returns
        /// the new result untouched, without opening a session or reaching the database.
        /// </summary>
        internal static BusinessResult SupprimerEcheancesTiers(List<System.Guid> listIdEcheance, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            if (listIdEcheance != null && listIdEcheance.Count > 0)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    // Paramètres et nom de la sp utilisée
                    using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.EcheancesTiersListeSupprimer"))
                    {
                        command.SetParam(DbDescription.CFGIP.Adresse.DomaineId.Name, ServiceContext.Current.DomainId);

                        // Table-valued parameter of server type CFGIP.GuidList. Each id becomes
                        // one single-column row, so three ids give three rows named idEcheance.
                        SqlParameter parametreListeEcheanceId = new SqlParameter("listeIdEcheance", SqlDbType.Structured);
                        parametreListeEcheanceId.Direction = ParameterDirection.Input;
                        parametreListeEcheanceId.TypeName = "CFGIP.GuidList";

                        List<SqlDataRecord> listeRecord = new List<SqlDataRecord>();

                        // One metadata array is shared by every record, because all rows have the
                        // same single UniqueIdentifier column.
                        SqlMetaData[] metaData = { new SqlMetaData("idEcheance", SqlDbType.UniqueIdentifier) };
                        foreach (var idEcheanceCourant in listIdEcheance)
                        {
                            SqlDataRecord record = new SqlDataRecord(metaData);
                            record.SetGuid(0, idEcheanceCourant);
                            listeRecord.Add(record);
                        }

                        // The guard at the top keeps this list non-empty, which matters because
                        // SqlClient rejects an empty IEnumerable<SqlDataRecord> as a structured
                        // parameter value.
                        parametreListeEcheanceId.Value = listeRecord;

                        // Added directly to Parameters because SetParam is only used here with
                        // scalar values.
                        command.Parameters.Add(parametreListeEcheanceId);

                        command.ExecuteNonQuery();
                    }
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Returns the Id of every VueEcheancePiece row matching the piece number and company tiers
        /// id in the current domain. A null or empty piece number skips the query entirely.
        /// </summary>
        internal static BusinessResult<List<System.Guid>> LireEcheancesTiers(string numeroPiece, System.Guid entrepriseTiersId, ConnectBase connexion)
        {
            BusinessResult<List<System.Guid>> resultat = new BusinessResult<List<System.Guid>>();
            if (!string.IsNullOrEmpty(numeroPiece))
            {
                List<System.Guid> listeIdEcheance = new List<System.Guid>();
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    // Selects only the Id column, because only ids are read back.
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueEcheancePiece, DbDescription.CFGIP.VueEcheancePiece.Id);
                    // Builds one parameterised condition per column: domain, then piece number,
                    // then company tiers id. Each is filled by the SetParam calls below.
                    string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueEcheancePiece.DomaineId);
                    where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueEcheancePiece.NoPiece);
                    where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueEcheancePiece.EntrepriseTiersId);

                    using (DataAccessCommand command = session.CreateSqlCommand(sql + where))
                    {
                        command.SetParam(DbDescription.CFGIP.VueEcheancePiece.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.VueEcheancePiece.NoPiece, numeroPiece);
                        command.SetParam(DbDescription.CFGIP.VueEcheancePiece.EntrepriseTiersId, entrepriseTiersId);

                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Ids are added in the order the reader returns them. The query
                                // has no ORDER BY, so that order is not fixed.
                                listeIdEcheance.Add(reader.GetValue<System.Guid>(DbDescription.CFGIP.VueEcheancePiece.Id.Name));
                            }
                        }
                    }
                    // Value is set only when at least one id was found. On no match, or on an
                    // empty piece number, callers get whatever Value a new BusinessResult holds
                    // rather than an empty list.
                    if (listeIdEcheance.Count > 0)
                    {
                        resultat.Value = listeIdEcheance;
                    }

                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Loads full EcheancePiece objects for a piece number in the current domain, with no
        /// company filter. Value starts as an empty list, so an empty piece number or no match both
        /// give an empty list.
        /// </summary>
        internal static BusinessResult<List<EcheancePiece>> LireEcheancesPiece(string numeroPiece, ConnectBase connexion)
        {
            BusinessResult<List<EcheancePiece>> resultat = new BusinessResult<List<EcheancePiece>>();
            resultat.Value = new List<EcheancePiece>();
            if (!string.IsNullOrEmpty(numeroPiece))
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    // The same select clause is shared with the id-list overload, so both readers
                    // return identically shaped objects.
                    string sql = DonnerClauseSelectPourEcheancePiece();

                    string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueEcheancePiece.DomaineId);
                    where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueEcheancePiece.NoPiece);

                    using (DataAccessCommand command = session.CreateSqlCommand(sql + where))
                    {
                        command.SetParam(DbDescription.CFGIP.VueEcheancePiece.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.VueEcheancePiece.NoPiece, numeroPiece);
                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // DonnerEcheancePiece reads columns by name, so it needs every
                                // column produced by DonnerClauseSelectPourEcheancePiece.
                                resultat.Value.Add(DonnerEcheancePiece(reader));
                            }
                        }
                    }
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Inserts the whole list in one call to CFGIP.EcheancePieceAjoute, passing all rows as a
        /// CFGIP.TypeTableEcheancePiece table parameter. A null or empty list does nothing.
        /// </summary>
        internal static BusinessResult AjouterListeEcheanceTiers(List<EcheancePiece> listeEcheancePiece, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            if (listeEcheancePiece != null && listeEcheancePiece.Count > 0)
            {
                // Parametres 
                SqlParameter parametre = EcheancePieceParametreSql(RemplirTypeTableEcheancePiece(listeEcheancePiece));

                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    // Paramètres et nom de la sp utilisée
                    using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.EcheancePieceAjoute"))
                    {
                        // This table parameter is the only one set. The domain travels inside each
                        // row, in column 1, rather than as a separate parameter.
                        command.Parameters.Add(parametre);
                        command.ExecuteNonQuery();
                    }
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Finds, among the given ids, each echeance whose summed Affectation amounts are negative
        /// or exceed the echeance amount, returning one EcheanceErreur per offender. An empty Value
        /// means none failed. The session is opened without a ConnectBase.
        /// </summary>
        internal static BusinessResult<List<EcheanceErreur>> ControlerModification(List<System.Guid> listeEcheanceId)
        {
            var resultat = new BusinessResult<List<EcheanceErreur>> { Value = new List<EcheanceErreur>() };
            using (var session = new CFGIPDataAccessSession(resultat))
            {
                // Montant is constant within each Id group, so MAX only lifts it into the
                // aggregate. ISNULL makes a missing amount count as 0. Example: amount 100 with
                // affectations 60 and 50 sums to 110 > 100 and is reported, while a NULL amount
                // with any positive affectation is also reported.
                string sqlController = "SELECT EcheancePiece.Id" +
                    ", EcheancePiece.NoPiece" +
                    ", SUM(A.Montant) AS MontantAffecte" +
                    ", MAX(ISNULL(EcheancePiece.Montant, 0.0)) AS MontantEcheance" +
                    " FROM CFGIP.EcheancePiece";
                // Both joins are INNER, so an id missing from the list and an echeance with no
                // Affectation row are never returned. The list table is read through its DomainId
                // and Value columns.
                string jointures = " INNER JOIN @ListeEcheancesId ListeEcheanceId" +
                    " ON ListeEcheanceId.DomainId = EcheancePiece.DomaineId" +
                    " AND ListeEcheanceId.Value = EcheancePiece.Id" +
                    " INNER JOIN CFGIP.Affectation A" +
                    " ON A.DomaineId = EcheancePiece.DomaineId" +
                    " AND A.EcheancePieceId = EcheancePiece.Id";
                string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.EcheancePiece.DomaineId);
                // Grouping by NoPiece as well as Id lets NoPiece appear in the select without an
                // aggregate.
                string groupBy = " GROUP BY EcheancePiece.Id, EcheancePiece.NoPiece";
                // Both bounds are tested on the sum: 0 is accepted, and a sum equal to the
                // echeance amount is accepted.
                string having = " HAVING SUM(A.Montant) < 0 OR SUM(A.Montant) > MAX(ISNULL(EcheancePiece.Montant, 0.0));";

                using (var command = session.CreateSqlCommand(sqlController + jointures + where + groupBy + having))
                {
                    command.SetParam(DbDescription.CFGIP.EcheancePiece.DomaineId, ServiceContext.Current.DomainId);
                    // The name passed here must match @ListeEcheancesId in the join text, or the
                    // query refers to an undeclared variable.
                    DalHelper.AffecteParametreDomaineGuid(listeEcheanceId, "ListeEcheancesId", command);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read by their SQL aliases (Id, NoPiece, MontantAffecte,
                            // MontantEcheance), so renaming an alias in the query text means
                            // changing it here too.
                            var erreurCourante = new Lanlavik.CFGIP.General.Tiers.EcheanceErreur();
                            erreurCourante.EcheancePieceId = reader.GetValue<System.Guid>("Id");
                            erreurCourante.NrPiece = reader.GetStringValue("NoPiece");
                            erreurCourante.MontantAffecte = reader.GetNullableValue<decimal>("MontantAffecte");
                            erreurCourante.MontantEcheance = reader.GetNullableValue<decimal>("MontantEcheance");
                            resultat.Value.Add(erreurCourante);

                        }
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
        /// META DATA UD TABLETYPE EcheancePiece DE LA BASE
        /// </summary>
        private static SqlMetaData[] MetaDataEcheancePiece
        {
            get
            {
                // A new array is built on every access. Its order fixes positions 0 to 10 used by
                // RemplirTypeTableEcheancePiece and must follow the column order of the server
                // table type CFGIP.TypeTableEcheancePiece. Sizes here (VarChar 3, Decimal 19,4,
                // NVarChar 15) bound what each column holds.
                return new[]
                       {
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.Id.Name, SqlDbType.UniqueIdentifier),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.DomaineId.Name, SqlDbType.Int),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.TiersId.Name, SqlDbType.UniqueIdentifier),                           
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.TypeReglementId.Name, SqlDbType.SmallInt),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.DeviseId.Name, SqlDbType.VarChar, 3L),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.Date.Name, SqlDbType.Date),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.Montant.Name, SqlDbType.Decimal, 19, 4),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.Ordre.Name, SqlDbType.Int),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.NoPiece.Name, SqlDbType.NVarChar,15L),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.MontantDevise.Name, SqlDbType.Decimal, 19, 4),
                           new SqlMetaData(DbDescription.CFGIP.EcheancePiece.EntrepriseTiersId.Name, SqlDbType.UniqueIdentifier),
                       };
            }
        }
        /// <summary>
        /// REMPLISSAGE DE LA TYPE TABLE EcheancePiece 
        /// </summary>
        /// <param name="listeEcheancePiece">liste echeancePiece</param>
        /// <returns>Liste de lignes pour type table</returns>
        private static List<SqlDataRecord> RemplirTypeTableEcheancePiece(List<EcheancePiece> listeEcheancePiece)
        {
            // One record per input item, in input order. A null list is not guarded here; its only
            // caller checks for null first.
            List<SqlDataRecord> rowList = new List<SqlDataRecord>();

            foreach (EcheancePiece echeancePiece in listeEcheancePiece)
            {
                SqlDataRecord rec = new SqlDataRecord(MetaDataEcheancePiece);

                rec.SetGuid(0, echeancePiece.Id);
                // The domain comes from the current context, not from the EcheancePiece object, so
                // every inserted row belongs to the caller's domain.
                rec.SetInt32(1, ServiceContext.Current.DomainId);
                // ClientId fills the TiersId column. DonnerEcheancePiece maps it back the same way
                // when reading.
                rec.SetGuid(2, echeancePiece.ClientId);
                // The enum's numeric value is narrowed to short for the SmallInt column. A value
                // outside the short range would not survive the cast intact.
                rec.SetInt16(3, (short)echeancePiece.TypeReglement.GetNumericValue());
                // An empty Devise is stored as NULL rather than an empty string. The same applies
                // to NumeroDocument below.
                if (!string.IsNullOrEmpty(echeancePiece.Devise))
                {
                    rec.SetString(4, echeancePiece.Devise);
                }
                else
                {
                    rec.SetDBNull(4);
                }

                // Every nullable property is written as DBNull when it has no value, so the record
                // never keeps an unset column.
                if (echeancePiece.DateEcheance.HasValue)
                {
                    rec.SetDateTime(5, echeancePiece.DateEcheance.Value);
                }
                else
                {
                    rec.SetDBNull(5);
                }

                if (echeancePiece.MontantEcheance.HasValue)
                {
                    rec.SetDecimal(6, echeancePiece.MontantEcheance.Value);
                }
                else
                {
                    rec.SetDBNull(6);
                }

                if (echeancePiece.NumeroOrdre.HasValue)
                {
                    rec.SetInt32(7, echeancePiece.NumeroOrdre.Value);
                }
                else
                {
                    rec.SetDBNull(7);
                }

                // NumeroDocument fills the NoPiece column.
                if (!string.IsNullOrEmpty(echeancePiece.NumeroDocument))
                {
                    rec.SetString(8, echeancePiece.NumeroDocument);
                }
                else
                {
                    rec.SetDBNull(8);
                }
                if (echeancePiece.MontantDevise.HasValue)
                {
                    rec.SetDecimal(9, echeancePiece.MontantDevise.Value);
                }
                else
                {
                    rec.SetDBNull(9);
                }

                // SocieteId fills the EntrepriseTiersId column, matching the mapping used when
                // reading.
                if (echeancePiece.SocieteId.HasValue)
                {
                    rec.SetGuid(10, echeancePiece.SocieteId.Value);
                }
                else
                {
                    rec.SetDBNull(10);
                }

                rowList.Add(rec);
            }

            return rowList;
        }
        /// <summary>
        /// Formatage du parametre
        /// </summary>
        /// <param name="listeRecord">liste de record </param>
        /// <returns>parametre sql</returns>
        private static SqlParameter EcheancePieceParametreSql(List<SqlDataRecord> listeRecord)
        {
            // The name @ListeEcheancePiece must match the parameter declared by the stored
            // procedure that receives it.
            SqlParameter parametreSQL = new SqlParameter("@ListeEcheancePiece", SqlDbType.Structured);
            parametreSQL.Direction = ParameterDirection.Input;
            parametreSQL.TypeName = "CFGIP.TypeTableEcheancePiece";
            // A null value replaces the record list in the branch where IsNullOrEmpty holds. The
            // insert path only reaches here with a non-empty list, so it takes the else branch.
            if (listeRecord.IsNullOrEmpty())
            {
                parametreSQL.Value = null;
            }
            else
            {
                parametreSQL.Value = listeRecord;
            }

            return parametreSQL;
        }

        /// <summary>
        /// Updates each item with its own call to CFGIP.EcheancePieceModifier, reusing one command.
        /// Once the result reports failure, later items are skipped and Complete is not called. A
        /// null or empty list does nothing.
        /// </summary>
        internal static BusinessResult ModifierListeEcheanceTiers(List<EcheancePiece> listeEcheancePiece, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            if (listeEcheancePiece != null && listeEcheancePiece.Count > 0)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.EcheancePieceModifier"))
                    {
                        foreach (EcheancePiece echeancePieceEnCours in listeEcheancePiece)
                        {
                            // The test runs before each item, so after a failure the loop keeps
                            // iterating but executes nothing more.
                            if (resultat.IsSuccess)
                            {
                                // The command is reused across items, so parameters left from the
                                // previous item are cleared before this item's values are set.
                                command.ClearParams();
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.DomaineId, ServiceContext.Current.DomainId);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.Id, echeancePieceEnCours.Id);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.TiersId, echeancePieceEnCours.ClientId);
                                // The enum is passed as is here, whereas the insert path converts
                                // it with GetNumericValue to a short.
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.TypeReglementId, echeancePieceEnCours.TypeReglement);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.Date, echeancePieceEnCours.DateEcheance);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.Montant, echeancePieceEnCours.MontantEcheance);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.Ordre, echeancePieceEnCours.NumeroOrdre);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.NoPiece, echeancePieceEnCours.NumeroDocument);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.DeviseId, echeancePieceEnCours.Devise);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.MontantDevise, echeancePieceEnCours.MontantDevise);
                                command.SetParam(DbDescription.CFGIP.ProcStoEcheancePieceModifier.EntrepriseTiersId, echeancePieceEnCours.SocieteId);

                                command.ExecuteNonQuery();
                            }
                        }

                    }
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Loads full EcheancePiece objects for a list of ids in the current domain, using a
        /// session opened without a ConnectBase. Value starts as an empty list and only receives
        /// matched rows.
        /// </summary>
        internal static BusinessResult<List<EcheancePiece>> LireEcheancesPiece(List<System.Guid> listeIds)
        {
            BusinessResult<List<EcheancePiece>> resultat = new BusinessResult<List<EcheancePiece>>();
            resultat.Value = new List<EcheancePiece>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                string sql = DonnerClauseSelectPourEcheancePiece();

                // The join compares both the view's Id and its DomaineId with the list table's
                // Value and DomainId, so ids from another domain in the list never match.
                // InvariantCulture keeps the formatting independent of the thread culture.
                string jointures = string.Format(CultureInfo.InvariantCulture, " INNER JOIN @ListeEcheancesId l ON {0} = l.Value AND {1} = l.DomainId ",
                    DbDescription.CFGIP.VueEcheancePiece.Id.SqlName,
                    DbDescription.CFGIP.VueEcheancePiece.DomaineId.SqlName);

                string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueEcheancePiece.DomaineId);

                using (DataAccessCommand command = session.CreateSqlCommand(sql + jointures + where))
                {
                    command.SetParam(DbDescription.CFGIP.VueEcheancePiece.DomaineId, ServiceContext.Current.DomainId);
                    // The name must match @ListeEcheancesId in the join text built above.
                    DalHelper.AffecteParametreDomaineGuid(listeIds, "ListeEcheancesId", command);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            resultat.Value.Add(DonnerEcheancePiece(reader));
                        }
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
        /// Builds one EcheancePiece from the current reader row, reading columns by name. Column
        /// names map to differently named properties: TiersId to ClientId, NoPiece to
        /// NumeroDocument and EntrepriseTiersId to SocieteId. The short TypeReglementId is
        /// converted to TypeReglement through EnumHelper.
        /// </summary>
        private static EcheancePiece DonnerEcheancePiece(DataAccessReaderResult reader)
        {
            return new EcheancePiece()
            {
                Id = reader.GetValue<System.Guid>(DbDescription.CFGIP.VueEcheancePiece.Id.Name)
                ,
                ClientId = reader.GetValue<System.Guid>(DbDescription.CFGIP.VueEcheancePiece.TiersId.Name)
                ,
                TypeReglement = EnumHelper.GetValueOfEnum<TypeReglement>(reader.GetValue<short>(DbDescription.CFGIP.VueEcheancePiece.TypeReglementId.Name))
                ,
                Devise = reader.GetStringValue(DbDescription.CFGIP.VueEcheancePiece.DeviseId.Name)
                ,
                DateEcheance = reader.GetNullableValue<System.DateTime>(DbDescription.CFGIP.VueEcheancePiece.Date.Name)
                ,
                MontantEcheance = reader.GetNullableValue<decimal>(DbDescription.CFGIP.VueEcheancePiece.Montant.Name)
                ,
                NumeroOrdre = reader.GetNullableValue<int>(DbDescription.CFGIP.VueEcheancePiece.Ordre.Name)
                ,
                NumeroDocument = reader.GetStringValue(DbDescription.CFGIP.VueEcheancePiece.NoPiece.Name)
                ,
                MontantDevise = reader.GetNullableValue<decimal>(DbDescription.CFGIP.VueEcheancePiece.MontantDevise.Name)
                ,
                SocieteId = reader.GetNullableValue<System.Guid>(DbDescription.CFGIP.VueEcheancePiece.EntrepriseTiersId.Name)
            };
        }

        /// <summary>
        /// Lists every view column that DonnerEcheancePiece reads. A property added to the mapping
        /// needs its column added here, or the read by name fails.
        /// </summary>
        private static string DonnerClauseSelectPourEcheancePiece()
        {
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueEcheancePiece, DbDescription.CFGIP.VueEcheancePiece.Id,
                DbDescription.CFGIP.VueEcheancePiece.TiersId, DbDescription.CFGIP.VueEcheancePiece.TypeReglementId,
                DbDescription.CFGIP.VueEcheancePiece.DeviseId, DbDescription.CFGIP.VueEcheancePiece.Date, DbDescription.CFGIP.VueEcheancePiece.Montant,
                DbDescription.CFGIP.VueEcheancePiece.Ordre, DbDescription.CFGIP.VueEcheancePiece.NoPiece,
                DbDescription.CFGIP.VueEcheancePiece.MontantDevise, DbDescription.CFGIP.VueEcheancePiece.EntrepriseTiersId);
        }
    }
}
