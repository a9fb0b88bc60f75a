/*
 * Reads, adds, updates and deletes invoice movements. Reads build SELECT text against the
 * VueMouvementFacture view, using the field list from DonneListeChampsMouvement, and bind their
 * values as named parameters. RemplirMouvementFacture then turns each row into a MouvementFacture.
 * Writes and deletes call stored procedures. Every method wraps its work in a
 * CFGIPDataAccessSession built around the BusinessResult it returns, and calls Complete only while
 * that result still reports success. Single inserts and updates send one parameter per populated
 * property, while the bulk insert sends the whole list as one table-valued parameter built from
 * MetaDataMouvement and RemplirTypeTableMouvement.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Lanlavik.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    /// <summary>
    /// Every member is static and the class holds no field, so each call opens and disposes its own
    /// session, command and reader.
    /// </summary>
    internal static class MouvementFactureDalSql
    {
        /// <summary>
        /// Retourne l'id du mouvement facture correspondant au document de contrepartie, code societe, type de document de contrepartie, nature de mouvement et numéro d'échéance indiqués
        /// </summary>
        /// <param name="numeroDocumentContrepartie"></param>
        /// <param name="codeSociete"></param>
        /// <param name="typeDocumentContrepartie"></param>
        /// <param name="natureMouvement"></param>
        /// <param name="numeroEcheance"></param>
        /// <returns></returns>
        internal static BusinessResult<int> LireIdMouvementAvecDocumentContrepartie(string numeroDocumentContrepartie, string codeSociete, TypeDocument? typeDocumentContrepartie, NatureMouvement? natureMouvement, int? numeroEcheance)
        {
            // Created before the session because the session constructor takes it, and the
            // IsSuccess check after the read looks at this same object.
            BusinessResult<int> toReturn = new BusinessResult<int>();
            // Only the Id column is selected, because the caller gets back nothing else from the
            // matching row.
            string select = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueMouvementFacture,
                                                                DbDescription.CFGIP.VueMouvementFacture.Id);
            // The company code is always compared with a parameter. Each of the four remaining
            // criteria is then appended either as an equality on a parameter or as an IS NULL
            // test.
            string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueMouvementFacture.Socie);
            // A null or empty document number becomes an IS NULL test rather than a comparison,
            // because a SQL equality against NULL never matches. An empty string is therefore
            // treated as no document and will not find a row whose stored value is an empty
            // string.
            if (string.IsNullOrEmpty(numeroDocumentContrepartie))
            {
                where = WhereQueryHelper.AddIsNullConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.DocenContp, Operateur.AND);
            }
            else
            {
                where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.DocenContp);
            }
            // Same rule for the counterpart type. For example, typeDocumentContrepartie null with
            // natureMouvement set gives TypDocContp IS NULL followed by NatMvtFa compared with its
            // parameter.
            if (!typeDocumentContrepartie.HasValue)
            {
                where = WhereQueryHelper.AddIsNullConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.TypDocContp, Operateur.AND);
            }
            else
            {
                where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.TypDocContp);
            }
            // With no nature given, only rows whose NatMvtFa is NULL can match.
            if (!natureMouvement.HasValue)
            {
                where = WhereQueryHelper.AddIsNullConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.NatMvtFa, Operateur.AND);
            }
            else
            {
                where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.NatMvtFa);
            }
            // A null numeroEcheance looks for rows without an instalment number, while a value
            // such as 2 compares NrEch with the bound 2.
            if (!numeroEcheance.HasValue)
            {
                where = WhereQueryHelper.AddIsNullConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.NrEch, Operateur.AND);
            }
            else
            {
                where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP.VueMouvementFacture.NrEch);
            }        
            
            // The command and reader opened inside this block are disposed before Complete is
            // considered, and Complete is reached only when toReturn still reports success after
            // the read.
            using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
            {
                using (DataAccessCommand command = openSession.CreateSqlCommand(select + where))
                {
                    // All five parameters are added whatever the WHERE clause contains, so a null
                    // criterion is still bound even when its column was tested with IS NULL.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.Socie.ParameterName, codeSociete));
                    // An empty or null document number is bound as given, even though in that case
                    // the clause tests DocenContp with IS NULL.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.DocenContp.ParameterName, numeroDocumentContrepartie));
                    // The type and nature are sent with GetDataValue, as the insert and update
                    // paths do.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.TypDocContp.ParameterName, typeDocumentContrepartie.GetDataValue()));
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.NatMvtFa.ParameterName, natureMouvement.GetDataValue()));
                    // numeroEcheance is bound directly as a nullable int, because a plain number
                    // needs no GetDataValue conversion.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.NrEch.ParameterName, numeroEcheance));
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first row is read, so if several movements match the same
                        // criteria the rest are ignored. When no row matches, nothing is assigned
                        // to Value.
                        if (reader.Read())
                        {
                            // Id is read as a non-nullable int from the only selected column.
                            toReturn.Value = DataReaderHelper.GetValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.Id.Name);
                        }
                    }
                }

                if (toReturn.IsSuccess)
                    openSession.Complete();
            }
            // Returned whether or not a row was found, so a caller has to look at both IsSuccess
            // and Value.
            return toReturn;
        }

        /// <summary>
        /// Deletes one movement by id through the CFGIP.MouvementFactureSupprimer procedure,
        /// passing the id under the parameter name taken from the procedure description. Nothing
        /// here checks whether a row existed.
        /// </summary>
        internal static BusinessResult SupprimerMouvement(int id)
        {
            BusinessResult toReturn = new BusinessResult();

            using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
            {
                using (DataAccessCommand command = openSession.CreateStoredProcCommand("CFGIP.MouvementFactureSupprimer"))
                {
                    // The id is passed straight through, and a zero or negative id is not rejected
                    // before the call.
                    command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureSupprimer.Id.Name, id);
                    command.ExecuteNonQuery();
                }
                if (toReturn.IsSuccess)
                    openSession.Complete();
            }
            return toReturn;
        }

        internal static BusinessResult SupprimerMouvements(string codeSociete)
        {
            BusinessResult toReturn = new BusinessResult();

            using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
            {
                using (DataAccessCommand command = openSession.CreateStoredProcCommand("CFGIP.MouvementsFactureSupprimerParCodeSociete"))
                {
                    // The company code is passed as given, and a null or empty code is not checked
                    // before the call.
                    command.SetParam("@Socie", codeSociete);
                    command.ExecuteNonQuery();
                }
                if (toReturn.IsSuccess)
                    openSession.Complete();
            }
            return toReturn;
        }

        /// <summary>
        /// Loads one movement by id with the full field list. When no row has that id, nothing is
        /// assigned to Value.
        /// </summary>
        internal static BusinessResult<MouvementFacture> LireMouvement(int id)
        {
            BusinessResult<MouvementFacture> toReturn = new BusinessResult<MouvementFacture>();

            string select = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueMouvementFacture, DonneListeChampsMouvement());
            // Starting from string.Empty makes the Id equality the first and only condition of the
            // clause.
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueMouvementFacture.Id);
            using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
            {
                using (DataAccessCommand command = openSession.CreateSqlCommand(select + where))
                {
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.Id.ParameterName, id));
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Only one Read is made, so the single row expected for an id is the
                            // only one mapped.
                            toReturn.Value = RemplirMouvementFacture(reader);
                        }
                    }
                }

                if (toReturn.IsSuccess)
                    openSession.Complete();
            }
            return toReturn;
        }

        /// <summary>
        /// Lists the movements where the given advance number appears either as the movement's own
        /// advance or as its counterpart advance.
        /// </summary>
        internal static BusinessResult<List<MouvementFacture>> LireListeMouvementsAvance(int numeroAvance)
        {
            BusinessResult<List<MouvementFacture>> toReturn = new BusinessResult<List<MouvementFacture>>();
            // Value is set to an empty list before the query, so when nothing matches the caller
            // gets an empty list rather than no list.
            toReturn.Value = new List<MouvementFacture>();
            string select = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueMouvementFacture, DonneListeChampsMouvement());
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueMouvementFacture.Avanc);
            // The counterpart condition is built on its own and joined with OR. For example,
            // numeroAvance 12 returns rows with Avanc = 12 as well as rows with AvancContp = 12.
            string whereCommand = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueMouvementFacture.AvancContp,SQLComparisonOperator.Equal ,DbDescription.CFGIP.VueMouvementFacture.AvancContp.ParameterName);
            where = WhereQueryHelper.AddConditionToWhereClause(where, whereCommand, Operateur.OR);

            using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
            {
                using (DataAccessCommand command = openSession.CreateSqlCommand(select + where))
                {
                    // The same number is bound twice, once for each parameter name used in the
                    // clause.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.Avanc.ParameterName, numeroAvance));
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.AvancContp.ParameterName, numeroAvance));
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Every row is mapped and added in the order the reader returns it, with
                        // no sorting done here.
                        while (reader.Read())
                        {
                            toReturn.Value.Add(RemplirMouvementFacture(reader));
                        }
                    }
                }

                if (toReturn.IsSuccess)
                    openSession.Complete();
            }
            return toReturn;
        }

        /// <summary>
        /// Lists a company's movements in which the given document number appears either as the
        /// movement's own document or as its counterpart document.
        /// </summary>
        internal static BusinessResult<List<MouvementFacture>> LireListeMouvementsDuDocument(string numeroDocument, string codeSociete)
        {
            BusinessResult<List<MouvementFacture>> toReturn = new BusinessResult<List<MouvementFacture>>();
            // Starts as an empty list, so a document with no movements yields an empty list.
            toReturn.Value = new List<MouvementFacture>();

            string select = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueMouvementFacture, DonneListeChampsMouvement());
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueMouvementFacture.Socie);

            // The two document conditions are combined with OR first, and that pair is then added
            // with AND to the company condition as one unit.
            string whereCommand = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueMouvementFacture.DocEn, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueMouvementFacture.DocEn.ParameterName);
            string whereCommand2 = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueMouvementFacture.DocenContp, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueMouvementFacture.DocenContp.ParameterName);
            whereCommand = WhereQueryHelper.AddConditionToWhereClause(whereCommand, whereCommand2, Operateur.OR);
            where = WhereQueryHelper.AddConditionToWhereClause(where, whereCommand, Operateur.AND);

            using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
            {
                using (DataAccessCommand command = openSession.CreateSqlCommand(select + where))
                {
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.Socie.ParameterName, codeSociete));
                    // numeroDocument is bound to both document parameters.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.DocEn.ParameterName, numeroDocument));
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueMouvementFacture.DocenContp.ParameterName, numeroDocument));
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A row is mapped the same way whether it matched on DocEn or on
                            // DocenContp. A row where both columns equal numeroDocument is still a
                            // single row and is added once.
                            toReturn.Value.Add(RemplirMouvementFacture(reader));
                        }
                    }
                }
                if (toReturn.IsSuccess)
                    openSession.Complete();
            }
            return toReturn;
        }

        /// <summary>
        /// Cette méthode remplit la classe mouvement à partir d'un DataAccessReaderResult
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static MouvementFacture RemplirMouvementFacture(DataAccessReaderResult reader)
        {
            // Every column is read by its name, so each column read here must also be selected by
            // DonneListeChampsMouvement. The text stored in NatMvtFa, TypDoc and TypDocContp is
            // turned back into nullable enums by EnumHelper. Id and Numero are read as
            // non-nullable ints, and every other column goes through a nullable or string reader.
            return new MouvementFacture
            {
                Id = DataReaderHelper.GetValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.Id.Name),
                ApportMobilierMontantFacture = DataReaderHelper.GetNullableValue<decimal>(reader, DbDescription.CFGIP.VueMouvementFacture.AppMMtF.Name),
                AvanceContrepartie = DataReaderHelper.GetNullableValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.AvancContp.Name),
                Avance = DataReaderHelper.GetNullableValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.Avanc.Name),
                Client = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.Clien.Name),
                CompteBancaire = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.CptBq.Name),
                Conversion = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.Conversion.Name),
                Date = DataReaderHelper.GetNullableValue<DateTime>(reader, DbDescription.CFGIP.VueMouvementFacture.Dt.Name),
                DateEcheance = DataReaderHelper.GetNullableValue<DateTime>(reader, DbDescription.CFGIP.VueMouvementFacture.DtEch.Name),
                DateHeureExport = DataReaderHelper.GetNullableValue<DateTime>(reader, DbDescription.CFGIP.VueMouvementFacture.DtHExport.Name),
                DateTraitementComptable = DataReaderHelper.GetNullableValue<DateTime>(reader, DbDescription.CFGIP.VueMouvementFacture.DateTraitCpta.Name),
                Devise = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.Devise.Name),
                DocumentContrepartie = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.DocenContp.Name),
                IdMouvement1 = DataReaderHelper.GetNullableValue<Guid>(reader, DbDescription.CFGIP.VueMouvementFacture.IdMvt1.Name),
                IdMouvement2 = DataReaderHelper.GetNullableValue<Guid>(reader, DbDescription.CFGIP.VueMouvementFacture.IdMvt2.Name),
                Montant = DataReaderHelper.GetNullableValue<decimal>(reader, DbDescription.CFGIP.VueMouvementFacture.Mt.Name),
                MontantEuro = DataReaderHelper.GetNullableValue<decimal>(reader, DbDescription.CFGIP.VueMouvementFacture.MtEu.Name),
                MontantMonnaieNationnale = DataReaderHelper.GetNullableValue<decimal>(reader, DbDescription.CFGIP.VueMouvementFacture.MtMn.Name),
                NatureMouvement = EnumHelper.GetValueOfEnum<NatureMouvement?>(DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.NatMvtFa.Name)),
                Numero = DataReaderHelper.GetValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.Numero.Name),
                NumeroDocument = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.DocEn.Name),
                NumeroEcheance = DataReaderHelper.GetNullableValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.NrEch.Name),
                Reglement = DataReaderHelper.GetNullableValue<int>(reader, DbDescription.CFGIP.VueMouvementFacture.Reglt.Name),
                Societe = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.Socie.Name),
                Supprime = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.Supprime.Name),
                TypeDocument = EnumHelper.GetValueOfEnum<TypeDocument?>(DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.TypDoc.Name)),
                TypeDocumentContrepartie = EnumHelper.GetValueOfEnum<TypeDocument?>(DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueMouvementFacture.TypDocContp.Name)),
            };
        }

        /// <summary>
        /// Cette méthode retourne la liste des champs de la vue mouvement à sélectionner
        /// </summary>
        /// <returns></returns>
        private static DataAccessFieldDescription[] DonneListeChampsMouvement()
        {
            // The 27 view fields selected by LireMouvement and by both list readers, one for each
            // property filled by RemplirMouvementFacture. Adding a property to the mapping needs a
            // matching entry here.
            return new List<DataAccessFieldDescription>() {
                    {DbDescription.CFGIP.VueMouvementFacture.Id},
                    {DbDescription.CFGIP.VueMouvementFacture.Numero},
                    {DbDescription.CFGIP.VueMouvementFacture.Dt},
                    {DbDescription.CFGIP.VueMouvementFacture.Clien},
                    {DbDescription.CFGIP.VueMouvementFacture.DocEn},
                    {DbDescription.CFGIP.VueMouvementFacture.TypDoc},
                    {DbDescription.CFGIP.VueMouvementFacture.Socie},
                    {DbDescription.CFGIP.VueMouvementFacture.NrEch},
                    {DbDescription.CFGIP.VueMouvementFacture.DtEch},
                    {DbDescription.CFGIP.VueMouvementFacture.IdMvt1},
                    {DbDescription.CFGIP.VueMouvementFacture.IdMvt2},
                    {DbDescription.CFGIP.VueMouvementFacture.Reglt},
                    {DbDescription.CFGIP.VueMouvementFacture.Avanc},
                    {DbDescription.CFGIP.VueMouvementFacture.DocenContp},
                    {DbDescription.CFGIP.VueMouvementFacture.TypDocContp},
                    {DbDescription.CFGIP.VueMouvementFacture.AvancContp},
                    {DbDescription.CFGIP.VueMouvementFacture.CptBq},
                    {DbDescription.CFGIP.VueMouvementFacture.NatMvtFa},
                    {DbDescription.CFGIP.VueMouvementFacture.Mt},
                    {DbDescription.CFGIP.VueMouvementFacture.Devise},
                    {DbDescription.CFGIP.VueMouvementFacture.MtMn},
                    {DbDescription.CFGIP.VueMouvementFacture.MtEu},
                    {DbDescription.CFGIP.VueMouvementFacture.Supprime},
                    {DbDescription.CFGIP.VueMouvementFacture.Conversion},
                    {DbDescription.CFGIP.VueMouvementFacture.AppMMtF},
                    {DbDescription.CFGIP.VueMouvementFacture.DtHExport},
                    {DbDescription.CFGIP.VueMouvementFacture.DateTraitCpta},

            }.ToArray();
        }

        /// <summary>
        /// Cette méthode ajoute un mouvement facture dans la base de données
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="connexion"></param>
        /// <returns></returns>
        internal static BusinessResult AjouterMouvementFacture(MouvementFacture mouvement, ConnectBase connexion)
        {
            // A null movement gets this fresh result back without a session being opened.
            BusinessResult toReturn = new BusinessResult();

            if (mouvement != null)
            {
                // This session is given the caller's ConnectBase, unlike the reads and the list
                // insert, which build their session from the result alone.
                using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(connexion, toReturn))
                {
                    using (DataAccessCommand command = openSession.CreateStoredProcCommand("CFGIP.MouvementFactureAjoute"))
                    {
                        // Parameters are filled before execution, and only populated properties
                        // are sent.
                        AffecteParametreMouvementFactureAjoute(mouvement, command);
                        command.ExecuteNonQuery();
                        
                    }

                    if (toReturn.IsSuccess)
                        openSession.Complete();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Cette méthode ajoute une liste d'écritures dans la 
        /// base de données sous forme d'un tableau de type MouvementFacture
        /// </summary>
        /// <param name="listeMouvements"></param>
        /// <returns></returns>
        internal static BusinessResult AjouterListeMouvementFacture(List<MouvementFacture> listeMouvements)
        {
            BusinessResult toReturn = new BusinessResult();

            // A null or empty list returns at once without touching the database.
            if (!listeMouvements.IsNullOrEmpty())
            {
                //Construit la liste de SqlDataRecord a inserer
                SqlParameter tableMouvement = MouvementParametreSql(RemplirTypeTableMouvement(listeMouvements));
                // The records already exist before the session opens, so an exception while
                // filling them happens with no session in use.
                using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(toReturn))
                {
                    using (DataAccessCommand command = openSession.CreateStoredProcCommand("CFGIP.MouvementFactureAjouteListe"))
                    {
                        // The whole list travels as one structured parameter, so the procedure
                        // receives all the rows in a single call.
                        command.Parameters.Add(tableMouvement);

                        command.ExecuteNonQuery();
                    }

                    // Complete is called only when the bulk insert left the result successful.
                    if (toReturn.IsSuccess)
                        openSession.Complete();
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Cette méthode retourne les metadata pour le type de tableau des écritures côté SQL
        /// </summary>
        private static SqlMetaData[] MetaDataMouvement
        {
            // A new array is built on every read, and RemplirTypeTableMouvement reads this
            // property once per record, so each SqlDataRecord gets its own metadata array.
            get
            {
                // Table-valued parameter columns are matched to CFGIP.TypeTableMouvement by
                // position, so this order, these types and these lengths must follow that table
                // type. The ordinals 0 to 25 used when filling the records follow this same order.
                // The names come from the MouvementFactureModifie procedure description. The
                // amount columns use decimal(19,4), while AppMMtF is decimal(18,0).
                return new SqlMetaData[] {
                    new SqlMetaData(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Id.Name, SqlDbType.Int),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Dt.Name, SqlDbType.Date),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Clien.Name, SqlDbType.NVarChar, 7),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.DocEn.Name, SqlDbType.NVarChar, 11),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.TypDoc.Name, SqlDbType.NVarChar, 2),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Socie.Name, SqlDbType.NVarChar, 7),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.NrEch.Name, SqlDbType.Int),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.DtEch.Name, SqlDbType.Date),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.IdMvt1.Name, SqlDbType.UniqueIdentifier),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.IdMvt2.Name, SqlDbType.UniqueIdentifier),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Reglt.Name, SqlDbType.Int),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Avanc.Name, SqlDbType.Int), 
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.DocenContp.Name, SqlDbType.NVarChar, 11),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.TypDocContp.Name, SqlDbType.NVarChar, 2),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.AvancContp.Name, SqlDbType.Int),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.CptBq.Name, SqlDbType.NVarChar, 10),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.NatMvtFa.Name, SqlDbType.NVarChar, 3),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Mt.Name, SqlDbType.Decimal, 19, 4),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Devise.Name, SqlDbType.NVarChar, 3),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.MtMn.Name, SqlDbType.Decimal, 19, 4),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.MtEu.Name, SqlDbType.Decimal, 19, 4),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Supprime.Name, SqlDbType.NVarChar, 1),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.Conversion.Name, SqlDbType.NVarChar, 1),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.AppMMtF.Name, SqlDbType.Decimal, 18, 0),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.DtHExport.Name, SqlDbType.DateTime2),
                    new SqlMetaData(@DbDescription.CFGIP.ProcStoMouvementFactureModifie.DateTraitCpta.Name, SqlDbType.Date)
                };
            }
        }

        /// <summary>
        /// Cette méthode retourne un type table des mouvements côté SQL à partir d’une liste de mouvements côté C#
        /// </summary>
        /// <param name="listeMouvements"></param>
        /// <returns></returns>
        private static List<SqlDataRecord> RemplirTypeTableMouvement(List<MouvementFacture> listeMouvements)
        {
            // One SqlDataRecord is produced per movement, in list order.
            List<SqlDataRecord> sqlDataRecords = new List<SqlDataRecord>();
            foreach (MouvementFacture mouvement in listeMouvements)
            {
                //Nouvelle ligne
                SqlDataRecord sqlDataRecord = new SqlDataRecord(MetaDataMouvement);

                // Each ordinal below is the position of its column in MetaDataMouvement: 0 is the
                // first Int column, 1 the Dt Date column, and so on up to 25 for DateTraitCpta.
                sqlDataRecord.SetInt32(0, mouvement.Numero);
                // SetNullable is given the typed setter that matches the column's SqlDbType:
                // SetDateTime for Date and DateTime2, SetInt32 for Int, SetGuid for
                // UniqueIdentifier and SetDecimal for Decimal.
                sqlDataRecord.SetNullable(1, mouvement.Date, sqlDataRecord.SetDateTime);
                sqlDataRecord.SetStringOrDBNull(2, mouvement.Client);
                sqlDataRecord.SetStringOrDBNull(3, mouvement.NumeroDocument);
                // Enums are written through GetDataValue, as the single insert and update do, so
                // the text produced has to fit the NVarChar(2) columns of the two document types
                // and the NVarChar(3) column of NatMvtFa.
                sqlDataRecord.SetStringOrDBNull(4, mouvement.TypeDocument.GetDataValue());
                sqlDataRecord.SetStringOrDBNull(5, mouvement.Societe);
                sqlDataRecord.SetNullable(6, mouvement.NumeroEcheance, sqlDataRecord.SetInt32);
                sqlDataRecord.SetNullable(7, mouvement.DateEcheance, sqlDataRecord.SetDateTime);
                sqlDataRecord.SetNullable(8, mouvement.IdMouvement1, sqlDataRecord.SetGuid);
                sqlDataRecord.SetNullable(9, mouvement.IdMouvement2, sqlDataRecord.SetGuid);
                sqlDataRecord.SetNullable(10, mouvement.Reglement, sqlDataRecord.SetInt32);
                sqlDataRecord.SetNullable(11, mouvement.Avance, sqlDataRecord.SetInt32);
                // Strings go through SetStringOrDBNull. Their lengths are bounded by the metadata,
                // for example 11 for the two document numbers and 10 for the bank account.
                sqlDataRecord.SetStringOrDBNull(12, mouvement.DocumentContrepartie);
                sqlDataRecord.SetStringOrDBNull(13, mouvement.TypeDocumentContrepartie.GetDataValue());
                sqlDataRecord.SetNullable(14, mouvement.AvanceContrepartie, sqlDataRecord.SetInt32);
                sqlDataRecord.SetStringOrDBNull(15, mouvement.CompteBancaire);
                sqlDataRecord.SetStringOrDBNull(16, mouvement.NatureMouvement.GetDataValue());
                sqlDataRecord.SetNullable(17, mouvement.Montant, sqlDataRecord.SetDecimal);
                sqlDataRecord.SetStringOrDBNull(18, mouvement.Devise);
                sqlDataRecord.SetNullable(19, mouvement.MontantMonnaieNationnale, sqlDataRecord.SetDecimal);
                sqlDataRecord.SetNullable(20, mouvement.MontantEuro, sqlDataRecord.SetDecimal);
                sqlDataRecord.SetStringOrDBNull(21, mouvement.Supprime);
                sqlDataRecord.SetStringOrDBNull(22, mouvement.Conversion);
                sqlDataRecord.SetNullable(23, mouvement.ApportMobilierMontantFacture, sqlDataRecord.SetDecimal);
                sqlDataRecord.SetNullable(24, mouvement.DateHeureExport, sqlDataRecord.SetDateTime);
                sqlDataRecord.SetNullable(25, mouvement.DateTraitementComptable, sqlDataRecord.SetDateTime);

                sqlDataRecords.Add(sqlDataRecord);
            }
            // The list has exactly as many records as there were movements.
            return sqlDataRecords;
        }

        /// <summary>
        /// Cette méthode retourne des parmaètres SQL à partir d’une liste d’enregistrement
        /// </summary>
        /// <param name="listeRecord"></param>
        /// <returns></returns>
        private static SqlParameter MouvementParametreSql(List<SqlDataRecord> listeRecord)
        {
            // Named @ListeMouvements with the type name CFGIP.TypeTableMouvement. Both names have
            // to match the procedure's table-valued parameter.
            SqlParameter prmSqlParameter = new SqlParameter("@ListeMouvements", SqlDbType.Structured);
            prmSqlParameter.Direction = ParameterDirection.Input;
            prmSqlParameter.TypeName = "CFGIP.TypeTableMouvement";
            // A null or empty record list yields a null value. When called from
            // AjouterListeMouvementFacture the list is never empty, because that caller already
            // skips empty movement lists and one record is built per movement.
            if (listeRecord.IsNullOrEmpty())
            {
                prmSqlParameter.Value = null;
            }
            else
            {
                prmSqlParameter.Value = listeRecord;
            }
            return prmSqlParameter;
        }

        /// <summary>
        /// Cette méthode met à jour mouvement facture dans la base de données
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="connexion"></param>
        /// <returns></returns>
        internal static BusinessResult ModifierMouvementFacture(MouvementFacture mouvement, ConnectBase connexion)
        {
            // A null movement gets this result back without any database call.
            BusinessResult toReturn = new BusinessResult();
            if (mouvement != null)
            {
                // Uses the caller's ConnectBase, like the single insert.
                using (CFGIPDataAccessSession openSession = new CFGIPDataAccessSession(connexion, toReturn))
                {
                    using (DataAccessCommand command = openSession.CreateStoredProcCommand("CFGIP.MouvementFactureModifie"))
                    {
                        // Id is always sent, while the other properties are sent only when
                        // populated.
                        AffecteParametreMouvementFactureModifie(mouvement, command);
                        command.ExecuteNonQuery();                        
                    }

                    if (toReturn.IsSuccess)
                        openSession.Complete();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Ajoute les valeurs des paramètres pour la procédure stockée mouvementFactureAjoute à partir de l'entité mouvement
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="command"></param>
        private static void AffecteParametreMouvementFactureAjoute(MouvementFacture mouvement, DataAccessCommand command)
        {
            // Each property is sent only when it holds a value: nullable values need HasValue, and
            // strings must be neither null nor empty. A missing parameter is therefore left to the
            // procedure's own handling, and an empty string is never sent. For example, a movement
            // with Client "" and Montant 10.5 sends Mt but no Clien parameter.
            if (mouvement.Date.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Dt.Name, mouvement.Date);
            if (!string.IsNullOrEmpty(mouvement.Client))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Clien.Name, mouvement.Client);
            if (!string.IsNullOrEmpty(mouvement.NumeroDocument))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.DocEn.Name, mouvement.NumeroDocument);
            // Enum values are sent in their GetDataValue form rather than as the enum itself.
            if (mouvement.TypeDocument.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.TypDoc.Name, mouvement.TypeDocument.Value.GetDataValue());
            if (!string.IsNullOrEmpty(mouvement.Societe))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Socie.Name, mouvement.Societe);
            if (mouvement.NumeroEcheance.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.NrEch.Name, mouvement.NumeroEcheance);
            if (mouvement.DateEcheance.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.DtEch.Name, mouvement.DateEcheance);
            // GUIDs are checked with IsNullOrEmpty rather than HasValue.
            if (!mouvement.IdMouvement1.IsNullOrEmpty())
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.IdMvt1.Name, mouvement.IdMouvement1);
            if (!mouvement.IdMouvement2.IsNullOrEmpty())
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.IdMvt2.Name, mouvement.IdMouvement2);
            if (mouvement.Reglement.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Reglt.Name, mouvement.Reglement);
            if (mouvement.Avance.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Avanc.Name, mouvement.Avance);
            if (!string.IsNullOrEmpty(mouvement.DocumentContrepartie))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.DocenContp.Name, mouvement.DocumentContrepartie);
            if (mouvement.TypeDocumentContrepartie.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.TypDocContp.Name, mouvement.TypeDocumentContrepartie.Value.GetDataValue());            
            if (mouvement.AvanceContrepartie.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.AvancContp.Name, mouvement.AvanceContrepartie);
            if (!string.IsNullOrEmpty(mouvement.CompteBancaire))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.CptBq.Name, mouvement.CompteBancaire);
            // NatureMouvement and the two document types are the only properties converted with
            // GetDataValue, and every other property is sent as its own value.
            if (mouvement.NatureMouvement.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.NatMvtFa.Name, mouvement.NatureMouvement.Value.GetDataValue());
            if (mouvement.Montant.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Mt.Name, mouvement.Montant);
            if (!string.IsNullOrEmpty(mouvement.Devise))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Devise.Name, mouvement.Devise);
            if (mouvement.MontantMonnaieNationnale.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.MtMn.Name, mouvement.MontantMonnaieNationnale);
            if (mouvement.MontantEuro.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.MtEu.Name, mouvement.MontantEuro);
            if (!string.IsNullOrEmpty(mouvement.Supprime))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Supprime.Name, mouvement.Supprime);
            if (!string.IsNullOrEmpty(mouvement.Conversion))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.Conversion.Name, mouvement.Conversion);
            if (mouvement.ApportMobilierMontantFacture.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.AppMMtF.Name, mouvement.ApportMobilierMontantFacture);
            if (mouvement.DateHeureExport.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.DtHExport.Name, mouvement.DateHeureExport);
            // Adding a column to the procedure needs a matching conditional parameter here and in
            // AffecteParametreMouvementFactureModifie.
            if (mouvement.DateTraitementComptable.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureAjoute.DateTraitCpta.Name, mouvement.DateTraitementComptable);
        }

        /// <summary>
        /// Ajoute les valeurs des paramètres pour la procédure stockée mouvementFactureModifie à partir de l'entité mouvement
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="command"></param>
        private static void AffecteParametreMouvementFactureModifie(MouvementFacture mouvement, DataAccessCommand command)
        {
            // Id is sent unconditionally because it picks the row to change. The remaining
            // parameters follow the same presence rules as the insert.
            command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Id.Name, mouvement.Id);
            // A property cleared to null or to an empty string is not sent at all, so this path
            // never passes an explicit null for a column. Whether the stored value then changes
            // depends on how the procedure treats an omitted parameter.
            if (mouvement.Date.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Dt.Name, mouvement.Date);
            if (!string.IsNullOrEmpty(mouvement.Client))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Clien.Name, mouvement.Client);
            if (!string.IsNullOrEmpty(mouvement.NumeroDocument))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.DocEn.Name, mouvement.NumeroDocument);
            if (mouvement.TypeDocument.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.TypDoc.Name, mouvement.TypeDocument.Value.GetDataValue());
            if (!string.IsNullOrEmpty(mouvement.Societe))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Socie.Name, mouvement.Societe);
            if (mouvement.NumeroEcheance.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.NrEch.Name, mouvement.NumeroEcheance);
            if (mouvement.DateEcheance.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.DtEch.Name, mouvement.DateEcheance);
            if (!mouvement.IdMouvement1.IsNullOrEmpty())
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.IdMvt1.Name, mouvement.IdMouvement1);
            if (!mouvement.IdMouvement2.IsNullOrEmpty())
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.IdMvt2.Name, mouvement.IdMouvement2);
            if (mouvement.Reglement.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Reglt.Name, mouvement.Reglement);
            if (mouvement.Avance.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Avanc.Name, mouvement.Avance);
            if (!string.IsNullOrEmpty(mouvement.DocumentContrepartie))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.DocenContp.Name, mouvement.DocumentContrepartie);
            if (mouvement.TypeDocumentContrepartie.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.TypDocContp.Name, mouvement.TypeDocumentContrepartie.Value.GetDataValue());
            if (mouvement.AvanceContrepartie.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.AvancContp.Name, mouvement.AvanceContrepartie);
            if (!string.IsNullOrEmpty(mouvement.CompteBancaire))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.CptBq.Name, mouvement.CompteBancaire);
            // As in the insert, the nature is sent through GetDataValue on its value.
            if (mouvement.NatureMouvement.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.NatMvtFa.Name, mouvement.NatureMouvement.Value.GetDataValue());
            if (mouvement.Montant.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Mt.Name, mouvement.Montant);
            if (!string.IsNullOrEmpty(mouvement.Devise))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Devise.Name, mouvement.Devise);
            if (mouvement.MontantMonnaieNationnale.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.MtMn.Name, mouvement.MontantMonnaieNationnale);
            if (mouvement.MontantEuro.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.MtEu.Name, mouvement.MontantEuro);
            if (!string.IsNullOrEmpty(mouvement.Supprime))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Supprime.Name, mouvement.Supprime);
            if (!string.IsNullOrEmpty(mouvement.Conversion))
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.Conversion.Name, mouvement.Conversion);
            if (mouvement.ApportMobilierMontantFacture.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.AppMMtF.Name, mouvement.ApportMobilierMontantFacture);
            if (mouvement.DateHeureExport.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.DtHExport.Name, mouvement.DateHeureExport);
            // The last optional parameter, whose presence check matches the insert's check for
            // DateTraitCpta.
            if (mouvement.DateTraitementComptable.HasValue)
                command.SetParam(DbDescription.CFGIP.ProcStoMouvementFactureModifie.DateTraitCpta.Name, mouvement.DateTraitementComptable);
        }

    }
}
