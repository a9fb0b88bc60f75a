/*
 * Reads and writes the GED settings of the current domain. The read selects the executable path,
 * the database name and the update flag from the parameters view, using its own new connection and
 * transaction. The write sends the same values to a stored procedure through a data access
 * session. Both methods filter on ServiceContext.Current.DomainId and report their outcome through
 * a BusinessResult, and the read turns a SqlException into errors on that result.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;
using System.Data.SqlClient;
using System.Transactions;

namespace Lanlavik.CFGIP.General.Parametres.Ged
{
    /// <summary>
    /// Classe responsable de l'accès SQL aux données de paramétrage liées aux GED
    /// </summary>
    public static class ParametresGedDalSql
    {
        #region Liste

        /// <summary>
        /// Liste des informations pour le paramétrage de la GED.
        /// </summary>
        internal static BusinessResult<ParametrageGed> LireParametrageGed()
        {
            // When no row matches the domain, Value is never assigned here, so callers receive no
            // ParametrageGed.
            BusinessResult<ParametrageGed> result = new BusinessResult<ParametrageGed>();

            // Builds the column list from the view description; the WHERE clause added next
            // filters on the domain parameter, whose value is bound on the command below.
            string query = SelectQueryHelper.CreateSelectQuery(
                DbDescription.DbDescription.CFGIP.VueParametre,
                DbDescription.DbDescription.CFGIP.VueParametre.CheminExeGED,
                DbDescription.DbDescription.CFGIP.VueParametre.NomBaseGED,
                DbDescription.DbDescription.CFGIP.VueParametre.AutoriseMajGED,
                DbDescription.DbDescription.CFGIP.VueParametre.InclureUtilisateursExternesGED
                );
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueParametre.DomaineId);
            query = query + whereClause;

            // RequiresNew keeps this read out of any ambient transaction of the caller, which
            // matches the fresh connection opened inside the scope.
            using (TransactionScope sc = TransactionScopeHelper.GetNewTransactionScope(TransactionScopeOption.RequiresNew))
            {
                using (Connect connect = Connect.OpenNew())
                {
                    using (SqlCommand cmd = connect.CreateSqlCommand(query))
                    {
                        //au lieu de cmd.SetParam car requête executée avec une nouvelle connexion
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.DbDescription.CFGIP.VueParametre.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                        //Exécute la requête
                        try
                        {
                            using (SqlDataReader dr = cmd.ExecuteReader())
                            {
                                // Only the first row is consumed; any further rows are ignored.
                                if (dr.Read())
                                {
                                    //récupération des valeurs du reader
                                    result.Value = new ParametrageGed();
                                    result.Value.CheminExecutable = dr.GetStringValue(DbDescription.DbDescription.CFGIP.VueParametre.CheminExeGED.Name);
                                    result.Value.NomBase = dr.GetStringValue(DbDescription.DbDescription.CFGIP.VueParametre.NomBaseGED.Name);
                                    bool? autoriseMaj = dr.GetNullableValue<bool>(DbDescription.DbDescription.CFGIP.VueParametre.AutoriseMajGED.Name);
                                    // A NULL update flag becomes false: a NULL column gives
                                    // AutoriseMajGED = false, and a stored true gives true.
                                    result.Value.AutoriseMajGED = autoriseMaj.HasValue ? autoriseMaj.Value : false;
                                    // The scope is completed only after a row has been mapped;
                                    // with no row, or on a SqlException, it is disposed without
                                    // Complete.
                                    sc.Complete();
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            // The handler records the SQL error on result, so the method still
                            // returns normally instead of letting the exception escape.
                            CFGIPSqlExceptionHandler.Analyze(typeof(ParametresGedDalSql), ex, result);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer le parametre des GED.
        /// </summary>
        internal static BusinessResult EnregistreParametrageGed(ParametrageGed parametrageGed, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();

            // Giving result to the session lets failures during execution surface there; connexion
            // is passed straight through, and the service layer supplies null.
            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                // enregistrement dans la table des paramètres
                using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.ParametrageGedModifier"))
                {
                    // Parameter names come from the Parametre table description; DomaineId comes
                    // from the service context, not from parametrageGed.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Parametre.CheminExeGED.Name, parametrageGed.CheminExecutable);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Parametre.NomBaseGED.Name, parametrageGed.NomBase);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Parametre.AutoriseMajGED.Name, parametrageGed.AutoriseMajGED);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Parametre.DomaineId.Name, ServiceContext.Current.DomainId);

                    cmd.ExecuteNonQuery();
                }

                // Commit is requested only while result is still successful; otherwise the session
                // is disposed without Complete.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        #endregion Liste
    }
}
