/*
 * Saves, deletes and reads dossier records keyed by a company-tier Guid, always filtered by the
 * current domain id taken from ServiceContext. On save, EnregistreDossiers first saves each
 * dossier's Entreprise, then uses DossierExiste to choose the update or insert stored procedure,
 * and then AjouteModifieDossierEnBase adds any missing dossier-application links through
 * EnregistreDossierApplication. Errors travel in BusinessResult objects that are passed down or
 * merged upward; once a result fails, later steps are skipped and the enclosing transaction scope
 * or data access session is not completed. Methods that take a ConnectBase open it only when it is
 * closed and close it only if they opened it, so one open connection can be shared across the
 * nested calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;

#endregion

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>Gestion des accès DAL SQL des dossiers</summary>
    internal static class DossierDalSql
    {
        /// <summary>
        /// When connexion is null, a new Connect is created and opened here and closed in the
        /// finally block, so every save done for every dossier uses that one connection.
        /// </summary>
        internal static BusinessResult EnregistreDossiers(IList<Dossier> dossiers, ConnectBase connexion = null)
        {
            var result = new BusinessResult();
            using (var ts = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                // The initial state is kept so that the finally block closes the connection only
                // when this method opened it. A connection the caller passed in already open stays
                // open.
                var active = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                    connexion.Open();

                try
                {
                    foreach (var dossier in dossiers)
                    {
                        // The result is shared by all dossiers, so the first failure stops the
                        // loop. Any dossiers after it are not saved, and the scope below is not
                        // completed.
                        if (!result.IsSuccess)
                            break;

                        // EnregistreEntreprise writes its errors into the same result. The dossier
                        // row is saved only after its Entreprise is saved successfully.
                        var entrepriseService = new EntrepriseService();
                        entrepriseService.EnregistreEntreprise(dossier.Entreprise, connexion, result);
                        
                        if (result.IsSuccess)
                        {
                            // DossierExiste returns true only when exactly one matching row is
                            // counted. A count of 1 takes the update path, and a count of 0 takes
                            // the insert path.
                            if (DossierExiste(dossier.Id, connexion, result))
                            {
                                if (!result.IsSuccess)
                                    break;
                                // ModifieDossier and AjouteDossier merge their own result into
                                // this one, so a failure in either one ends the loop at the next
                                // iteration.
                                ModifieDossier(dossier, connexion, result);
                            }
                            else
                            {
                                if (!result.IsSuccess)
                                    break;
                                AjouteDossier(dossier, connexion, result);
                            }
                        }

                    }
                }
                finally
                {
                    if (active == ConnectionState.Closed)
                        connexion.Close();
                }

                // The scope is completed only if every dossier and entreprise was saved.
                // Otherwise, disposing the scope leaves the transaction uncommitted, entreprise
                // writes included.
                if (result.IsSuccess)
                {
                    ts.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Counts the dossier view rows whose EntrepriseTiersId equals id within the current
        /// domain. The dossier's Id is therefore the company-tier id.
        /// </summary>
        private static bool DossierExiste(Guid id, ConnectBase connexion, BusinessResult businessResult)
        {
            using (var ts = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                var active = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                    connexion.Open();

                try
                {
                    // The count query and the parameterised WHERE clause are built from the view
                    // description. The two parameters below must carry the same parameter names
                    // that the clause uses.
                    string request =  SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueDossier, DbDescription.CFGIP.VueDossier.DomaineId);

                    request += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.DomaineId, DbDescription.CFGIP.VueDossier.EntrepriseTiersId);

                    using (SqlCommand cmd = connexion.CreateSqlCommand(request))
                    {
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.EntrepriseTiersId.ParameterName, id));
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                        

                        // The COUNT comes back as an int, so the cast is direct. Any SqlException
                        // is not caught here and propagates to the caller.
                        int nbDossier = (int)cmd.ExecuteScalar();
                        // Only the incoming result is consulted. This method adds no error of its
                        // own, so the scope is completed whenever the caller's result is still
                        // successful.
                        if (businessResult.IsSuccess)
                        {
                            ts.Complete();
                        }
                        return nbDossier == 1;
                    }
                }
                finally
                {
                    if (active == ConnectionState.Closed)
                        connexion.Close();
                }

            }
        }

        /// <summary>
        /// Insert and update share AjouteModifieDossierEnBase and differ only in the stored
        /// procedure name. The inner result is merged into the caller's result.
        /// </summary>
        private static void AjouteDossier(Dossier dossier, ConnectBase connexion, BusinessResult businessResult)
        {
            businessResult.Merge(AjouteModifieDossierEnBase(dossier, connexion, "CFGIP.DossierAjoute"));
        }

        private static void ModifieDossier(Dossier dossier, ConnectBase connexion, BusinessResult businessResult)
        {
            businessResult.Merge(AjouteModifieDossierEnBase(dossier, connexion, "CFGIP.DossierModifie"));
        }

        /// <summary>
        /// Uses its own BusinessResult and a CFGIPDataAccessSession on the caller's connexion. The
        /// procedure receives the code, the current domain id and the dossier Id as the
        /// EntrepriseTiersId.
        /// </summary>
        private static BusinessResult AjouteModifieDossierEnBase(Dossier dossier, ConnectBase connexion, String procedureStockee)
        {
            var result = new BusinessResult();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand cmd = dac.CreateStoredProcCommand(procedureStockee))
                {
                    cmd.SetParam(DbDescription.CFGIP.Dossier.Code.Name, dossier.Code);
                    cmd.SetParam(DbDescription.CFGIP.Dossier.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.Dossier.EntrepriseTiersId.Name, dossier.Id);

                    cmd.ExecuteNonQuery();
                }
                if (result.IsSuccess)
                {
                    // The application links are written only after the dossier row call has
                    // succeeded. They reuse the same connexion and add their errors to this
                    // method's result.
                    EnregistreDossierApplication(dossier, connexion, result);
                }
                if (result.IsSuccess)
                {
                    // The session is completed only if both the dossier row and its application
                    // links succeeded.
                    dac.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Makes sure a dossier-application link exists for each application flag set on the
        /// dossier. It only adds missing links and never removes links for flags that are no longer
        /// set.
        /// </summary>
        private static void EnregistreDossierApplication(Dossier dossier, ConnectBase connexion, BusinessResult businessResult)
        {
            using (var ts = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                var active = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                    connexion.Open();

                try
                {
                    // Each enum value is tested with a bitwise AND, so Applications is read as a
                    // set of flags.
                    foreach (Application item in Enum.GetValues(typeof(Application)))
                    {
                        // Aucune is skipped explicitly, and any other value counts only when all
                        // its bits are present in dossier.Applications. Example: with two flags
                        // set, exactly those two values are processed.
                        if (item != Application.Aucune && (dossier.Applications & item) == item)
                        {
                            // The enum value is turned into the string code stored as
                            // ApplicationId. That same code is used both for the existence check
                            // and for the insert.
                            var applicationCode = EnumHelper.GetDataValue(item);
                            bool exist = false;
                            String request = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueDossierApplication, DbDescription.CFGIP.VueDossierApplication.DossierEntrepriseTiersId);
                            request += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossierApplication.DossierEntrepriseTiersId, DbDescription.CFGIP.VueDossierApplication.DomaineId, DbDescription.CFGIP.VueDossierApplication.ApplicationId);

                            using (SqlCommand cmd = connexion.CreateSqlCommand(request))
                            {
                                try
                                {
                                    cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossierApplication.DossierEntrepriseTiersId.ParameterName, dossier.Id));
                                    cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossierApplication.ApplicationId.ParameterName, applicationCode));
                                    cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossierApplication.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                                    // A link is treated as existing only when the count is exactly
                                    // 1.
                                    exist = (int)cmd.ExecuteScalar() == 1;
                                }
                                catch (SqlException sqlEx)
                                {
                                    // SQL errors are recorded in businessResult rather than
                                    // thrown. exist then stays false, but the failed result keeps
                                    // the insert below from running.
                                    CFGIPSqlExceptionHandler.Analyze(typeof(DossierDalSql), sqlEx, businessResult);
                                }
                            }

                            // The insert happens only for a flag that has no link yet. This keeps
                            // links from being added twice when an existing dossier is saved
                            // again.
                            if (businessResult.IsSuccess && !exist)
                            {

                                // These parameter names are written as literal strings, unlike the
                                // existence query, which takes its names from the view
                                // description.
                                using (SqlCommand cmd = connexion.CreateStoredProcCommand("CFGIP.DossierApplicationAjoute"))
                                {
                                    try
                                    {
                                        cmd.Parameters.Add(SqlParameterHelper.GetParameter("@DossierEntrepriseTiersId", dossier.Id));
                                        cmd.Parameters.Add(SqlParameterHelper.GetParameter("@ApplicationId", applicationCode));
                                        cmd.Parameters.Add(SqlParameterHelper.GetParameter("@DomaineId", ServiceContext.Current.DomainId));
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (SqlException sqlEx)
                                    {
                                        CFGIPSqlExceptionHandler.Analyze(typeof(DossierDalSql), sqlEx, businessResult);
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (active == ConnectionState.Closed)
                        connexion.Close();
                }

                // The scope is completed only if every check and insert for every flag succeeded,
                // including any failure the caller had already recorded in businessResult.
                if (businessResult.IsSuccess)
                {
                    ts.Complete();
                }
            }
        }


        /// <summary>
        /// For each dossier, its company currencies are read and passed to
        /// EnregistreListeDevisesEntreprise. Then CFGIP.DossierSupprimer is called once for each
        /// application flag set on the dossier. Everything runs in one data access session, which
        /// is completed only if the shared result stays successful.
        /// </summary>
        internal static BusinessResult SupprimeDossiers(IList<Dossier> dossiers, ConnectBase connexion)
        {
            var result = new BusinessResult();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                BusinessResult<List<DeviseEntreprise>> lireListeDeviseSuppOut;
                foreach (var dossier in dossiers)
                {
                    // An empty filter list is passed, and the dossier Id serves as the company id
                    // whose currencies are read.
                    lireListeDeviseSuppOut = DevisesDalSql.LireListeDeviseEntreprise(connexion, new List<string>(), dossier.Id);

                    BusinessResult supprimerDevisesOut = new BusinessResult();
                    if (lireListeDeviseSuppOut.IsSuccess)
                    {
                        // The currencies that were read are passed as the fourth argument, with
                        // two empty lists before them. The outcome is merged into the shared
                        // result.
                        supprimerDevisesOut = DevisesDalSql.EnregistreListeDevisesEntreprise(connexion, new List<DeviseEntreprise>(), new List<DeviseEntreprise>(), lireListeDeviseSuppOut.Value, false);
                        result.Merge(supprimerDevisesOut);
                    }
                    else
                    {
                        // A failed currency read is merged so that the shared result fails, and
                        // this dossier's deletion calls are skipped.
                        result.Merge(lireListeDeviseSuppOut);
                    }

                    // The loop over dossiers does not break on failure. After an error, later
                    // dossiers still go through the currency steps, but no delete procedure runs
                    // for them.
                    if (result.IsSuccess)
                    {
                        foreach (Application item in Enum.GetValues(typeof(Application)))
                        {
                            // This uses the same flag test as on save, so a dossier whose
                            // Applications has no flag set other than Aucune gets no
                            // DossierSupprimer call.
                            if (item != Application.Aucune && (dossier.Applications & item) == item)
                            {
                                string codeApplication = EnumHelper.GetDataValue(item);
                                //appel Procédure
                                using (DataAccessCommand cmd = dac.CreateStoredProcCommand("CFGIP.DossierSupprimer"))
                                {
                                    cmd.SetParam(DbDescription.CFGIP.DossierApplication.DossierEntrepriseTiersId.Name, dossier.Id);
                                    cmd.SetParam(DbDescription.CFGIP.DossierApplication.ApplicationId.Name, codeApplication);
                                    cmd.SetParam(DbDescription.CFGIP.DossierApplication.DomaineId.Name, ServiceContext.Current.DomainId);
                                    // The procedure receives the dossier code along with the
                                    // application link key made of dossier, application and
                                    // domain.
                                    cmd.SetParam(DbDescription.CFGIP.Dossier.Code.Name, dossier.Code);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                        }
                    }
                }
                // Completing the session only on success means a failure in any dossier leaves the
                // whole batch uncommitted.
                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true when some dossier in the current domain has this code. It reads the code
        /// through TOP 1 and tests the result for a non-empty string.
        /// </summary>
        internal static BusinessResult<bool> CodeDossierExiste(string codeDossier, ConnectBase connexion)
        {
            var result = new BusinessResult<bool> { Value = false };


            using (var ts = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                var active = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                    connexion.Open();

                try
                {
                    // Unlike the other queries, the SELECT here is assembled by string
                    // concatenation. The code and domain values are still bound as parameters.
                    string request = "SELECT TOP 1 " + DbDescription.CFGIP.VueDossier.Code.Name + " FROM " + DbDescription.CFGIP.VueDossier.SqlName;
                    request += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.DomaineId, DbDescription.CFGIP.VueDossier.Code);
                    using (SqlCommand cmd = connexion.CreateSqlCommand(request))
                    {
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.Code.ParameterName, codeDossier));
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                        // When no row matches, ExecuteScalar returns null, so the cast gives null
                        // and Value is false. Example: an unknown code gives false.
                        result.Value = !String.IsNullOrEmpty((string)cmd.ExecuteScalar());
                    }
                }
                finally
                {
                    // The scope is completed in the finally block whatever the outcome. This
                    // method only reads.
                    ts.Complete();
                    if (active == ConnectionState.Closed)
                        connexion.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the Code of the dossier for a given company-tier id in the current domain. When
        /// no row is found it returns String.Empty instead of null.
        /// </summary>
        internal static string DonneCodeDossier(Guid entrepriseId, ConnectBase connexion, BusinessResult businessResult)
        {
            using (var ts = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                var active = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                    connexion.Open();

                try
                {
                    string request = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueDossier, DbDescription.CFGIP.VueDossier.Code);
                    request += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.DomaineId, DbDescription.CFGIP.VueDossier.EntrepriseTiersId);

                    using (SqlCommand cmd = connexion.CreateSqlCommand(request))
                    {
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.EntrepriseTiersId.ParameterName, entrepriseId));
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.DomaineId.ParameterName, ServiceContext.Current.DomainId));

                        // ExecuteScalar takes the first column of the first row. A null from no
                        // row becomes an empty string, and so does a DBNull, whose ToString is
                        // empty.
                        var res = cmd.ExecuteScalar();

                        // As in DossierExiste, only the caller's result decides whether the scope
                        // is completed. This method adds no error of its own.
                        if (businessResult.IsSuccess)
                        {
                            ts.Complete();
                        }
                        return res == null ? String.Empty : res.ToString();

                    }
                }
                finally
                {
                    if (active == ConnectionState.Closed)
                        connexion.Close();
                }
            }
        }

        /// <summary>
        /// Builds a Dossier from three reads on one new connection: its Entreprise, then its Id and
        /// Code from the dossier view, then its application flags from the dossier-application
        /// view.
        /// </summary>
        internal static BusinessResult<Dossier> LireDossier(Guid idDossier)
        {
            var result = new BusinessResult<Dossier>();

            using (var ts = TransactionScopeHelper.GetNewTransactionScope())
            {

                using (var connexion = Connect.OpenNew())
                {

                    result.Value = new Dossier();
                    EntrepriseService entrepriseService = new EntrepriseService();
                    result.Value.Entreprise = entrepriseService.LireEntreprise(idDossier, connexion, result);
                    // If the entreprise read fails, Value is set to null and the method returns
                    // early. The scope is disposed without being completed.
                    if (!result.IsSuccess)
                    {
                        result.Value = null;
                        return result;
                    }

                    string request = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueDossier,
                        DbDescription.CFGIP.VueDossier.EntrepriseTiersId, DbDescription.CFGIP.VueDossier.Code);
                    request += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.DomaineId,DbDescription.CFGIP.VueDossier.EntrepriseTiersId);

                    using (SqlCommand cmd = connexion.CreateSqlCommand(request))
                    {
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.EntrepriseTiersId.ParameterName, idDossier));
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossier.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                        using (SqlDataReader pReader = cmd.ExecuteReader())
                        {
                            // Only the first row is read. If no dossier row exists, Id and Code
                            // keep their default values, while Entreprise is still filled.
                            if (pReader.Read())
                            {
                                result.Value.Id = DataReaderHelper.GetGuidValue(pReader, DbDescription.CFGIP.VueDossier.EntrepriseTiersId.Name);
                                result.Value.Code = DataReaderHelper.GetStringValue(pReader, DbDescription.CFGIP.VueDossier.Code.Name);
                            }
                        }
                    }

                    request = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueDossierApplication, DbDescription.CFGIP.VueDossierApplication.ApplicationId);
                    request += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossierApplication.DossierEntrepriseTiersId, DbDescription.CFGIP.VueDossierApplication.DomaineId);

                    using (SqlCommand cmd = connexion.CreateSqlCommand(request))
                    {
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossierApplication.DossierEntrepriseTiersId.ParameterName, idDossier));
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueDossierApplication.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                        using (SqlDataReader pReader = cmd.ExecuteReader())
                        {
                            while (pReader.Read())
                            {
                                // Each ApplicationId code found is mapped back to its enum value
                                // and ORed into Applications. Example: two rows for the dossier
                                // give a value with both of their flags set.
                                result.Value.Applications |= EnumHelper.GetValueOfEnum<Application>(DataReaderHelper.GetStringValue(pReader, DbDescription.CFGIP.VueDossierApplication.ApplicationId.Name));
                            }
                        }
                    }
                    if (result.IsSuccess)
                    {
                        ts.Complete();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts the dossiers of the current domain, leaving out those whose code begins with '@'.
        /// Example: a code starting with '@' is not counted, while one starting with a letter is.
        /// </summary>
        internal static BusinessResult<Int32> LireNbDossier()
        {
            var result = new BusinessResult<Int32>();
            String selectQuery = "SELECT COUNT(*) AS NbDossier FROM " + DbDescription.CFGIP.VueDossier.SqlName;
            String whereQuery = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.DomaineId);
            // Here the '@' is a character literal inside the SQL condition, not a parameter
            // marker. SUBSTRING(code, 1, 1) yields the first character of the code.
            whereQuery = WhereQueryHelper.AddConditionToWhereClause(whereQuery, "SUBSTRING(" + DbDescription.CFGIP.VueDossier.Code.SqlName + ", 1, 1) <> '@'");
            String request = selectQuery + whereQuery;

            using (var dataAccessSession = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = dataAccessSession.CreateSqlCommand(request))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueDossier.DomaineId.ParameterName, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult pReader = cmd.ExecuteReader())
                    {
                        if (pReader.Read())
                        {
                            // The value is read through the NbDossier alias given in the SELECT.
                            // If no row is read, Value stays at its default.
                            result.Value = pReader.GetValue<Int32>("NbDossier");
                        }
                    }
                }
                if (result.IsSuccess)
                {
                    dataAccessSession.Complete();
                }
            }

            return result; ;
        }

        /// <summary>
        /// Returns the EntrepriseTiersId of every dossier in the current domain, in whatever order
        /// the view returns them.
        /// </summary>
        internal static BusinessResult<List<Guid>> LireListeTouteIdEntrepriseTiersDansDossier()
        {
            var result = DalHelper.GetInstanceList<Guid>();
            String selectQuery = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueDossier, DbDescription.CFGIP.VueDossier.EntrepriseTiersId);
            String whereQuery = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.DomaineId);
            String request = selectQuery + whereQuery;

            using (var dataAccessSession = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = dataAccessSession.CreateSqlCommand(request))
                {
                    cmd.SetParam(DbDescription.CFGIP.VueDossier.DomaineId.ParameterName, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult pReader = cmd.ExecuteReader())
                    {
                        while (pReader.Read())
                        {
                            // Guids are added straight into result.Value, so the code relies on
                            // GetInstanceList supplying a list instance.
                            result.Value.Add(DataReaderHelper.GetGuidValue(pReader, DbDescription.CFGIP.VueDossier.EntrepriseTiersId.Name));
                        }
                    }
                }
                if (result.IsSuccess)
                {
                    dataAccessSession.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Verifie si un dossier est facturant
        /// </summary>
        /// <param name="idEntreprise"></param>
        /// <returns></returns>
        internal static BusinessResult<bool> EstEntrepriseFacturante(Guid idEntreprise)
        {
            var result = new BusinessResult<bool>();
            using (var dataAccessSession = new CFGIPDataAccessSession(result))
            {
                // The placeholders {0} to {4} are filled with column and parameter names. The
                // query counts rows in the dossier-application table, not the view, where
                // ApplicationId is 'GI' or 'GC' for this company in the current domain.
                using (DataAccessCommand cmd = dataAccessSession.CreateSqlCommand("select COUNT({0}) FROM [CFGIP].[DossierApplication] WHERE ({1} = 'GI' OR {1} = 'GC') AND {2} = {3} AND {0} = {4}", "DossierEntrepriseTiersId", "ApplicationId", "DomaineId", "@DomaineId", "@DossierEntrepriseTiersId"))
                {
                    cmd.SetParam("@DomaineId", ServiceContext.Current.DomainId);
                    cmd.SetParam("@DossierEntrepriseTiersId", idEntreprise);
                    // Any count above zero makes the company a billing one. Example: a link for
                    // just one of the two codes is enough to give true.
                    result.Value = cmd.ExecuteScalar().CommandResultAsInt > 0;
                }
                if (result.IsSuccess)
                {
                    dataAccessSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Crétion de la méthode de donnée de l'identifiant tiers du dossier a partir de son code
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        internal static BusinessResult<Guid?> DonnerIdentifiantDossier(string codeDossier)
        {
            // Value stays null when no dossier in the current domain has the given code. Otherwise
            // it holds that dossier's EntrepriseTiersId.
            var result = new BusinessResult<Guid?>();

            using (var dataAccessSession = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = dataAccessSession.CreateSqlCommand(GetSqlDonnerIdentifiantDossier()))
                {
                    // Parameters are set from the column descriptions themselves and not from name
                    // strings. They must match the WHERE clause built in
                    // GetSqlDonnerIdentifiantDossier.
                    cmd.SetParam(DbDescription.CFGIP.VueDossier.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VueDossier.Code, codeDossier);

                    using (DataAccessReaderResult pReader = cmd.ExecuteReader())
                    {
                        // Only the first row is used. If more than one dossier shares the code,
                        // the extra rows are ignored.
                        if (pReader.Read())
                        {
                            result.Value = pReader.GetGuidValue(DbDescription.CFGIP.VueDossier.EntrepriseTiersId);
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    dataAccessSession.Complete();
                }
            }

            return result;
        }

        private static string GetSqlDonnerIdentifiantDossier()
        {
            // The WHERE clause lists Code before DomaineId. Both are bound by parameter, so the
            // order in which they are set does not matter.
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueDossier, DbDescription.CFGIP.VueDossier.EntrepriseTiersId) + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueDossier.Code, DbDescription.CFGIP.VueDossier.DomaineId);
        }
    }
}
