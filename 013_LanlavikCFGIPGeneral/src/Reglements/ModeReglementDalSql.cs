/*
 * Reads and writes payment modes (ModeReglement) in the CFGIP database. The three batch writers
 * share one pattern: one data-access session bound to a BusinessResult, one stored-procedure
 * command per item, and a call to Complete only if that same result still reports success. The
 * readers build a SELECT over the VueModeReglement view, append parameterised WHERE conditions
 * through WhereQueryHelper, and turn each row into an object through
 * CreationModeReglementAPartirDeReader. Writes and LireModeReglementParId take the domain from
 * ServiceContext.Current, while LireIdentifiantModeReglement and LireModeReglementPerimetre take
 * it as an argument.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Reglements
{
    public static class ModeReglementDalSql
    {
        /// <summary>
        /// Inserts each payment mode through the CFGIP.ModeReglementAjouter stored procedure. A
        /// null or empty list opens no session and returns the new result as it was created.
        /// </summary>
        public static BusinessResult AjouterListeModeReglement(List<ModeReglement> listeModeReglementAjoutes)
        {
            BusinessResult result = new BusinessResult();

            if (listeModeReglementAjoutes.IsNullOrEmpty() == false)
            {
                // The session is built around result, and the IsSuccess check after the loop reads
                // that same object before completing the session.
                using (CFGIPDataAccessSession conn = new CFGIPDataAccessSession(result))
                {
                    foreach (ModeReglement modeReglement in listeModeReglementAjoutes)
                    {
                        // Each item gets its own command in the same session. Nothing in the loop
                        // checks result, so it does not stop early when an item fails.
                        using (DataAccessCommand command = conn.CreateStoredProcCommand("CFGIP.ModeReglementAjouter"))
                        {
                            AffecteParametreRequeteModeReglement(modeReglement, command);

                            command.ExecuteNonQuery();
                        }
                    }
                    // If any item left result unsuccessful, Complete is not called, and the batch
                    // is not completed as a whole.
                    if (result.IsSuccess == true)
                    {
                        conn.Complete();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps as AjouterListeModeReglement but uses the
        /// CFGIP.ModeReglementModifier procedure with the same seven parameters. Null or empty
        /// input skips the database.
        /// </summary>
        public static BusinessResult ModifierListeModeReglement(List<ModeReglement> listeModeReglementModifies)
        {
            BusinessResult result = new BusinessResult();

            if (listeModeReglementModifies.IsNullOrEmpty() == false)
            {
                using (CFGIPDataAccessSession conn = new CFGIPDataAccessSession(result))
                {
                    foreach (ModeReglement modeReglement in listeModeReglementModifies)
                    {
                        using (DataAccessCommand command = conn.CreateStoredProcCommand("CFGIP.ModeReglementModifier"))
                        {
                            AffecteParametreRequeteModeReglement(modeReglement, command);

                            command.ExecuteNonQuery();
                        }
                    }
                    if (result.IsSuccess == true)
                    {
                        conn.Complete();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes each listed mode through CFGIP.ModeReglementSupprimer. Only Id and the current
        /// domain are sent, so this method sets those two parameters itself instead of calling
        /// AffecteParametreRequeteModeReglement.
        /// </summary>
        public static BusinessResult SupprimerListeModeReglement(List<ModeReglement> listeModeReglement)
        {
            BusinessResult result = new BusinessResult();

            if (listeModeReglement.IsNullOrEmpty() == false)
            {
                using (CFGIPDataAccessSession conn = new CFGIPDataAccessSession(result))
                {
                    foreach (ModeReglement modeReglement in listeModeReglement)
                    {
                        using (DataAccessCommand command = conn.CreateStoredProcCommand("CFGIP.ModeReglementSupprimer"))
                        {
                            command.SetParam(DbDescription.CFGIP.ModeReglement.Id.Name, modeReglement.Id);
                            command.SetParam(DbDescription.CFGIP.ModeReglement.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.ExecuteNonQuery();
                        }
                    }
                    if (result.IsSuccess == true)
                    {
                        conn.Complete();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the seven parameters shared by the add and modify procedures. The domain always
        /// comes from the current service context and never from the object, so a ModeReglement
        /// cannot target another domain through this path.
        /// </summary>
        private static void AffecteParametreRequeteModeReglement(ModeReglement modeReglement, DataAccessCommand command)
        {
            command.SetParam(DbDescription.CFGIP.ModeReglement.Id.Name, modeReglement.Id);
            command.SetParam(DbDescription.CFGIP.ModeReglement.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.ModeReglement.PerimetreId.Name, modeReglement.PerimetreId);
            command.SetParam(DbDescription.CFGIP.ModeReglement.TypeReglementId.Name, (object)modeReglement.TypeReglement);
            command.SetParam(DbDescription.CFGIP.ModeReglement.Code.Name, modeReglement.Code);
            command.SetParam(DbDescription.CFGIP.ModeReglement.Libelle.Name, modeReglement.Libelle);
            command.SetParam(DbDescription.CFGIP.ModeReglement.EstActif.Name, modeReglement.EstActif);
        }

        /// <summary>
        /// Returns the Id of a payment mode matching the given domain, perimeter and payment type.
        /// If no row matches, result.Value is never assigned. If several rows match, only the first
        /// row read is kept.
        /// </summary>
        public static BusinessResult<Guid> LireIdentifiantModeReglement(TypeReglement typeReglement, Guid perimetreId, int domainId)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();
            using (CFGIPDataAccessSession conn = new CFGIPDataAccessSession(result))
            {
                // Ajout des champs à utiliser pour le SELECT des modes de règlement
                string whereClauseModeReglement = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueModeReglement, new[] { DbDescription.CFGIP.VueModeReglement.Id });

                // Ajout des conditions de la requête
                string whereClauseBordereaux = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueModeReglement.DomaineId);
                // Each call appends one parameterised condition to the clause built so far,
                // starting from an empty string. Domain, perimeter and payment type are combined
                // into a single WHERE clause this way.
                whereClauseBordereaux = WhereQueryHelper.AddParamConditionToWhereClause(whereClauseBordereaux, DbDescription.CFGIP.VueModeReglement.PerimetreId);
                whereClauseBordereaux = WhereQueryHelper.AddParamConditionToWhereClause(whereClauseBordereaux, DbDescription.CFGIP.VueModeReglement.TypeReglementId);

                using (DataAccessCommand command = conn.CreateSqlCommand(whereClauseModeReglement + whereClauseBordereaux))
                {
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueModeReglement.DomaineId.ParameterName, domainId));
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueModeReglement.PerimetreId.ParameterName, perimetreId));
                    // The enum is turned into its numeric value and narrowed to short before
                    // binding.
                    command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueModeReglement.TypeReglementId.ParameterName, (short)EnumHelper.GetNumericValue<TypeReglement>(typeReglement)));

                    using (DataAccessReaderResult dataReader = command.ExecuteReader())
                    {
                        // This is an if rather than a loop, so at most one row is consumed.
                        if (dataReader.Read())
                        {
                            result.Value = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueModeReglement.Id.Name);
                        }
                    }
                }
                // Reads share the success-gated completion used by the writers.
                if (result.IsSuccess)
                {
                    conn.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Lecture des modes de règlements disponibles pour un périmètre.
        /// </summary>
        /// <param name="perimetreId">L'identifiant du périmètre.</param>
        /// <param name="domainId">L'identifiant du domaine.</param>
        /// <returns>La liste des modes de règlement disponibles pour le périmètre.</returns>
        public static BusinessResult<List<ModeReglement>> LireModeReglementPerimetre(Guid perimetreId, int domainId)
        {
            // Value starts as an empty list, so a query that finds no rows yields an empty list
            // rather than null.
            BusinessResult<List<ModeReglement>> result = new BusinessResult<List<ModeReglement>>() { Value = new List<ModeReglement>() };
            using (CFGIPDataAccessSession conn = new CFGIPDataAccessSession(result))
            {
                // Ajout des champs à utiliser pour le SELECT des modes de règlement
                string selectModeReglement = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueModeReglement,
                    new[] { DbDescription.CFGIP.VueModeReglement.Id, DbDescription.CFGIP.VueModeReglement.Code, DbDescription.CFGIP.VueModeReglement.Libelle, DbDescription.CFGIP.VueModeReglement.EstActif, DbDescription.CFGIP.VueModeReglement.TypeReglementId, DbDescription.CFGIP.VueModeReglement.PerimetreId });

                // Ajout des conditions de la requête
                string joinClause = string.Empty;
                // Only domain and perimeter are filtered. EstActif and TypeReglementId are
                // selected but not filtered, so inactive modes of every type are included.
                string whereClauseBordereaux = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueModeReglement.DomaineId);
                whereClauseBordereaux = WhereQueryHelper.AddParamConditionToWhereClause(whereClauseBordereaux, DbDescription.CFGIP.VueModeReglement.PerimetreId);

                // joinClause is empty in this method, so the command text is just the SELECT
                // followed by the WHERE clause.
                using (DataAccessCommand command = conn.CreateSqlCommand(selectModeReglement + joinClause + whereClauseBordereaux))
                {
                    command.SetParam(DbDescription.CFGIP.VueModeReglement.DomaineId, domainId);
                    command.SetParam(DbDescription.CFGIP.VueModeReglement.PerimetreId, perimetreId);
                    using (DataAccessReaderResult dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            result.Value.Add(CreationModeReglementAPartirDeReader(dataReader));
                        }
                    }
                }
                if (result.IsSuccess)
                {
                    conn.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the modes whose ids appear in the list, limited to the current context's domain.
        /// Requires.NotNull rejects a null list, but an empty list still goes to the database.
        /// </summary>
        public static BusinessResult<List<ModeReglement>> LireModeReglementParId(List<Guid> listeModeReglementId)
        {
            Requires.NotNull(listeModeReglementId, "listeModeReglementId");
            BusinessResult<List<ModeReglement>> result = new BusinessResult<List<ModeReglement>>() { Value = new List<ModeReglement>() };
            using (CFGIPDataAccessSession conn = new CFGIPDataAccessSession(result))
            {
                // Ajout des champs à utiliser pour le SELECT des modes de règlement
                string selectModeReglement = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueModeReglement,
                    new[] { DbDescription.CFGIP.VueModeReglement.Id, DbDescription.CFGIP.VueModeReglement.Code, DbDescription.CFGIP.VueModeReglement.Libelle, DbDescription.CFGIP.VueModeReglement.EstActif, DbDescription.CFGIP.VueModeReglement.TypeReglementId, DbDescription.CFGIP.VueModeReglement.PerimetreId });

                // Ajout des conditions de la requête
                string joinClause = string.Empty;
                // The ids reach SQL as the table parameter @ListeModeReglementId. The inner join
                // keeps only view rows whose Id and DomaineId match a row of that table, so both
                // its Value and DomainId columns take part in the match.
                joinClause = string.Format(System.Globalization.CultureInfo.InvariantCulture, " INNER JOIN @ListeModeReglementId l ON {0} = l.Value AND {1} = l.DomainId ", DbDescription.CFGIP.VueModeReglement.Id.SqlName, DbDescription.CFGIP.VueModeReglement.DomaineId.SqlName);

                string whereClauseBordereaux = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueModeReglement.DomaineId);
                using (DataAccessCommand command = conn.CreateSqlCommand(selectModeReglement + joinClause + whereClauseBordereaux))
                {
                    // Affectation des valeurs des paramètres de la requête.
                    command.SetParam(DbDescription.CFGIP.VueModeReglement.DomaineId, ServiceContext.Current.DomainId);
                    // The name passed here must match @ListeModeReglementId in the join text
                    // above, otherwise the query refers to an undeclared table.
                    DalHelper.AffecteParametreDomaineGuid(listeModeReglementId, "ListeModeReglementId", command);

                    // Exécution de la requete de lecture
                    using (DataAccessReaderResult dataReader = command.ExecuteReader())
                    {
                        // Ids with no matching row are simply absent from the result. Rows are not
                        // reordered to follow the input list.
                        while (dataReader.Read())
                        {
                            result.Value.Add(CreationModeReglementAPartirDeReader(dataReader));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    conn.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one ModeReglement from the current row by reading six columns: Code, EstActif,
        /// Id, Libelle, PerimetreId and TypeReglementId. Both list readers select exactly these
        /// six, so dropping one from either SELECT list would break this mapping. DomaineId is not
        /// read back.
        /// </summary>
        private static ModeReglement CreationModeReglementAPartirDeReader(DataAccessReaderResult dataReader)
        {
            ModeReglement modeReglement = new ModeReglement();
            modeReglement.Code = dataReader.GetStringValue(DbDescription.CFGIP.VueModeReglement.Code.Name);
            modeReglement.EstActif = dataReader.GetValue<bool>(DbDescription.CFGIP.VueModeReglement.EstActif.Name);
            modeReglement.Id = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueModeReglement.Id.Name);
            modeReglement.Libelle = dataReader.GetStringValue(DbDescription.CFGIP.VueModeReglement.Libelle.Name);
            modeReglement.PerimetreId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueModeReglement.PerimetreId.Name);
            modeReglement.TypeReglement = dataReader.GetEnumValue<TypeReglement>(DbDescription.CFGIP.VueModeReglement.TypeReglementId.Name);
            return modeReglement;
        }
    }
}
