/*
 * Reads, saves and deletes the export identifiers of one tiers, always filtered by the domain
 * taken from ServiceContext.Current. LireTiersExport runs a parameterized SELECT on the export
 * view and maps the first row. EnregistreTiersExport is an upsert: inside a new transaction scope
 * it reads the existing row, then calls the modify or the add stored procedure on the same
 * connection. SupprimerTiersExport runs the delete procedure in its own session. Each operation
 * completes its session or scope only when its BusinessResult is still a success.
 */
using System;

using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;
using LanlavikTransactions  = Lanlavik.ServiceModel.Transactions;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe d'implémentation SQL de service TiersExportService.
    /// </summary>
    public static class TiersExportDalSql
    {
        /// <summary>
        /// Lire l'export d'un tiers
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>BR d'exécution et TiersExport</returns>
        public static BusinessResult<TiersExport> LireTiersExport(Guid tiersId, ConnectBase connexion)
        {
            // Value is assigned only when a row is found, so it stays null when the tiers has no
            // export row; EnregistreTiersExport relies on that null to choose between add and
            // modify.
            BusinessResult<TiersExport> retour = new BusinessResult<TiersExport>();

            string sql = GetSqlLireTiersExport();

            // The session receives retour, and Complete below is called only while retour is still
            // a success.
            using (var dataAccessSession = new CFGIPDataAccessSession(connexion, retour))
            {
                using (var sqlCommand = dataAccessSession.CreateSqlCommand(sql))
                {
                    SetParamLireTiersExport(sqlCommand, tiersId);

                    using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
                    {
                        // Only the first row is mapped; any further rows matching the same domain
                        // and tiers are ignored.
                        if (reader.Read())
                        {
                            retour.Value = ObtenirTiersExportDepuisDataReader(reader);
                        }
                    }
                }

                if (retour.IsSuccess == true)
                {
                    dataAccessSession.Complete();
                }

                return retour;
            }
        }

        /// <summary>
        /// Permet d'obtenir la requête d'extraction du tiers export
        /// </summary>
        /// <returns>Requête</returns>
        private static string GetSqlLireTiersExport()
        {
            // Selects the four mapped columns and adds a WHERE on DomaineId and TiersId
            // parameters, which SetParamLireTiersExport must fill under the same column
            // descriptions.
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueTiersExport, DbDescription.CFGIP.VueTiersExport.NrIdentification
                                                                                          , DbDescription.CFGIP.VueTiersExport.TiersId
                                                                                          , DbDescription.CFGIP.VueTiersExport.TypeIdentifiant
                                                                                          , DbDescription.CFGIP.VueTiersExport.AutreIdentifiant)
                 + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTiersExport.DomaineId, DbDescription.CFGIP.VueTiersExport.TiersId);
        }

        /// <summary>
        /// Fait la copie des paramètres en entrée
        /// sur la commande ADO.
        /// </summary>
        /// <param name="command">Commande à alimenter</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        private static void SetParamLireTiersExport(DataAccessCommand command, Guid tiersId)
        {
            // The domain comes from the ambient service context, not from the caller, so a tiers
            // is only found within the current domain.
            command.SetParam(DbDescription.CFGIP.VueTiersExport.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueTiersExport.TiersId, tiersId);
        }

        /// <summary>
        /// Converti les données issues du reader [sql] en instance de l'entité [TiersExport]
        /// </summary>
        /// <param name="reader">Reader issus de la commande SQL</param>
        /// <returns>Entité tiers export</returns>
        private static TiersExport ObtenirTiersExportDepuisDataReader(DataAccessReaderResult reader)
        {
            // The entity Id is read from the TiersId column, so Id and tiersId are the same key
            // when saving back.
            TiersExport retour = new TiersExport
            {
                Id = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.VueTiersExport.TiersId.Name),
                NrIdentification = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueTiersExport.NrIdentification.Name),
                AutreIdentifiant = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueTiersExport.AutreIdentifiant.Name),
                TypeIdentifiant = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueTiersExport.TypeIdentifiant.Name),
            };

            return retour;
        }

        /// <summary>
        /// Enregistrer l'export d'un tiers
        /// </summary>
        /// <param name="tiersExport">TiersExport à enregistrer</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>BR d'exécution</returns>
        internal static BusinessResult EnregistreTiersExport(TiersExport tiersExport, ConnectBase connexion)
        {
            BusinessResult retour = new BusinessResult();

            // The read and the following add or modify share this scope, and the scope is
            // completed only on success.
            using (var transaction = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    // With no connection supplied, a new Connect is created here and then opened
                    // below because its state is checked.
                    connexion = new Connect();
                }

                // The state is captured before any Open so that the finally block closes only a
                // connection this method opened; a connection the caller passed already open stays
                // open.
                var etat = connexion.CurrentConnection.State;

                if (connexion.CurrentConnection.State == System.Data.ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // The existence check uses the same connection as the write so both run inside
                    // the transaction scope above.
                    BusinessResult<TiersExport> lireTiersExport = LireTiersExport(tiersExport.Id, connexion);
                    retour.Merge(lireTiersExport);

                    // An existing row is always updated, even if all three identifiers are now
                    // empty. With no row, an insert happens only if at least one of
                    // NrIdentification, AutreIdentifiant or TypeIdentifiant is non-empty. For
                    // example, an entity whose three identifiers are all empty writes nothing and
                    // returns success.
                    if (retour.IsSuccess == true && lireTiersExport != null && lireTiersExport.Value != null)
                    {
                        retour.Merge(ModifierTiersExport(tiersExport, connexion));
                    }
                    else if (StringHelper.IsNullOrEmpty(tiersExport.NrIdentification) == false || StringHelper.IsNullOrEmpty(tiersExport.AutreIdentifiant) == false
                         || StringHelper.IsNullOrEmpty(tiersExport.TypeIdentifiant) == false)
                    {
                        retour.Merge(AjouterTiersExport(tiersExport, connexion));
                    }
                }
                finally
                {
                    // Restores the connection to the state it had on entry.
                    if (etat == System.Data.ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }

                if (retour.IsSuccess == true)
                {
                    // Skipped on failure, so the add or modify done above is not committed by this
                    // scope.
                    transaction.Complete();
                }
            }

            return retour;
        }

        /// <summary>
        /// Ajouter l'export d'un tiers
        /// </summary>
        /// <param name="tiersExport">TiersExport à ajouter</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>BR d'exécution</returns>
        private static BusinessResult AjouterTiersExport(TiersExport tiersExport, ConnectBase connexion)
        {
            BusinessResult retour = new BusinessResult();

            using (var dataAccessSession = new CFGIPDataAccessSession(connexion, retour))
            {
                // Add and modify take the same five parameters from
                // SetParamEnregistrerTiersExport, so both procedures must accept the same
                // parameter set.
                using (var command = dataAccessSession.CreateStoredProcCommand("CFGIP.TiersExportAjouter"))
                {
                    SetParamEnregistrerTiersExport(command, tiersExport);

                    command.ExecuteNonQuery();
                }

                if (retour.IsSuccess == true)
                {
                    dataAccessSession.Complete();
                }

                return retour;
            }
        }

        /// <summary>
        /// Modifier l'export d'un tiers
        /// </summary>
        /// <param name="tiersExport">TiersExport à modifier</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>BR d'exécution</returns>
        private static BusinessResult ModifierTiersExport(TiersExport tiersExport, ConnectBase connexion)
        {
            BusinessResult retour = new BusinessResult();

            using (var dataAccessSession = new CFGIPDataAccessSession(connexion, retour))
            {
                // Called only when LireTiersExport found a row for this domain and tiers.
                using (var command = dataAccessSession.CreateStoredProcCommand("CFGIP.TiersExportModifier"))
                {
                    SetParamEnregistrerTiersExport(command, tiersExport);

                    command.ExecuteNonQuery();
                }

                if (retour.IsSuccess == true)
                {
                    dataAccessSession.Complete();
                }

                return retour;
            }
        }

        /// <summary>
        /// Fait la copie des paramètres en entrée
        /// sur la commande ADO.
        /// </summary>
        /// <param name="command">Commande à alimenter</param>
        /// <param name="tiersExport">TiersExport à alimenter</param>
        private static void SetParamEnregistrerTiersExport(DataAccessCommand command, TiersExport tiersExport)
        {
            // Parameters are set by column name here, whereas the SELECT parameters are set from
            // the column descriptions themselves.
            command.SetParam(DbDescription.CFGIP.TiersExport.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.TiersExport.TiersId.Name, tiersExport.Id);
            command.SetParam(DbDescription.CFGIP.TiersExport.NrIdentification.Name, tiersExport.NrIdentification);
            command.SetParam(DbDescription.CFGIP.TiersExport.AutreIdentifiant.Name, tiersExport.AutreIdentifiant);
            command.SetParam(DbDescription.CFGIP.TiersExport.TypeIdentifiant.Name, tiersExport.TypeIdentifiant);
        }

        /// <summary>
        /// Supprimer l'export d'un tiers
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers</param>
        /// <returns>BR d'exécution</returns>
        public static BusinessResult SupprimerTiersExport(Guid tiersId)
        {
            BusinessResult retour = new BusinessResult();

            // Unlike add and modify, the delete gets no connection from the caller; the session is
            // built from TransactionScopeOption.Required and retour.
            using (var dataAccessSession = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, retour))
            {
                using (var command = dataAccessSession.CreateStoredProcCommand("CFGIP.TiersExportSupprimer"))
                {
                    SetParamSupprimerTiersExport(command, tiersId);

                    command.ExecuteNonQuery();
                }

                if (retour.IsSuccess == true)
                {
                    // Completes the session only when the delete procedure ran without a recorded
                    // error.
                    dataAccessSession.Complete();
                }
            }

            return retour;
        }

        /// <summary>
        /// Fait la copie des paramètres en entrée
        /// sur la commande ADO.
        /// </summary>
        /// <param name="command">Commande à alimenter</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        private static void SetParamSupprimerTiersExport(DataAccessCommand command, Guid tiersId)
        {
            // Only the domain and the tiers id identify the row to delete.
            command.SetParam(DbDescription.CFGIP.TiersExport.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.TiersExport.TiersId.Name, tiersId);
        }
    }
}
