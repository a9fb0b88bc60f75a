/*
 * Writes and reads addresses in SQL Server, always under the domain id of the current service
 * context. Update and insert call stored procedures with the same 14 parameters, delete sends its
 * ids as one table-valued parameter, and read runs a SELECT on an address view filtered by domain
 * and id. Each method opens a CFGIPDataAccessSession bound to a BusinessResult, runs one command,
 * and calls Complete only if that result is still successful. If Complete is not called, the
 * session is disposed at the end of its using block without it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Accès donnée des adresses dans le cas d'une base SQL Server.
    /// </summary>
    public static class AdresseDalSQL
    {
        #region Public

        #region Modifier

        /// <summary>
        /// Modifie une adresse dans le référentiel.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="adresse">L'adresse à modifier.</param>
        /// <param name="businessResult">Le résultat métier pouvant accueillir des messages.</param>
        internal static void ModifieAdresse(Adresse adresse, ConnectBase connexion, BusinessResult businessResult)
        {
            // The session shares businessResult with this method, so a failure recorded there is
            // what later decides whether Complete is called.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // If businessResult is not successful at this point, no command is created or run,
                // and the session is disposed without Complete.
                if (businessResult.IsSuccess)
                {
                    using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.AdresseModifier"))
                    {
                        // Each parameter is named after a column's Name in DbDescription. Some
                        // property names differ from their columns: Pays goes to CountryId,
                        // LibelleAdresse to Adresse, and Departement to DepartementId.
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Id.Name, adresse.Id);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CountryId.Name, adresse.Pays);
                        // The domain comes from the current service context, not from the address
                        // object, so a caller cannot target another domain through Adresse.
                        cmd.SetParam(DbDescription.CFGIP.Adresse.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Adresse.Name, adresse.LibelleAdresse);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Complement.Name, adresse.Complement);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CodePostal.Name, adresse.CodePostal);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Commune.Name, adresse.Commune);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CodeInseeCommune.Name, adresse.CodeInseeCommune);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.DepartementId.Name, adresse.Departement);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Province.Name, adresse.Province);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.BoitePostale.Name, adresse.BoitePostale);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CodePostalBureauDistrib.Name, adresse.CodePostalBureauDistrib);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CommuneBureauDistrib.Name, adresse.CommuneBureauDistrib);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Cedex.Name, adresse.Cedex);
                        
                        // The affected row count is not examined, so an Id that matches no row is
                        // not reported here.
                        cmd.ExecuteNonQuery();
                    }
                }
                // The second check catches failures recorded while the command ran; only then is
                // the work confirmed with Complete.
                if (businessResult.IsSuccess)
                    session.Complete();
            }
        }
        #endregion
        #region Ajouter

        /// <summary>
        /// Insère une adresse dans le référentiel.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="adresse">L'adresse à insérer.</param>
        /// <param name="businessResult">Le résultat métier pouvant accueillir des messages.</param>
        internal static void AjouteAdresse(Adresse adresse, ConnectBase connexion, BusinessResult businessResult)
        {
            // A null address is a silent no-op: no session is opened and businessResult is left
            // unchanged.
            if (adresse == null)
                return;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                if (businessResult.IsSuccess)
                {
                    // The Id is sent with the other fields, so the caller must assign the new
                    // address its identifier before insertion.
                    using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.AdresseAjouter"))
                    {
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Id.Name, adresse.Id);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CountryId.Name, adresse.Pays);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Adresse.Name, adresse.LibelleAdresse);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Complement.Name, adresse.Complement);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CodePostal.Name, adresse.CodePostal);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Commune.Name, adresse.Commune);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CodeInseeCommune.Name, adresse.CodeInseeCommune);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.DepartementId.Name, adresse.Departement);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Province.Name, adresse.Province);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.BoitePostale.Name, adresse.BoitePostale);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CodePostalBureauDistrib.Name, adresse.CodePostalBureauDistrib);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.CommuneBureauDistrib.Name, adresse.CommuneBureauDistrib);
                        cmd.SetParam(DbDescription.CFGIP.Adresse.Cedex.Name, adresse.Cedex);
                        cmd.ExecuteNonQuery();
                    }
                }
                // Complete is called only when businessResult stayed successful through the
                // insert.
                if (businessResult.IsSuccess)
                    session.Complete();
            }
        }

        #endregion

        #region Supprimer

        /// <summary>
        /// Supprime la ou les adresses du référentiel.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="listeAdresseIds">La liste d'identifiants d'adresses à supprimer.</param>
        /// <param name="businessResult">Le résultat métier pouvant accueillir des messages.</param>
        internal static void SupprimeAdresse(List<System.Guid> listeAdresseIds, ConnectBase connexion, BusinessResult businessResult)
        {
            // A null or empty list returns before any session is opened. This also guarantees the
            // table parameter below has at least one row.
            if (listeAdresseIds == null || listeAdresseIds.Count == 0)
                return;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // Unlike insert and update, the command is created and run whatever the state of
                // businessResult. Only Complete depends on it.
                using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.AdresseSupprimer"))
                {
                    // The procedure receives the domain as a separate scalar parameter, and the
                    // ids as a table.
                    cmd.SetParam(DbDescription.CFGIP.Adresse.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);

                    // The table-valued parameter is built here directly rather than through
                    // DalHelper. Its name "listeAdresse" and table type "CFGIP.GuidList" must
                    // match what the stored procedure declares.
                    SqlParameter parametre = new SqlParameter("listeAdresse", System.Data.SqlDbType.Structured);
                    parametre.Direction = System.Data.ParameterDirection.Input;
                    parametre.TypeName = "CFGIP.GuidList";

                    List<Microsoft.SqlServer.Server.SqlDataRecord> listeLignes = new List<Microsoft.SqlServer.Server.SqlDataRecord>();

                    // One metadata array describes the single uniqueidentifier column "id". It is
                    // shared by every row, while each row must be its own record.
                    Microsoft.SqlServer.Server.SqlMetaData[] typeDef = new Microsoft.SqlServer.Server.SqlMetaData[]
                                                                        {
                                                                            new Microsoft.SqlServer.Server.SqlMetaData("id",System.Data.SqlDbType.UniqueIdentifier)
                                                                        };
                    foreach (System.Guid guid in listeAdresseIds)
                    {
                        //SqlServer Limitation : The instance used must be always a new instance (not the same one for 2 records)
                        Microsoft.SqlServer.Server.SqlDataRecord ligne = new Microsoft.SqlServer.Server.SqlDataRecord(typeDef);
                        // Ordinal 0 is the only column defined in typeDef.
                        ligne.SetGuid(0, guid);
                        listeLignes.Add(ligne);
                    }

                    // A list of SqlDataRecord is accepted as the value of a Structured parameter.
                    // Because of the early return, it always holds at least one record.
                    parametre.Value = listeLignes;
                    cmd.Parameters.Add(parametre);

                    // If listeAdresseIds holds duplicate ids, each one is sent as its own row.
                    cmd.ExecuteNonQuery();
                }

                // Complete is skipped when a failure was recorded in businessResult during the
                // delete.
                if (businessResult.IsSuccess)
                    session.Complete();
            }
        }

        #endregion

        #region Lire

        /// <summary>
        /// Lit une adresse depuis la base de donn&#233;es.
        /// </summary>
        /// <param name="adresseId">L'identifiant de l'adresse à lire.</param>
        /// <returns>Le résultat de la lecture.</returns>
        internal static BusinessResult<CFGIP.General.Tiers.Adresse> LireAdresse(System.Guid adresseId)
        {
            // Value stays null unless a row is found. An empty id and a missing address therefore
            // both return a result with no Value.
            BusinessResult<CFGIP.General.Tiers.Adresse> resultat = new BusinessResult<Adresse>();

            // An id that GuidHelper treats as empty short-circuits without opening a session or
            // querying the database.
            if (GuidHelper.IsNullOrEmpty(adresseId))
                return resultat;

            // Unlike the write methods, this session takes no ConnectBase, only the result that
            // collects its messages.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // Reading uses plain SQL text built by GetSqlLireAdresse, not a stored procedure.
                using (DataAccessCommand cmd = session.CreateSqlCommand(GetSqlLireAdresse()))
                {
                    // The parameters must be set before execution. Their names must match those
                    // used in the WHERE clause built by GetSqlLireAdresse.
                    SetParamLireAdresse(cmd, adresseId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read. Filtering on both domain and id targets a
                        // single address.
                        if (reader.Read())
                        {
                            // The mapping reads columns by name, so their order in the SELECT does
                            // not matter.
                            resultat.Value = ObtenirAdresseDepuisDataReader(reader);
                        }
                    }
                }
                // A read is completed like a write, and only when resultat reports success.
                if (resultat.IsSuccess)
                    session.Complete();
            }

            return resultat;
        }


        /// <summary>
        /// Builds a SELECT of 13 columns from VueAdresse and appends a parameterised WHERE clause
        /// on DomaineId and Id. DomaineId is filtered on but not selected.
        /// </summary>
        private static string GetSqlLireAdresse()
        {
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueAdresse,
                               DbDescription.CFGIP.VueAdresse.Id,
                               DbDescription.CFGIP.VueAdresse.BoitePostale,
                               DbDescription.CFGIP.VueAdresse.Cedex,
                               DbDescription.CFGIP.VueAdresse.CodeInseeCommune,
                               DbDescription.CFGIP.VueAdresse.CodePostal,
                               DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib,
                               DbDescription.CFGIP.VueAdresse.Commune,
                               DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib,
                               DbDescription.CFGIP.VueAdresse.Complement,
                               DbDescription.CFGIP.VueAdresse.DepartementId,
                               DbDescription.CFGIP.VueAdresse.Adresse,
                               DbDescription.CFGIP.VueAdresse.CountryId,
                               DbDescription.CFGIP.VueAdresse.Province) +
                           WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.CFGIP.VueAdresse.Id);
        }

        /// <summary>
        /// Supplies values for the two conditions built in GetSqlLireAdresse: the current domain
        /// first, then the requested id.
        /// </summary>
        private static void SetParamLireAdresse(DataAccessCommand command, System.Guid adresseId)
        {
            command.SetParam(DbDescription.CFGIP.VueAdresse.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueAdresse.Id, adresseId);

        }
        /// <summary>
        /// Maps the current reader row to a new Adresse by column name. It reverses the renamings
        /// used on write: DepartementId to Departement, Adresse to LibelleAdresse, and CountryId to
        /// Pays.
        /// </summary>
        private static Adresse ObtenirAdresseDepuisDataReader(DataAccessReaderResult reader)
        {
            // Each of the 13 selected columns sets exactly one property. A column added to the
            // SELECT also has to be mapped here to reach the object.
            return new Adresse()
            {
                Id = reader.GetGuidValue(DbDescription.CFGIP.VueAdresse.Id.Name),
                BoitePostale = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.BoitePostale.Name),
                Cedex = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Cedex.Name),
                CodeInseeCommune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodeInseeCommune.Name),
                CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal.Name),
                CodePostalBureauDistrib = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib.Name),
                Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune.Name),
                CommuneBureauDistrib = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib.Name),
                Complement = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Complement.Name),
                Departement = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.DepartementId.Name),
                LibelleAdresse = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Adresse.Name),
                Pays = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CountryId.Name),
                Province = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Province.Name)
            };
        }

        #endregion

        #endregion
    }
}
