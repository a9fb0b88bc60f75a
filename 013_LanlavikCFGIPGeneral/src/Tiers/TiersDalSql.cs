/*
 * Reads and writes tiers records and their related data in SQL Server, always for the domain given
 * by ServiceContext.Current. Saving goes through EnregistreTiers. It checks whether the tiers
 * exists with a count query, then either inserts the coordonnées and the tiers row or rewrites
 * only the coordonnées, and then saves bank accounts and export identifiers. Each step opens its
 * own TransactionScope or session and completes it only while the shared BusinessResult still
 * reports success. Other methods delete a tiers, recode a dossier, store and read logos, look up
 * e-mails and search the address book. The largest part builds one dynamic query, a CTE followed
 * by a wide SELECT of CASE columns chosen by role flags, and folds its rows, ordered by tiers id,
 * into one ConteneurSaisieTiers per tiers.
 */
using Lanlavik;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Transactions;
using Lanlavik.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.Data;
using System.Data.SqlClient;
namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Couche d'accès aux données pour les tiers
    /// </summary>
    public static class TiersDalSql
    {
        #region Méthodes privées

        /// <summary>
        /// Enregistre un tiers
        /// </summary>
        /// <param name="tiers">Tiers à enregistrer</param>
        /// <param name="connexion">Objet connect</param>
        /// <param name="businessResult">Action result à remplir</param>
        public static void EnregistreTiers(Tiers tiers, ConnectBase connexion, BusinessResult businessResult)
        {
            // The whole save, including the nested calls below, runs while this scope is active.
            // Complete is reached only when businessResult still reports success after every step,
            // so a failed step leaves the scope uncompleted, and disposing it rolls back the work
            // enlisted in it.
            using (TransactionScope transactionScope = TransactionScopeHelper.GetNewTransactionScope())
            {
                // A null connexion is replaced by a fresh Connect, which this method then opens
                // and closes itself. Callers with no connection to share may therefore pass null.
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                // The initial state is recorded so that the finally block closes the connection
                // only when this method opened it. A connection the caller passed in already open
                // stays open for the caller's later commands.
                ConnectionState oldState = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // If businessResult already carries a failure, the tiers write is skipped. The
                    // later steps test IsSuccess too, so nothing at all is written in that case.
                    if (businessResult.IsSuccess)
                    {
                        // TiersExiste returns true only when exactly one VueTiers row matches the
                        // id in the current domain. A count of 0 leads to an insert instead.
                        if (TiersExiste(tiers.Id, connexion, businessResult))
                        {
                            // On the update path only the coordonnées are rewritten; ModifieTiers
                            // sends no command for the tiers row itself.
                            ModifieTiers(tiers, connexion, businessResult);
                        }
                        else
                        {
                            // The insert writes the coordonnées first and then the tiers row
                            // through CFGIP.TiersAjoute, in its own scope.
                            AjouteTiers(tiers, connexion, businessResult);
                        }
                    }

                    // Bank accounts are written after the tiers row and keyed by tiers.Id. A null
                    // ComptesBancaires skips this step, so any stored accounts are left as they
                    // are.
                    if (tiers.ComptesBancaires != null && businessResult.IsSuccess)
                    {
                        CompteBancaireDalSQL.EnregistreComptesBancairesTiers(tiers.Id, tiers.ComptesBancaires, connexion, businessResult, true);
                    }

                    if (businessResult.IsSuccess && tiers.TiersExport != null)
                    {
                        // Export identifiers are saved only when at least one of the three fields
                        // is filled. A TiersExport with all three null or empty writes nothing.
                        // The call's result is merged, so its failures appear in businessResult
                        // and block Complete below.
                        if (!tiers.TiersExport.NrIdentification.IsNullOrEmpty() || !tiers.TiersExport.AutreIdentifiant.IsNullOrEmpty() || !tiers.TiersExport.TypeIdentifiant.IsNullOrEmpty())
                        {
                            businessResult.Merge(TiersExportDalSql.EnregistreTiersExport(tiers.TiersExport, connexion));
                        }
                    }
                }
                finally
                {
                    // This runs even when a step throws, and it closes the connection only if the
                    // connection was closed on entry.
                    if (oldState == ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }

                // The success check comes after the finally block, so the decision covers every
                // step, including the bank-account and export saves.
                if (businessResult.IsSuccess)
                {
                    transactionScope.Complete();
                }
            }
        }

        /// <summary>
        /// Ajoute un tiers
        /// </summary>
        /// <param name="tiers">Objet tiers</param>
        /// <param name="connexion">Objet connect</param>
        /// <param name="businessResult">Action result à compléter</param>
        private static void AjouteTiers(Tiers tiers, ConnectBase connexion, BusinessResult businessResult)
        {
            // The insert has its own scope. The early return below skips Complete, so a failed
            // coordonnées insert is rolled back with anything else enlisted in this scope.
            using (TransactionScope transactionScope = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                ConnectionState oldState = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // A tiers without coordonnées still gets a row. An empty Coordonnees with a
                    // new Guid is created and assigned back onto the tiers, so the caller can see
                    // the generated id afterwards.
                    if (tiers.Coordonnees == null)
                    {
                        tiers.Coordonnees = new Coordonnees() { Id = Guid.NewGuid() };
                    }

                    ////Enregistrement des coordonnées
                    businessResult.Merge(CoordonneesDalSql.AjouteCoordonnee(tiers.Coordonnees, connexion));
                    // The coordonnées are written first, so the @CoordonneesId sent to
                    // CFGIP.TiersAjoute names a row already written in this scope. If that insert
                    // fails, the procedure is never called.
                    if (!businessResult.IsSuccess)
                    {
                        // Returning from inside try still runs the finally block, so the
                        // connection is closed if this method opened it.
                        return;
                    }

                    // The procedure receives only three values: the tiers id, the domain and the
                    // coordonnées id. No other field of the tiers is sent here.
                    using (SqlCommand commande = connexion.CreateStoredProcCommand("CFGIP.TiersAjoute"))
                    {
                        // The domain comes from ServiceContext.Current, not from the tiers object,
                        // so the row is written in the caller's current domain.
                        commande.Parameters.Add(SqlParameterHelper.GetParameter("@Id", tiers.Id));
                        commande.Parameters.Add(SqlParameterHelper.GetParameter("@DomaineId", ServiceContext.Current.DomainId));
                        commande.Parameters.Add(SqlParameterHelper.GetParameter("@CoordonneesId", tiers.Coordonnees.Id));

                        try
                        {
                            commande.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                            // A SqlException is passed to the shared handler together with
                            // businessResult instead of propagating. The outcome is then read from
                            // businessResult, which decides whether Complete is called below.
                            CFGIPSqlExceptionHandler.Analyze(typeof(TiersDalSql), ex, businessResult);
                        }
                    }
                }
                finally
                {
                    if (oldState == ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }

                if (businessResult.IsSuccess)
                {
                    transactionScope.Complete();
                }
            }
        }

        /// <summary>
        /// Modifie un tiers
        /// </summary>
        /// <param name="tiers">Objet tiers</param>
        /// <param name="connexion">Objet connect</param>
        /// <param name="businessResult">Action result à compléter</param>
        private static void ModifieTiers(Tiers tiers, ConnectBase connexion, BusinessResult businessResult)
        {
            // This uses the same connection and scope pattern as AjouteTiers. When
            // tiers.Coordonnees is null, the method only opens and closes the connection and, with
            // a successful result, completes the scope.
            using (TransactionScope transactionScope = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                ConnectionState oldState = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    if (tiers.Coordonnees != null)
                    {
                        // The id is copied into a nullable so that an unset id can be looked up
                        // and replaced before the update.
                        Guid? coordonneesId = tiers.Coordonnees.Id;
                        // When the coordonnées carry no usable id, the id linked to the tiers is
                        // read from VueTiers, filtered by tiers id and current domain. The update
                        // then targets the stored coordonnées row.
                        if (coordonneesId.IsNullOrEmpty())
                        {
                            // The lookup selects only the CoordonneesId column. Id and DomaineId
                            // are parameter conditions whose names come from the field descriptors
                            // bound just below.
                            string sqlQuery = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueTiers, DbDescription.CFGIP.VueTiers.CoordonneesId);
                            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTiers.Id, DbDescription.CFGIP.VueTiers.DomaineId);
                            string requeteSql = sqlQuery + whereClause;
                            using (SqlCommand commandSql = connexion.CreateSqlCommand(requeteSql))
                            {
                                commandSql.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueTiers.Id.ParameterName, tiers.Id));
                                commandSql.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueTiers.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                                using (SqlDataReader reader = commandSql.ExecuteReader())
                                {
                                    // At most one row is read. When the tiers has no row,
                                    // coordonneesId keeps the value it had before the lookup.
                                    if (reader.Read())
                                    {
                                        coordonneesId = reader.GetGuidValue(DbDescription.CFGIP.VueTiers.CoordonneesId.Name);
                                    }
                                }
                            }
                        }

                        // The resolved id is written back onto tiers.Coordonnees before the
                        // update, so ModifieCoordonnee acts on the row the tiers points to.
                        tiers.Coordonnees.Id = coordonneesId.Value;
                        businessResult.Merge(CoordonneesDalSql.ModifieCoordonnee(tiers.Coordonnees, connexion));
                        // A failed coordonnées update returns before Complete, and the finally
                        // block still closes the connection if needed.
                        if (!businessResult.IsSuccess)
                        {
                            return;
                        }
                    }
                }
                finally
                {
                    if (oldState == ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }

                if (businessResult.IsSuccess)
                {
                    transactionScope.Complete();
                }
            }
        }

        /// <summary>
        /// Supprime un tiers
        /// </summary>
        /// <param name="tiersId">Id du tiers</param>
        /// <param name="connexion">Objet connect</param>
        /// <param name="businessResult">Action result à compléter</param>
        public static void SupprimeTiers(Guid tiersId, ConnectBase connexion, BusinessResult businessResult)
        {
            // Deletion is done entirely by CFGIP.TiersSupprime with the tiers id and current
            // domain. The session is built on the caller's connexion and businessResult, and it is
            // completed only when businessResult still reports success.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TiersSupprime"))
                {
                    command.Parameters.Add(SqlParameterHelper.GetParameter("@Id", tiersId));
                    command.Parameters.Add(SqlParameterHelper.GetParameter("@DomaineId", ServiceContext.Current.DomainId));
                    command.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Vérifie si le tiers existe déjà dans la base
        /// </summary>
        /// <param name="id">Id du tiers à vérifier</param>
        /// <param name="connexion">Objet connect</param>
        /// <param name="businessResult">Action result à remplir </param>
        /// <returns>Si le tiers est présent ou non</returns>
        private static bool TiersExiste(Guid id, ConnectBase connexion, BusinessResult businessResult)
        {
            // The existence check runs in its own scope and closes the connection in finally only
            // if it opened it.
            using (TransactionScope transactionScope = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Connect();
                }

                ConnectionState oldState = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // This builds a COUNT over VueTiers restricted by Id and DomaineId, both bound
                    // as parameters. A tiers stored under another domain therefore counts as
                    // absent.
                    string sqlQuery = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueTiers, DbDescription.CFGIP.VueTiers.DomaineId);
                    string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTiers.Id, DbDescription.CFGIP.VueTiers.DomaineId);
                    string requeteSql = sqlQuery + whereClause;
                    using (SqlCommand commande = connexion.CreateSqlCommand(requeteSql))
                    {
                        commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueTiers.Id.ParameterName, id));
                        commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueTiers.DomaineId.ParameterName, ServiceContext.Current.DomainId));
                        // ExecuteScalar returns the count boxed as an object, and it is cast
                        // straight to int.
                        int count = (int)commande.ExecuteScalar();
                        if (businessResult.IsSuccess)
                        {
                            // Complete is called here because the return inside the using block
                            // leaves no later point to do it. The finally block then closes the
                            // connection.
                            transactionScope.Complete();
                        }

                        // Exactly one matching row means the tiers exists. A count of 0 reads as
                        // absent, and so would any count above one.
                        return count == 1;
                    }
                }
                finally
                {
                    if (oldState == ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }
            }
        }

        #endregion Méthodes privées

        /// <summary>
        /// Recodifier un dossier
        /// </summary>
        /// <param name="idTiers">Identifiant du tiers</param>
        /// <param name="nouveauCode">nouveau code</param>
        /// <param name="connexion">Objet connect</param>
        /// <param name="businessResult">Action result à compléter</param>
        internal static void RecodifierDossier(Guid idTiers, string nouveauCode, ConnectBase connexion, BusinessResult businessResult)
        {
            // Recoding runs CFGIP.DossierModifie with the new code, keyed by the entreprise tiers
            // id and the current domain. The parameters are named after the Dossier field
            // descriptors.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.DossierModifie"))
                {
                    command.SetParam(DbDescription.CFGIP.Dossier.Code.Name, nouveauCode);
                    command.SetParam(DbDescription.CFGIP.Dossier.EntrepriseTiersId.Name, idTiers);
                    command.SetParam(DbDescription.CFGIP.Dossier.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Retourne la liste des identifiants de tiers pour un numéro de compte, avec le rôle du tiers, pour les périmètres indiqués
        /// Le role indiqué ne sera pas récupéré
        /// </summary>
        /// <param name="domaineId">domaine du tiers</param>
        /// <param name="numeroCompte">numéro de compte </param>
        /// <param name="roleExclus">Flag indiquant le type de role exlus</param>
        /// <param name="listePerimetreId">liste des id des périmètres</param>
        /// <returns>Dictionnaire : {(key)TiersId, (value)TypeRoleTiers}</returns>
        public static BusinessResult<Dictionary<Guid, EnumRoleTiers>> ObtenirListeTiersIdNumeroCompte(int domaineId, string numeroCompte, EnumRoleTiers roleExclus, List<Guid> listePerimetreId)
        {
            // The dictionary is created up front, so callers get an empty, non-null Value when no
            // row matches.
            BusinessResult<Dictionary<Guid, EnumRoleTiers>> retour = new BusinessResult<Dictionary<Guid, EnumRoleTiers>>();
            retour.Value = new Dictionary<Guid, EnumRoleTiers>();
            // The SQL text and the parameter setup both branch on roleExclus in the same way. This
            // keeps them in step, because each role block included in the text needs its own
            // domain and account-number parameters.
            string requete = GetSqlObtenirTiersPourUnCompte(roleExclus);
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(requete))
                {
                    // This call must receive the same roleExclus used to build the text, so that
                    // every emitted block finds its parameters.
                    SetParamObtenirTiersPourUnCompte(command, domaineId, numeroCompte, roleExclus, listePerimetreId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Each row yields a tiers id and its role. UNION merges identical
                        // (TiersId, TypeRole) pairs, but a tiers found under two roles gives two
                        // rows with the same key, and Dictionary.Add throws on the second.
                        while (reader.Read())
                        {
                            Guid tiersId = reader.GetValue<Guid>("TiersId");
                            // TypeRole holds the integer literal written into each SELECT block,
                            // read back here as EnumRoleTiers.
                            EnumRoleTiers roleTiers = reader.GetEnumValue<EnumRoleTiers>("TypeRole");
                            retour.Value.Add(tiersId, roleTiers);
                        }
                    }
                }

                if (retour.IsSuccess)
                {
                    session.Complete();
                }

                // The result is returned from inside the using block, and the session is disposed
                // on the way out, after Complete when the read succeeded.
                return (retour);
            }
        }

        /// <summary>
        /// Builds a UNION of up to four SELECT blocks, one each for client, fournisseur,
        /// coopérateur and salarié, leaving out the block that equals roleExclus. Each block
        /// returns the tiers id as TiersId and the role's integer value as TypeRole. Example: with
        /// roleExclus set to Fournisseur, the client, coopérateur and salarié blocks are emitted
        /// with two UNION lines between them.
        /// </summary>
        private static string GetSqlObtenirTiersPourUnCompte(EnumRoleTiers roleExclus)
        {
            StringBuilder strBuilder = new StringBuilder();
            // The client block reads account rows from VueClientCompte joined to VueClient,
            // filtered by domain, account number and perimeter.
            if (roleExclus != EnumRoleTiers.Client)
            {
                CFGIPVueClientCompte commonDbVueClientCompte = DbDescription.CFGIP.VueClientCompte;
                CFGIPVueClient commonDbVueClient = DbDescription.CFGIP.VueClient;

                string requeteClients = string.Format(
                    CultureInfo.InvariantCulture,
                    "SELECT {0} AS {1}, {2} AS {3} FROM {4}",
                    commonDbVueClientCompte.ClientTiersId.SqlName,
                    "TiersId",
                    ((int)EnumRoleTiers.Client),
                    "TypeRole",
                    commonDbVueClientCompte.SqlName);

                // The inner join on both domain and tiers id brings in the client's PerimetreId,
                // which the perimeter condition below tests. Account rows without a matching
                // client row are dropped.
                requeteClients = JoinQueryHelper.AddJoinToQuery(
                    requeteClients,
                    JoinType.InnerJoin,
                    commonDbVueClient,
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueClientCompte.DomaineId,
                        commonDbVueClientCompte.ClientTiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueClient.DomaineId,
                        commonDbVueClient.TiersId,
                    });

                strBuilder.AppendLine(requeteClients);

                // Condition Where
                strBuilder.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueClientCompte.DomaineId,
                        commonDbVueClientCompte.NumeroCompte,
                    }.ToArray()));

                // Every block reads the same @ListePerimetreId table parameter, so only one
                // structured parameter is added for the whole query.
                strBuilder.AppendLine("AND (" + commonDbVueClient.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))");
            }

            if (roleExclus != EnumRoleTiers.Fournisseur)
            {
                // UNION is inserted only when a previous block has already been appended. Testing
                // the builder's text keeps the first emitted block from starting with UNION,
                // whichever role is excluded.
                if (!string.IsNullOrWhiteSpace(strBuilder.ToString()))
                {
                    strBuilder.AppendLine("UNION");
                }

                // The fournisseur block has the same shape as the client block, over
                // VueFournisseurCompte and VueFournisseur.
                CFGIPVueFournisseurCompte commonDbVueFournisseurCompte = DbDescription.CFGIP.VueFournisseurCompte;
                CFGIPVueFournisseur commonDbVueFournisseur = DbDescription.CFGIP.VueFournisseur;

                string requeteFournisseurs = string.Format(
                    CultureInfo.InvariantCulture,
                    "SELECT {0} AS {1}, {2} AS {3} FROM {4}",
                    commonDbVueFournisseurCompte.FournisseurTiersId.SqlName,
                    "TiersId",
                    ((int)EnumRoleTiers.Fournisseur),
                    "TypeRole",
                    commonDbVueFournisseurCompte.SqlName);

                requeteFournisseurs = JoinQueryHelper.AddJoinToQuery(
                    requeteFournisseurs,
                    JoinType.InnerJoin,
                    commonDbVueFournisseur,
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueFournisseurCompte.DomaineId,
                        commonDbVueFournisseurCompte.FournisseurTiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueFournisseur.DomaineId,
                        commonDbVueFournisseur.TiersId,
                    });

                strBuilder.AppendLine(requeteFournisseurs);

                // Condition Where
                strBuilder.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueFournisseurCompte.DomaineId,
                        commonDbVueFournisseurCompte.NumeroCompte,
                    }.ToArray()));

                strBuilder.AppendLine("AND (" + commonDbVueFournisseur.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))");
            }

            if (roleExclus != EnumRoleTiers.Cooperateur)
            {
                if (!string.IsNullOrWhiteSpace(strBuilder.ToString()))
                {
                    strBuilder.AppendLine("UNION");
                }

                // The coopérateur block has the same shape, over VueCooperateurCompte and
                // VueCooperateur.
                CFGIPVueCooperateurCompte commonDbVueCooperateurCompte = DbDescription.CFGIP.VueCooperateurCompte;
                CFGIPVueCooperateur commonDbVueCooperateur = DbDescription.CFGIP.VueCooperateur;

                string requeteCooperateurs = string.Format(
                    CultureInfo.InvariantCulture,
                    "SELECT {0} AS {1}, {2} AS {3} FROM {4}",
                    commonDbVueCooperateurCompte.CooperateurTiersId.SqlName,
                    "TiersId",
                    ((int)EnumRoleTiers.Cooperateur),
                    "TypeRole",
                    commonDbVueCooperateurCompte.SqlName);

                requeteCooperateurs = JoinQueryHelper.AddJoinToQuery(
                    requeteCooperateurs,
                    JoinType.InnerJoin,
                    commonDbVueCooperateur,
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueCooperateurCompte.DomaineId,
                        commonDbVueCooperateurCompte.CooperateurTiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueCooperateur.DomaineId,
                        commonDbVueCooperateur.TiersId,
                    });

                strBuilder.AppendLine(requeteCooperateurs);

                // Condition Where
                strBuilder.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueCooperateurCompte.DomaineId,
                        commonDbVueCooperateurCompte.NumeroCompte,
                    }.ToArray()));

                strBuilder.AppendLine("AND (" + commonDbVueCooperateur.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))");
            }

            if (roleExclus != EnumRoleTiers.Salarie)
            {
                if (!string.IsNullOrWhiteSpace(strBuilder.ToString()))
                {
                    strBuilder.AppendLine("UNION");
                }

                // In the salarié block, the account view keys the employee by
                // SalariePersonnePhysiqueTiersId, which is joined to the PersonnePhysiqueTiersId
                // column of VueSalarie.
                CFGIPVueSalarieCompte commonDbVueSalarieCompte = DbDescription.CFGIP.VueSalarieCompte;
                CFGIPVueSalarie commonDbVueSalarie = DbDescription.CFGIP.VueSalarie;

                string requeteSalaries = string.Format(
                    CultureInfo.InvariantCulture,
                    "SELECT {0} AS {1}, {2} AS {3} FROM {4}",
                    commonDbVueSalarieCompte.SalariePersonnePhysiqueTiersId.SqlName,
                    "TiersId",
                    ((int)EnumRoleTiers.Salarie),
                    "TypeRole",
                    commonDbVueSalarieCompte.SqlName);

                requeteSalaries = JoinQueryHelper.AddJoinToQuery(
                    requeteSalaries,
                    JoinType.InnerJoin,
                    commonDbVueSalarie,
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueSalarieCompte.DomaineId,
                        commonDbVueSalarieCompte.SalariePersonnePhysiqueTiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueSalarie.DomaineId,
                        commonDbVueSalarie.PersonnePhysiqueTiersId,
                    });

                strBuilder.AppendLine(requeteSalaries);

                // Condition Where
                strBuilder.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                    new List<DataAccessFieldDescription>()
                    {
                        commonDbVueSalarieCompte.DomaineId,
                        commonDbVueSalarieCompte.NumeroCompte,
                    }.ToArray()));

                strBuilder.AppendLine("AND " + commonDbVueSalarie.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId)");
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Binds the domain and account number for each block that GetSqlObtenirTiersPourUnCompte
        /// emitted, using the same roleExclus tests. Parameter names come from each view's field
        /// descriptors, so each block gets its own pair holding identical values.
        /// </summary>
        private static void SetParamObtenirTiersPourUnCompte(DataAccessCommand command, int domaineId, string numeroCompte, EnumRoleTiers roleExclus, List<Guid> listePerimetreId)
        {
            if (roleExclus != EnumRoleTiers.Client)
            {
                CFGIPVueClientCompte commonDbVueClientCompte = DbDescription.CFGIP.VueClientCompte;

                command.SetParam(commonDbVueClientCompte.DomaineId, domaineId);
                command.SetParam(commonDbVueClientCompte.NumeroCompte, numeroCompte);
            }

            if (roleExclus != EnumRoleTiers.Fournisseur)
            {
                CFGIPVueFournisseurCompte vueFournisseurCompte = DbDescription.CFGIP.VueFournisseurCompte;

                command.SetParam(vueFournisseurCompte.DomaineId, domaineId);
                command.SetParam(vueFournisseurCompte.NumeroCompte, numeroCompte);
            }

            if (roleExclus != EnumRoleTiers.Cooperateur)
            {
                CFGIPVueCooperateurCompte vueCooperateurCompte = DbDescription.CFGIP.VueCooperateurCompte;

                command.SetParam(vueCooperateurCompte.DomaineId, domaineId);
                command.SetParam(vueCooperateurCompte.NumeroCompte, numeroCompte);
            }

            if (roleExclus != EnumRoleTiers.Salarie)
            {
                CFGIPVueSalarieCompte vueSalarieCompte = DbDescription.CFGIP.VueSalarieCompte;

                command.SetParam(vueSalarieCompte.DomaineId, domaineId);
                command.SetParam(vueSalarieCompte.NumeroCompte, numeroCompte);
            }

            // The perimeter table is added once and shared by all blocks.
            SetParamListePerimetreId(command, listePerimetreId);
        }

        /// <summary>
        /// Sends the perimeter ids as a table-valued parameter of server type IW.TypeTableGuid,
        /// with one UniqueIdentifier column named Value, which the SQL reads with SELECT Value.
        /// listePerimetreId must not be null, because the foreach would throw.
        /// </summary>
        private static void SetParamListePerimetreId(DataAccessCommand command, List<Guid> listePerimetreId)
        {
            List<SqlDataRecord> records = new List<SqlDataRecord>();
            // One metadata array is shared by all records. Each SqlDataRecord has a single column,
            // filled by SetGuid at ordinal 0.
            SqlMetaData[] onlyColumn = new SqlMetaData[1] { new SqlMetaData("Value", System.Data.SqlDbType.UniqueIdentifier) };

            foreach (Guid perimetreId in listePerimetreId)
            {
                SqlDataRecord record = new SqlDataRecord(onlyColumn);
                record.SetGuid(0, perimetreId);
                records.Add(record);
            }

            // The name is given without an @ prefix, which SqlClient adds when it sends the
            // parameter.
            SqlParameter param = new SqlParameter("ListePerimetreId", System.Data.SqlDbType.Structured);
            param.Direction = ParameterDirection.Input;
            param.TypeName = "IW.TypeTableGuid";
            // An empty list is sent with Value set to null instead of an empty record list. With
            // two ids, Value is a list of two one-column records.
            param.Value = records.Count > 0 ? records : null;
            command.Parameters.Add(param);
        }

        /// <summary>
        /// Lire les logos
        /// </summary>
        /// <param name="idTiers">Id du tiers dont il faut lire les logos</param>
        /// <returns>Les logos du tiers</returns>
        internal static BusinessResult<LogosTiers> LireLogosTiers(Guid idTiers)
        {
            // Value is set before any query, so an empty id or a tiers without logos returns a
            // LogosTiers with all slots unset rather than a null Value.
            BusinessResult<LogosTiers> retour = new BusinessResult<LogosTiers>();
            retour.Value = new LogosTiers();
            // An empty id skips the database entirely and returns the blank LogosTiers.
            if (!idTiers.IsNullOrEmpty())
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
                {
                    // Selects six slot ids from VueTiersLogo, each followed by the Flux of its
                    // logo. Each copy of VueLogo.Flux is renamed through ChampsRenommes, so the
                    // six images can be read apart.
                    string sqlQuery = SelectQueryHelper.CreateSelectClause(
                        new List<string>
                        {
                            DbDescription.CFGIP.VueTiersLogo.IdLogo.SqlName,
                            SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueLogo.Flux, "Table_Logo_Logo", ChampsRenommes.Flux_Logo),
                            DbDescription.CFGIP.VueTiersLogo.IdVisuelEntreprise.SqlName,
                            SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueLogo.Flux, "Table_Logo_VisuelEntreprise", ChampsRenommes.Flux_VisuelEntreprise),
                            DbDescription.CFGIP.VueTiersLogo.IdFiligrane.SqlName,
                            SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueLogo.Flux, "Table_Logo_Filigrane", ChampsRenommes.Flux_Filigrane),
                            DbDescription.CFGIP.VueTiersLogo.IdImage1.SqlName,
                            SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueLogo.Flux, "Table_Logo_Image1", ChampsRenommes.Flux_Image1),
                            DbDescription.CFGIP.VueTiersLogo.IdImage2.SqlName,
                            SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueLogo.Flux, "Table_Logo_Image2", ChampsRenommes.Flux_Image2),
                            DbDescription.CFGIP.VueTiersLogo.IdImage3.SqlName,
                            SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueLogo.Flux, "Table_Logo_Image3", ChampsRenommes.Flux_Image3),
                        });
                    // The FROM clause is VueTiersLogo, and the logo joins are then appended in
                    // slot order.
                    sqlQuery = SelectQueryHelper.AddFromClauseToSelectClause(sqlQuery, DbDescription.CFGIP.VueTiersLogo);
                    // VueLogo is joined six times under distinct aliases, one per slot id, each on
                    // domain and logo id. Left joins keep the tiers row when a slot is empty,
                    // leaving that slot's id and flux NULL.
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.LeftJoin, DbDescription.CFGIP.VueLogo, "Table_Logo_Logo", new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiersLogo.DomaineId, DbDescription.CFGIP.VueTiersLogo.IdLogo }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueLogo.DomaineId, DbDescription.CFGIP.VueLogo.Id });
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.LeftJoin, DbDescription.CFGIP.VueLogo, "Table_Logo_VisuelEntreprise", new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiersLogo.DomaineId, DbDescription.CFGIP.VueTiersLogo.IdVisuelEntreprise }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueLogo.DomaineId, DbDescription.CFGIP.VueLogo.Id });
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.LeftJoin, DbDescription.CFGIP.VueLogo, "Table_Logo_Filigrane", new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiersLogo.DomaineId, DbDescription.CFGIP.VueTiersLogo.IdFiligrane }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueLogo.DomaineId, DbDescription.CFGIP.VueLogo.Id });
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.LeftJoin, DbDescription.CFGIP.VueLogo, "Table_Logo_Image1", new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiersLogo.DomaineId, DbDescription.CFGIP.VueTiersLogo.IdImage1 }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueLogo.DomaineId, DbDescription.CFGIP.VueLogo.Id });
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.LeftJoin, DbDescription.CFGIP.VueLogo, "Table_Logo_Image2", new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiersLogo.DomaineId, DbDescription.CFGIP.VueTiersLogo.IdImage2 }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueLogo.DomaineId, DbDescription.CFGIP.VueLogo.Id });
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.LeftJoin, DbDescription.CFGIP.VueLogo, "Table_Logo_Image3", new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiersLogo.DomaineId, DbDescription.CFGIP.VueTiersLogo.IdImage3 }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueLogo.DomaineId, DbDescription.CFGIP.VueLogo.Id });
                    // The WHERE clause starts from an empty string and receives the domain and
                    // tiers id conditions, both bound below.
                    string requeteWhere = WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.VueTiersLogo.DomaineId);
                    requeteWhere = WhereQueryHelper.AddParamConditionToWhereClause(requeteWhere, DbDescription.CFGIP.VueTiersLogo.TiersId);
                    sqlQuery = sqlQuery + requeteWhere;
                    using (DataAccessCommand command = session.CreateSqlCommand(sqlQuery))
                    {
                        // Domain and tiers id are bound through the same field descriptors that
                        // named the WHERE parameters.
                        command.SetParam(DbDescription.CFGIP.VueTiersLogo.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.VueTiersLogo.TiersId, idTiers);
                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            // Only the first row is read. With no row for the tiers, every slot
                            // stays unset.
                            if (reader.Read())
                            {
                                retour.Value.IdLogo = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTiersLogo.IdLogo.Name);
                                // The as cast yields null for a DBNull flux, so an empty slot
                                // becomes a null byte array instead of throwing.
                                retour.Value.Logo = reader[ChampsRenommes.Flux_Logo] as byte[];
                                retour.Value.IdVisuelEntreprise = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTiersLogo.IdVisuelEntreprise.Name);
                                retour.Value.VisuelEntreprise = reader[ChampsRenommes.Flux_VisuelEntreprise] as byte[];
                                retour.Value.IdFiligrane = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTiersLogo.IdFiligrane.Name);
                                retour.Value.Filigrane = reader[ChampsRenommes.Flux_Filigrane] as byte[];
                                retour.Value.IdImage1 = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTiersLogo.IdImage1.Name);
                                retour.Value.Image1 = reader[ChampsRenommes.Flux_Image1] as byte[];
                                retour.Value.IdImage2 = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTiersLogo.IdImage2.Name);
                                retour.Value.Image2 = reader[ChampsRenommes.Flux_Image2] as byte[];
                                retour.Value.IdImage3 = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTiersLogo.IdImage3.Name);
                                retour.Value.Image3 = reader[ChampsRenommes.Flux_Image3] as byte[];
                            }
                        }
                    }

                    if (retour.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Modifie un logo de tiers
        /// </summary>
        /// <param name="parametre">Le parametre contenant le logo du tiers à écrire dans la BD</param>
        /// <returns>Le résultat de l'opération</returns>
        internal static BusinessResult ModifierLogoTiers(ParametreEnregistreLogoTierStreaming parametre)
        {
            // The stream is read into memory before the guard, so it is consumed even when the id
            // is empty or the type is None and nothing is written.
            BusinessResult retour = new BusinessResult();
            byte[] buffer = Lanlavik.CFGIP.Common.ConversionHelper.ConvertitStreamEnTableau(parametre.InStream);
            // A write happens only for a non-empty tiers id and a slot type other than None.
            // Otherwise the new result is returned unchanged.
            if (!parametre.IdTiers.IsNullOrEmpty() && parametre.TypeLogoTiers != TypeLogoTiers.None)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
                {
                    // LogoExiste runs on this session's connection, so the check and the write
                    // share it. Its result is merged, so a failed check stops the write.
                    BusinessResult<bool> baseContientDejaLogo = LogoExiste(parametre.IdTiers, session.Connection);
                    retour.Merge(baseContientDejaLogo);
                    // A failed existence check leaves retour failed, which skips both the write
                    // and the Complete below.
                    if (retour.IsSuccess)
                    {
                        // The procedure depends on whether any logo row exists for the tiers, not
                        // for this slot. The first upload for a tiers goes to TiersLogoAjouter,
                        // and every later one, whatever its TypeLogo, goes to TiersLogoModifier.
                        // This matches LireLogosTiers, which reads all six slots from one row.
                        string storedProdName = "CFGIP.TiersLogoAjouter";
                        if (baseContientDejaLogo.Value)
                        {
                            storedProdName = "CFGIP.TiersLogoModifier";
                        }

                        using (DataAccessCommand command = session.CreateStoredProcCommand(storedProdName))
                        {
                            command.SetParam(DbDescription.CFGIP.VueTiersLogo.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.VueTiersLogo.TiersId.Name, parametre.IdTiers);
                            command.SetParam(DbDescription.CFGIP.VueLogo.Id.Name, parametre.Id);
                            // The slot is sent as the enum's integer value under the plain name
                            // TypeLogo. parametre.Id becomes the logo id, and the buffer becomes
                            // the flux.
                            command.SetParam("TypeLogo", (int)parametre.TypeLogoTiers);
                            command.SetParam(DbDescription.CFGIP.VueLogo.Flux.Name, buffer);
                            command.ExecuteNonQuery();
                        }
                    }

                    if (retour.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Dit si en base il existe déjà un logo pour le tiers dont l'identifiant est passé en paramètre
        /// </summary>
        /// <param name="idTiers">Identifiant du tiers dont il faut check si il existe un logo en base</param>
        /// <param name="connection">Connexion a utiliser</param>
        /// <returns>Le résultat de l'opération</returns>
        private static BusinessResult<bool> LogoExiste(Guid idTiers, ConnectBase connection)
        {
            // Counts VueTiersLogo rows for the tiers in the current domain, inside a session bound
            // to the given connection.
            BusinessResult<bool> retour = new BusinessResult<bool>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connection, retour))
            {
                string sqlQuery = null;
                // The count is built on the TiersId field, with domain and tiers id added below as
                // parameter conditions.
                sqlQuery = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueTiersLogo, DbDescription.CFGIP.VueTiersLogo.TiersId);
                string requeteWhere = WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.VueTiersLogo.DomaineId);
                requeteWhere = WhereQueryHelper.AddParamConditionToWhereClause(requeteWhere, DbDescription.CFGIP.VueTiersLogo.TiersId);
                sqlQuery = sqlQuery + requeteWhere;
                using (DataAccessCommand command = session.CreateSqlCommand(sqlQuery))
                {
                    command.SetParam(DbDescription.CFGIP.VueTiersLogo.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueTiersLogo.TiersId, idTiers);
                    // The scalar's CommandResult is cast to int. Exactly one row gives true, and 0
                    // gives false.
                    retour.Value = (int)command.ExecuteScalar().CommandResult == 1;
                }

                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }

        /// <summary>
        /// Supprimer un logo de tiers
        /// </summary>
        /// <param name="idTiers">Identifiant du tiers dont le logo doit être supprimé</param>
        /// <param name="typeLogoTiers">Type du logo à supprimmer</param>
        /// <returns>Le résultat de l'opération</returns>
        internal static BusinessResult SupprimerLogoTiers(Guid idTiers, TypeLogoTiers typeLogoTiers)
        {
            // Deletion needs a non-empty id and a slot other than None. Otherwise nothing runs and
            // the new result is returned as it is.
            BusinessResult retour = new BusinessResult();
            if (!idTiers.IsNullOrEmpty() && typeLogoTiers != TypeLogoTiers.None)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
                {
                    using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TiersLogoSupprimer"))
                    {
                        command.SetParam(DbDescription.CFGIP.VueTiersLogo.DomaineId.Name, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.VueTiersLogo.TiersId.Name, idTiers);
                        // Only the slot given by TypeLogo is targeted, sent as its integer value.
                        command.SetParam("TypeLogo", (int)typeLogoTiers);
                        command.ExecuteNonQuery();
                    }

                    if (retour.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Retourne les adresses mails correspondant aux tiers dont les id sont passés en paramètres
        /// </summary>
        /// <param name="listeIdTiers">Liste des identifiants de tiers dont il faut récupérer l'adresse mails</param>
        /// <returns>Dictionnaire Identifiant de tiers / Adresse mail correspondante</returns>
        internal static BusinessResult<Dictionary<Guid, string>> LireListeEmailsTiers(List<Guid> listeIdTiers)
        {
            // A null list returns an empty dictionary without touching the database.
            BusinessResult<Dictionary<Guid, string>> retour = new BusinessResult<Dictionary<Guid, string>>();
            retour.Value = new Dictionary<Guid, string>();
            if (listeIdTiers != null)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
                {
                    // Reads domain, e-mail and tiers id by joining VueCoordonnees to VueTiers on
                    // domain and coordonnées id. Each tiers is matched to the coordonnées its
                    // CoordonneesId points to.
                    string sqlQuery = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCoordonnees, DbDescription.CFGIP.VueCoordonnees.DomaineId, DbDescription.CFGIP.VueCoordonnees.Email, DbDescription.CFGIP.VueTiers.Id);
                    sqlQuery = JoinQueryHelper.AddJoinToQuery(sqlQuery, JoinType.InnerJoin, DbDescription.CFGIP.VueTiers, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueCoordonnees.DomaineId, DbDescription.CFGIP.VueCoordonnees.Id }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.CoordonneesId });
                    string requeteWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCoordonnees.DomaineId);
                    // The tiers ids are added as an IN condition by the helper after the domain
                    // condition. Only the domain is bound as a parameter.
                    sqlQuery = sqlQuery + WhereQueryHelper.AjouteConditionInAClauseWhere(requeteWhere, DbDescription.CFGIP.VueTiers.Id, listeIdTiers);
                    using (DataAccessCommand command = session.CreateSqlCommand(sqlQuery))
                    {
                        // Only the domain needs binding, because the helper wrote the id list into
                        // the text.
                        command.SetParam(DbDescription.CFGIP.VueCoordonnees.DomaineId, ServiceContext.Current.DomainId);
                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Each row adds one entry keyed by tiers id, and Add throws if the
                                // same tiers id comes back twice.
                                retour.Value.Add(reader.GetGuidValue(DbDescription.CFGIP.VueTiers.Id.Name), reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.Email.Name));
                            }
                        }
                    }

                    if (retour.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return retour;
        }

        #region Méthodes pour le carnet d'adresses

        /// <summary>
        /// Lire la liste des tiers pour le carnet d'adresses
        /// </summary>
        /// <param name="connexion">Objet connect</param>
        /// <param name="criteres">critères pour la recherche</param>
        /// <returns>résultat</returns>
        internal static BusinessResult<List<TiersCarnetAdresses>> LireListeTiersPourCarnetAdressees(ConnectBase connexion, CriteresListeCarnetAdresses criteres)
        {
            // The result list comes from DalHelper.GetInstanceList and is filled row by row below.
            BusinessResult<List<TiersCarnetAdresses>> retour = DalHelper.GetInstanceList<TiersCarnetAdresses>();
            // The base SELECT, FROM and WHERE text is produced by the address-book helper from the
            // tiers id and domain fields. The criteria then add conditions to it in
            // ConstruireDataReaderTiersPourCarnetAdresses before execution.
            string requeteSql = CarnetAdressesServiceHelper.CreeClauseSelectFromWhereCarnetAdresses(DbDescription.CFGIP.VueTiers.Id, DbDescription.CFGIP.VueTiers.DomaineId);
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, retour))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(requeteSql))
                {
                    // The domain is bound before the criteria rewrite the text. The criteria can
                    // add their own parameters to the same command.
                    command.SetParam(DbDescription.CFGIP.VueTiers.DomaineId, ServiceContext.Current.DomainId);
                    // The helper rewrites and executes the command text and returns the open
                    // reader, which this using disposes.
                    using (DataAccessReaderResult reader = ConstruireDataReaderTiersPourCarnetAdresses(criteres, command))
                    {
                        while (reader.Read())
                        {
                            BusinessResult<TiersCarnetAdresses> tierCarnetAdressesResultat;
                            // Once a row fails, later rows are still read but no longer converted.
                            // The list keeps the rows converted before the failure, and the result
                            // carries the failure.
                            if (retour.IsSuccess)
                            {
                                tierCarnetAdressesResultat = CarnetAdressesServiceHelper.RemplirTiersCarnetAdressesTiers(reader);
                                retour.Merge(tierCarnetAdressesResultat);
                                // A row is kept only when its conversion succeeded and produced a
                                // value. A null Value is skipped without an error.
                                if (tierCarnetAdressesResultat.IsSuccess && tierCarnetAdressesResultat.Value != null)
                                {
                                    retour.Value.Add(tierCarnetAdressesResultat.Value);
                                }
                            }
                        }
                    }
                }

                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }

        /// <summary>
        /// Construire le data reader pour les tiers du carnet d'adresses
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">critères à remplir dans la requête</param>
        /// <param name="commande">commande à remplir</param>
        /// <returns>data reader</returns>
        private static DataAccessReaderResult ConstruireDataReaderTiersPourCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses, DataAccessCommand commande)
        {
            // Conditions are appended to the command's current text, which already holds the base
            // query, and the text is written back before execution.
            string requeteSql = commande.CommandText;
            // The tiers-list restriction applies when VoirTiers is false and VoirClients is either
            // false or true; for plain booleans, that is VoirTiers false alone. A null or empty
            // ListeTiers adds no restriction.
            if (criteresListeCarnetAdresses.VoirTiers == false && criteresListeCarnetAdresses.VoirClients == false || (criteresListeCarnetAdresses.VoirClients == true && criteresListeCarnetAdresses.VoirTiers == false))
            {
                if (criteresListeCarnetAdresses.ListeTiers != null && criteresListeCarnetAdresses.ListeTiers.Count > 0)
                {
                    // The listed tiers ids are added as an IN condition on VueTiers.Id.
                    requeteSql = WhereQueryHelper.AjouteConditionInAClauseWhere(requeteSql, DbDescription.CFGIP.VueTiers.Id, criteresListeCarnetAdresses.ListeTiers);
                }
            }

            // The name filter is one parenthesised group of five LIKE tests joined by OR:
            // entreprise name, dénomination, usage name, personne physique first name and
            // entreprise first name. The first test opens the parenthesis and is added with the
            // helper's default operator, and the last test closes it, so the ORs stay inside the
            // group.
            if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Nom))
            {
                string clauseWhere = "(" + WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Nom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhere);

                string clauseWhere2 = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Denomination, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhere2, Operateur.OR);

                string clauseWhere3 = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhere3, Operateur.OR);

                string clauseWhere4 = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhere4, Operateur.OR);

                string clauseWhereq = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Prenom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhereq + ")", Operateur.OR);
                // All five tests share one parameter, bound as %value% so the text matches
                // anywhere. For a Nom of abc, the bound value is %abc%.
                commande.SetParam(DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName, "%" + criteresListeCarnetAdresses.Nom + "%");
            }

            // The telephone filter puts the landline and mobile tests in one parenthesis joined by
            // OR. The value is passed straight to CreateParamConditionForLike, so no parameter is
            // bound here.
            if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Telephone))
            {
                string clauseWhere = "(" + WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe, criteresListeCarnetAdresses.Telephone);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhere);

                string clauseWhereq = WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephonePortable, criteresListeCarnetAdresses.Telephone);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhereq + ")", Operateur.OR);
            }

            // The e-mail filter is a single LIKE test bound as %value%, added with the helper's
            // default operator.
            if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Email))
            {
                string clauseWhere = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueCoordonnees.Email, SQLComparisonOperator.Like, DbDescription.CFGIP.VueCoordonnees.Email.ParameterName);
                requeteSql = WhereQueryHelper.AddConditionToWhereClause(requeteSql, clauseWhere);
                commande.SetParam(DbDescription.CFGIP.VueCoordonnees.Email.ParameterName, "%" + criteresListeCarnetAdresses.Email + "%");
            }

            // The rebuilt text replaces the command text before ExecuteReader, and the caller owns
            // the returned reader.
            commande.CommandText = requeteSql;
            return commande.ExecuteReader();
        }

        #endregion Méthodes pour le carnet d'adresses

        /// <summary>
        /// Charger la liste de tiers selon le filtre donné
        /// </summary>
        /// <param name="filtre">critères de recherches communs</param>
        /// <param name="listePerimetreId">liste des ids de périmètres</param>
        /// <returns>résultat</returns>
        internal static BusinessResult<List<ConteneurSaisieTiers>> ChargerListeTiersSelonFiltre(FiltreTiersPartenaire filtre, List<Guid> listePerimetreId)
        {
            // Runs the query from GetSqlChargerListeTiersSelonFiltre and folds its rows into one
            // ConteneurSaisieTiers per tiers. Account numbers, entreprise, personne physique and
            // établissement data are added as rows for that tiers arrive.
            BusinessResult<List<ConteneurSaisieTiers>> retour = new BusinessResult<List<ConteneurSaisieTiers>>();
            string requeteSql = GetSqlChargerListeTiersSelonFiltre(filtre);
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(requeteSql))
                {
                    // Parameters are bound under the same filter tests used to build the text, so
                    // every @ name in the SQL receives a value.
                    SetParamChargerListeTiersSelonFiltre(command, filtre, listePerimetreId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // The list is created only once the reader is open, so a failure before
                        // that point leaves Value null.
                        retour.Value = new List<ConteneurSaisieTiers>();
                        // conteneurSaisieTiersActuel receives the rows of the current tiers.
                        // previousDate is the creation date of the last établissement accepted for
                        // that tiers.
                        ConteneurSaisieTiers conteneurSaisieTiersActuel = null;
                        Guid previousTiersId = Guid.Empty;
                        DateTime previousDate = default(DateTime);
                        while (reader.Read())
                        {
                            // tiersId is the CASE-computed id from the row's role view, or the
                            // tiers' own id when no enabled role applies.
                            Guid currentTiersId = reader.GetGuidValue("tiersId");
                            // roleTiers arrives as an int, is turned into text and is then parsed
                            // back as EnumRoleTiers.
                            EnumRoleTiers roleTiers = reader.GetValue<int>("roleTiers").ToString(CultureInfo.CurrentCulture).GetValueOfEnum<EnumRoleTiers>();
                            // Rows arrive one per combination of joins (accounts, bank accounts,
                            // establishments, contacts), so consecutive rows for the same tiers
                            // are folded into one container; the query orders by tiersId, so rows
                            // of one tiers arrive together.
                            if (conteneurSaisieTiersActuel != null)
                            {
                                //// recupérer le tiers selon leurs type
                                previousTiersId = RecupererIdentifiantTiers(roleTiers, conteneurSaisieTiersActuel);
                                // RecupererIdentifiantTiers reads the id held by the container's
                                // object for this row's role. A match means the row belongs to the
                                // current tiers, so only its account number is merged. If the
                                // container has no object for this role, or the role is Tous, the
                                // id is empty and the row starts a new container below.
                                if (previousTiersId.IsEqual(currentTiersId))
                                {
                                    ConstruireTiersDepuisDataReader(roleTiers, reader, conteneurSaisieTiersActuel);
                                }
                            }

                            // A new container starts on the first row and whenever the tiers id
                            // changes. Example: rows for tiers A, A and B give two containers, and
                            // the second A row only merges its account number into the first.
                            if (conteneurSaisieTiersActuel == null || (!previousTiersId.IsEqual(currentTiersId)))
                            {
                                //// Initialisation d'un nouveau conteneur de tiers
                                conteneurSaisieTiersActuel = new ConteneurSaisieTiers();
                                // The date is reset so that the new tiers' first établissement is
                                // not compared against the previous tiers' date.
                                previousDate = default(DateTime);

                                // The new container gets its role object (client, coopérateur,
                                // fournisseur or salarié) from this row.
                                ConstruireTiersDepuisDataReader(roleTiers, reader, conteneurSaisieTiersActuel);

                                //// On ajoute le contact s'il existe
                                if (!reader.IsDBNull(reader.GetOrdinal("idContact")))
                                {
                                    // The contact is read only from a container's first row.
                                    // Contacts on later rows of the same tiers are not read.
                                    ConstruireContactDepuisReader(conteneurSaisieTiersActuel, reader);
                                }

                                // The container is added to the result as soon as it is created,
                                // so later rows fill the same object already in the list.
                                retour.Value.Add(conteneurSaisieTiersActuel);
                            }

                            // Entreprise and personne physique are handled on every row. The first
                            // row builds the object, and later rows only update its default bank
                            // account.
                            if (!reader.IsDBNull(reader.GetOrdinal("idEntreprise")))
                            {
                                ConstruireEntrepriseDepuisReader(conteneurSaisieTiersActuel, reader);
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("idPersonnePhysique")))
                            {
                                ConstruirePersonnePhysiqueDepuisReader(conteneurSaisieTiersActuel, reader);
                            }

                            // Among the établissement rows of one tiers, the one kept is chosen by
                            // comparing creation dates with DateHelper.ComparesDates.
                            if (!reader.IsDBNull(reader.GetOrdinal("idEtablissement")))
                            {
                                DateTime currentDate = default(DateTime);
                                // On the first dated row, previousDate is still default, so it is
                                // set to that row's date. The comparison below is then between
                                // equal dates.
                                if (previousDate == default(DateTime) && !reader.IsDBNull(reader.GetOrdinal("dateCreationEtablissement")))
                                {
                                    previousDate = reader.GetValue<DateTime>("dateCreationEtablissement");
                                }

                                // A row without a creation date keeps currentDate at
                                // default(DateTime).
                                if (!reader.IsDBNull(reader.GetOrdinal("dateCreationEtablissement")))
                                {
                                    currentDate = reader.GetValue<DateTime>("dateCreationEtablissement");
                                }

                                // The row's établissement replaces the stored one whenever
                                // ComparesDates(previousDate, currentDate) does not return 1. Its
                                // date then becomes the new reference.
                                if (DateHelper.ComparesDates(previousDate, currentDate) != 1)
                                {
                                    ConstruireEtablissementDepuisReader(conteneurSaisieTiersActuel, reader);
                                    previousDate = currentDate;
                                }
                            }
                        }
                    }
                }

                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }

        /// <summary>
        /// Récupère la requete
        /// </summary>
        /// <param name="filtre">filtre à partir duquel il faut récupérer les listes</param>
        /// <returns>requete</returns>
        private static string GetSqlChargerListeTiersSelonFiltre(FiltreTiersPartenaire filtre)
        {
            // The text is a CTE, then a SELECT of CASE columns, then FROM, WHERE and ORDER BY
            // tiersId. The CASE columns pick the first non-null value in the fixed order client,
            // coopérateur, fournisseur, salarié, among the roles enabled in the filter. The
            // aliases are the column names the Construire methods read, so renaming one needs the
            // same change in the reader code.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine(RetournerCTE(filtre));
            strBuilder.AppendLine("SELECT ");

            strBuilder.AppendLine(" CASE ");
            // Example: a tiers that is both client and fournisseur, with both flags set, takes its
            // code from C here, its tiersId from C and the role Client, so it is read as a client.
            if (filtre.EstClient)
            {
                strBuilder.AppendLine("WHEN C." + DbDescription.CFGIP.VueClient.Code.Name + " IS NOT NULL THEN C." + DbDescription.CFGIP.VueClient.Code.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN CO." + DbDescription.CFGIP.VueCooperateur.Code.Name + " IS NOT NULL THEN CO." + DbDescription.CFGIP.VueCooperateur.Code.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN F." + DbDescription.CFGIP.VueFournisseur.Code.Name + " IS NOT NULL THEN F." + DbDescription.CFGIP.VueFournisseur.Code.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN S." + DbDescription.CFGIP.VueSalarie.Code.Name + " IS NOT NULL THEN S." + DbDescription.CFGIP.VueSalarie.Code.Name);
            }

            // codeTiers is NULL when no enabled role view has a non-null code for the tiers.
            strBuilder.AppendLine(" ELSE NULL END AS codeTiers,");

            strBuilder.AppendLine(" CASE ");
            if (filtre.EstClient)
            {
                strBuilder.AppendLine("WHEN C." + DbDescription.CFGIP.VueClient.TiersId.Name + " IS NOT NULL THEN C." + DbDescription.CFGIP.VueClient.TiersId.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " IS NOT NULL THEN CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name + " IS NOT NULL THEN F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name + " IS NOT NULL THEN S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name);
            }

            // When no enabled role matches, tiersId falls back to the tiers' own id from VueTiers.
            strBuilder.AppendLine(" ELSE T." + DbDescription.CFGIP.VueTiers.Id.Name + " END AS tiersId,");

            // perimetreId becomes the PerimetreId of the role object built from the row.
            strBuilder.AppendLine(" CASE ");
            if (filtre.EstClient)
            {
                strBuilder.AppendLine("WHEN C." + DbDescription.CFGIP.VueClient.PerimetreId.Name + " IS NOT NULL THEN C." + DbDescription.CFGIP.VueClient.PerimetreId.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN CO." + DbDescription.CFGIP.VueCooperateur.PerimetreId.Name + " IS NOT NULL THEN CO." + DbDescription.CFGIP.VueCooperateur.PerimetreId.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN F." + DbDescription.CFGIP.VueFournisseur.PerimetreId.Name + " IS NOT NULL THEN F." + DbDescription.CFGIP.VueFournisseur.PerimetreId.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN S." + DbDescription.CFGIP.VueSalarie.PerimetreId.Name + " IS NOT NULL THEN S." + DbDescription.CFGIP.VueSalarie.PerimetreId.Name);
            }

            // perimetreId also falls back to the tiers' own id when no enabled role view has a
            // row.
            strBuilder.AppendLine(" ELSE T." + DbDescription.CFGIP.VueTiers.Id.Name + " END AS perimetreId,");

            // roleTiers tests the same id columns in the same order as tiersId, so the role and
            // the id of a row come from the same role view. The role is written as the enum's
            // integer text in invariant culture.
            strBuilder.AppendLine(" CASE ");
            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" WHEN C." + DbDescription.CFGIP.VueClient.TiersId.Name + " IS NOT NULL THEN " + ((int)EnumRoleTiers.Client).ToString(CultureInfo.InvariantCulture));
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " IS NOT NULL THEN " + ((int)EnumRoleTiers.Cooperateur).ToString(CultureInfo.InvariantCulture));
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name + " IS NOT NULL THEN " + ((int)EnumRoleTiers.Fournisseur).ToString(CultureInfo.InvariantCulture));
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name + " IS NOT NULL THEN " + ((int)EnumRoleTiers.Salarie).ToString(CultureInfo.InvariantCulture));
            }

            // A row matching no enabled role gets Tous, which ConstruireTiersDepuisDataReader
            // ignores.
            strBuilder.AppendLine(" ELSE " + ((int)EnumRoleTiers.Tous).ToString(CultureInfo.InvariantCulture) + " END AS roleTiers,");

            // Account numbers come from each role's account view. A tiers with several accounts
            // yields one row per account, which are merged later into ListeNumeroCompte.
            strBuilder.AppendLine(" CASE ");
            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" WHEN CC." + DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name + " IS NOT NULL THEN CC." + DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN COM." + DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name + " IS NOT NULL THEN COM." + DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN FCO." + DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name + " IS NOT NULL THEN FCO." + DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN SCO." + DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.Name + " IS NOT NULL THEN SCO." + DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.Name);
            }

            strBuilder.AppendLine(" ELSE NULL END AS numeroCompte,");

            // commentaire takes the first non-null comment among the comment views of the enabled
            // roles.
            strBuilder.AppendLine(" CASE ");
            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" WHEN CCC." + DbDescription.CFGIP.VueClientCommentaire.Commentaire.Name + " IS NOT NULL THEN CCC." + DbDescription.CFGIP.VueClientCommentaire.Commentaire.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN COC." + DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire.Name + " IS NOT NULL THEN COC." + DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN FC." + DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire.Name + " IS NOT NULL THEN FC." + DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN SC." + DbDescription.CFGIP.VueSalarieCommentaire.Commentaire.Name + " IS NOT NULL THEN SC." + DbDescription.CFGIP.VueSalarieCommentaire.Commentaire.Name);
            }

            strBuilder.AppendLine(" ELSE NULL END AS commentaire,");

            // profession is selected only for fournisseurs. ConstruireFournisseurDepuisDataReader,
            // its only reader, runs only for rows with role Fournisseur, and that role needs this
            // same flag.
            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" F." + DbDescription.CFGIP.VueFournisseur.Profession.Name + " AS profession,");
            }

            // nom prefers the usage name from the latest personne physique description, then the
            // birth name, then the entreprise name. The same column feeds both the entreprise and
            // the personne physique objects.
            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name + " IS NOT NULL THEN PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name);
            strBuilder.AppendLine(" WHEN PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + " IS NOT NULL THEN PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name);
            strBuilder.AppendLine(" WHEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.Nom.Name + " IS NOT NULL THEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.Nom.Name);
            strBuilder.AppendLine(" ELSE NULL END AS nom,");

            // prenom prefers the personne physique first name over the entreprise first name.
            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom.Name + " IS NOT NULL THEN PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom.Name);
            strBuilder.AppendLine(" WHEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.Prenom.Name + " IS NOT NULL THEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.Prenom.Name);
            strBuilder.AppendLine(" ELSE NULL END AS prenom,");

            // titreId and dateDescription likewise prefer the personne physique description over
            // the entreprise description.
            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name + " IS NOT NULL THEN PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name);
            strBuilder.AppendLine(" WHEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.TitreId.Name + " IS NOT NULL THEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.TitreId.Name);
            strBuilder.AppendLine(" ELSE NULL END AS titreId,");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name + " IS NOT NULL THEN PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name);
            strBuilder.AppendLine(" WHEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name + " IS NOT NULL THEN ED." + DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name);
            strBuilder.AppendLine(" ELSE NULL END AS dateDescription,");

            // Contact fields prefer the établissement's coordonnées (CORET) and fall back to the
            // tiers' own (COR), each field chosen on its own. A row with an établissement e-mail
            // but no établissement phone takes its phone from COR.
            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN CORET." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " IS NOT NULL THEN CORET." + DbDescription.CFGIP.VueCoordonnees.Id.Name);
            strBuilder.AppendLine(" ELSE COR." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " END AS idCoordonnees,");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN CORET." + DbDescription.CFGIP.VueCoordonnees.Email.Name + " IS NOT NULL THEN CORET." + DbDescription.CFGIP.VueCoordonnees.Email.Name);
            strBuilder.AppendLine(" ELSE COR." + DbDescription.CFGIP.VueCoordonnees.Email.Name + " END AS email,");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN CORET." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " IS NOT NULL THEN CORET." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name);
            strBuilder.AppendLine(" ELSE COR." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " END AS telephonePortable, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN CORET." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " IS NOT NULL THEN CORET." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name);
            strBuilder.AppendLine(" ELSE COR." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " END AS TelephoneFixe, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN CORET." + DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name + " IS NOT NULL THEN CORET." + DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name);
            strBuilder.AppendLine(" ELSE COR." + DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name + " END AS TelephoneFax, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN CORET." + DbDescription.CFGIP.VueCoordonnees.SiteWeb.Name + " IS NOT NULL THEN CORET." + DbDescription.CFGIP.VueCoordonnees.SiteWeb.Name);
            strBuilder.AppendLine(" ELSE COR." + DbDescription.CFGIP.VueCoordonnees.SiteWeb.Name + " END AS siteWeb, ");

            // Address fields prefer the siège social address (AE) and fall back to the personne
            // physique address (AP), field by field.
            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.Id.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.Id.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.Id.Name + " END AS idAdresse, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.Adresse.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.Adresse.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.Adresse.Name + " END AS adresse, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.BoitePostale.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.BoitePostale.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.BoitePostale.Name + " END AS boitePostale, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.Cedex.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.Cedex.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.Cedex.Name + " END AS cedex, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.CodeInseeCommune.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.CodeInseeCommune.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.CodeInseeCommune.Name + " END AS codeInseeCommune, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.CodePostal.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " END AS codePostal, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib.Name + " END AS codePostalBureauDistrib, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.Commune.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.Commune.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.Commune.Name + " END AS commune, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib.Name + " END AS communeBureauDistrib, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.Complement.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.Complement.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.Complement.Name + " END AS complement, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.CountryId.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.CountryId.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.CountryId.Name + " END AS countryId, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.DepartementId.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.DepartementId.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.DepartementId.Name + " END AS departementId, ");

            strBuilder.AppendLine(" CASE ");
            strBuilder.AppendLine(" WHEN AE." + DbDescription.CFGIP.VueAdresse.Province.Name + " IS NOT NULL THEN AE." + DbDescription.CFGIP.VueAdresse.Province.Name);
            strBuilder.AppendLine(" ELSE AP." + DbDescription.CFGIP.VueAdresse.Province.Name + " END AS province, ");

            // Bank account, contact and identity columns are plain selections. They are NULL when
            // their left join finds nothing, which the reader tests with IsDBNull.
            strBuilder.AppendLine(" CB." + DbDescription.CFGIP.VueCompteBancaire.Id.Name + " AS idCompteBancaire, CB." + DbDescription.CFGIP.VueCompteBancaire.Iban.Name + " AS iban, CB." + DbDescription.CFGIP.VueCompteBancaire.CodeBic.Name + " AS codeBic, CB." + DbDescription.CFGIP.VueCompteBancaire.EstDefaut.Name + " AS estDefaut, ");
            // PPCT is the contact's personne physique. It supplies nomContact from the birth name,
            // and CT supplies idContact.
            strBuilder.AppendLine("PPCT." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + " AS nomContact , PPCT." + DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom.Name + " AS prenomContact, CT." + DbDescription.CFGIP.VueContactTiers.PersonnePhysiqueTiersId.Name + " AS idContact, ");

            // CodeInseeCommuneNaissance is selected without an alias, and none of the Construire
            // methods in this class read it.
            strBuilder.AppendLine(" PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.CommuneNaissance.Name + " AS communenaissance, PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.CodeInseeCommuneNaissance.Name + ", PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " AS idPersonnePhysique, PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.Name + " AS idPersonnePhysiqueDescription, ");

            // The entreprise and établissement columns end the list. dateCreationEtablissement
            // drives the établissement selection in the reading loop.
            strBuilder.AppendLine(" ED." + DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise.Name + " AS typeEntreprise , ED." + DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + " AS denomination, ED." + DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial.Name + " AS nomCommercial, ED." + DbDescription.CFGIP.VueEntrepriseDescription.CategorieJuridiqueCodeInsee.Name + " AS categorieJuridiqueCodeInsee, ED." + DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.Name + " AS idEntrepriseDescription, E." + DbDescription.CFGIP.VueEntrepriseV2.Siren.Name + " AS siren, E." + DbDescription.CFGIP.VueEntrepriseV2.NrTvaIntracommunautaire.Name + " AS nrTvaIntracommunautaire, E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name + " AS idEntreprise, ET." + DbDescription.CFGIP.VueEtablissement.Id.Name + " AS idEtablissement, ET." + DbDescription.CFGIP.VueEtablissement.Nic.Name + " AS nic, ET." + DbDescription.CFGIP.VueEtablissement.CreationDate.Name + " AS dateCreationEtablissement");

            strBuilder.AppendLine(RetournerClauseFrom(filtre));
            strBuilder.AppendLine(RetournerClauseWhere(filtre));
            strBuilder.AppendLine(" ORDER BY tiersId");
            return strBuilder.ToString();
        }

        /// <summary>
        /// The CTE lists VueTiers rows with a tiersId taken from the first enabled role view that
        /// has a row, or NULL otherwise. The main query joins VueTiers back on CTE.tiersId, and
        /// NULL never equals a key, so tiers with none of the enabled roles drop out there.
        /// </summary>
        private static string RetournerCTE(FiltreTiersPartenaire filtre)
        {
            StringBuilder strBuilder = new StringBuilder();
            // CTE_TIERS exposes DomaineId and tiersId, the two columns RetournerClauseFrom joins
            // on.
            strBuilder.AppendLine("WITH CTE_TIERS AS ( SELECT ");
            strBuilder.Append(" T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + ", ");
            strBuilder.AppendLine(" CASE ");
            if (filtre.EstClient)
            {
                strBuilder.AppendLine("WHEN C." + DbDescription.CFGIP.VueClient.TiersId.Name + " IS NOT NULL THEN C." + DbDescription.CFGIP.VueClient.TiersId.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" WHEN CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " IS NOT NULL THEN CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" WHEN F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name + " IS NOT NULL THEN F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" WHEN S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name + " IS NOT NULL THEN S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name);
            }

            strBuilder.AppendLine(" ELSE NULL END AS tiersId");

            strBuilder.AppendLine(" FROM " + DbDescription.CFGIP.VueTiers.SqlName + " T ");
            if (filtre.EstClient)
            {
                // Each role view is left joined on domain and tiers id, so a tiers without that
                // role keeps its row with NULL role columns.
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueClient.SqlName + " C  ON C." + DbDescription.CFGIP.VueClient.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND C." + DbDescription.CFGIP.VueClient.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCooperateur.SqlName + " CO  ON CO." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueFournisseur.SqlName + " F  ON F." + DbDescription.CFGIP.VueFournisseur.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueSalarie.SqlName + " S  ON S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            strBuilder.AppendLine(" )");
            return strBuilder.ToString();
        }

        /// <summary>
        /// The FROM clause starts from the CTE and joins VueTiers back on domain and computed
        /// tiersId. It then repeats the role joins under the aliases C, CO, F and S that the SELECT
        /// and WHERE text refer to.
        /// </summary>
        private static string RetournerClauseFrom(FiltreTiersPartenaire filtre)
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.AppendLine(" FROM CTE_TIERS CTE");

            // The inner join keeps only rows whose computed tiersId is not NULL, which means tiers
            // with at least one enabled role.
            strBuilder.AppendLine(" INNER JOIN " + DbDescription.CFGIP.VueTiers.SqlName + " T  ON T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " = CTE.DomaineId AND T." + DbDescription.CFGIP.VueTiers.Id.Name + " = CTE.tiersId ");

            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueClient.SqlName + " C  ON C." + DbDescription.CFGIP.VueClient.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND C." + DbDescription.CFGIP.VueClient.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCooperateur.SqlName + " CO  ON CO." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueFournisseur.SqlName + " F  ON F." + DbDescription.CFGIP.VueFournisseur.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueSalarie.SqlName + " S  ON S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            }

            // Account views join on the role view's columns, so they stay NULL when the tiers
            // lacks that role. Each extra account adds rows to the result.
            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueClientCompte.SqlName + " CC ON CC." + DbDescription.CFGIP.VueClientCompte.DomaineId.Name + " = C." + DbDescription.CFGIP.VueClient.DomaineId.Name + " AND CC." + DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name + " = C." + DbDescription.CFGIP.VueClient.TiersId.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCooperateurCompte.SqlName + " COM ON COM." + DbDescription.CFGIP.VueCooperateurCompte.DomaineId.Name + " = CO." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND COM." + DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name + " = CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueFournisseurCompte.SqlName + " FCO ON FCO." + DbDescription.CFGIP.VueFournisseurCompte.DomaineId.Name + " = F." + DbDescription.CFGIP.VueFournisseur.DomaineId.Name + " AND FCO." + DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name + " = F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueSalarieCompte.SqlName + " SCO ON SCO." + DbDescription.CFGIP.VueSalarieCompte.DomaineId.Name + " = S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name + " AND SCO." + DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId.Name + " = S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name);
            }

            // Comment views join the same way and feed the commentaire CASE column.
            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueClientCommentaire.SqlName + " CCC ON CCC." + DbDescription.CFGIP.VueClientCommentaire.DomaineId.Name + " = C." + DbDescription.CFGIP.VueClient.DomaineId.Name + " AND CCC." + DbDescription.CFGIP.VueClientCommentaire.ClientTiersId.Name + " = C." + DbDescription.CFGIP.VueClient.TiersId.Name);
            }

            if (filtre.EstCooperateur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCooperateurCommentaire.SqlName + " COC ON COC." + DbDescription.CFGIP.VueCooperateurCommentaire.DomaineId.Name + " = CO." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND COC." + DbDescription.CFGIP.VueCooperateurCommentaire.CooperateurTiersId.Name + " = CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name);
            }

            if (filtre.EstFournisseur)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueFournisseurCommentaire.SqlName + " FC ON FC." + DbDescription.CFGIP.VueFournisseurCommentaire.DomaineId.Name + " = F." + DbDescription.CFGIP.VueFournisseur.DomaineId.Name + " AND FC." + DbDescription.CFGIP.VueFournisseurCommentaire.FournisseurTiersId.Name + " = F." + DbDescription.CFGIP.VueFournisseur.TiersId.Name);
            }

            if (filtre.EstSalarie)
            {
                strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueSalarieCommentaire.SqlName + " SC ON SC." + DbDescription.CFGIP.VueSalarieCommentaire.DomaineId.Name + " = S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name + " AND SC." + DbDescription.CFGIP.VueSalarieCommentaire.SalariePersonnePhysiqueTiersId.Name + " = S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name);
            }

            // Personne physique and entreprise are both left joined on the tiers id. Their
            // description views join on the DerniereDescription id and date, so only the latest
            // description row is used.
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName + " PP ON PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SqlName + " PPD ON PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " AND PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId.Name + " AND PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name);

            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueEntrepriseV2.SqlName + " E ON E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueEntrepriseDescription.SqlName + " ED ON ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name + " AND ED." + DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionEntrepriseId.Name + " AND ED." + DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate.Name);
            // Établissements reach the entreprise through VueRepartitionEtablissementV2. An
            // entreprise with several établissements yields one row each, and the date comparison
            // in ChargerListeTiersSelonFiltre reduces them to one.
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueRepartitionEtablissementV2.SqlName + " RET ON RET." + DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name + " AND RET." + DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name);
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueEtablissement.SqlName + " ET ON ET." + DbDescription.CFGIP.VueEtablissement.DomaineId.Name + " = RET." + DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId.Name + " AND ET." + DbDescription.CFGIP.VueEtablissement.Id.Name + " = RET." + DbDescription.CFGIP.VueRepartitionEtablissementV2.EtablissementId.Name);

            //// Coordonnées
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCoordonnees.SqlName + " COR ON COR." + DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND COR." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " = T." + DbDescription.CFGIP.VueTiers.CoordonneesId.Name);
            // CORET holds the établissement's coordonnées, which the SELECT uses before the tiers'
            // own COR.
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCoordonnees.SqlName + " CORET ON CORET." + DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = ET." + DbDescription.CFGIP.VueEtablissement.DomaineId.Name + " AND CORET." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " = ET." + DbDescription.CFGIP.VueEtablissement.CoordonneesId.Name);

            //// Compte Bancaire
            strBuilder.AppendLine(" LEFT JOIN " + DbDescription.CFGIP.VueCompteBancaire.SqlName + " CB ON CB." + DbDescription.CFGIP.VueCompteBancaire.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND CB." + DbDescription.CFGIP.VueCompteBancaire.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);

            //// Adresse du siège social
            strBuilder.AppendLine("LEFT JOIN " + DbDescription.CFGIP.VueAdresse.SqlName + " AE ON AE." + DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name + " AND AE." + DbDescription.CFGIP.VueAdresse.Id.Name + " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId.Name);

            //// Adresse de la personne physique
            strBuilder.AppendLine("LEFT JOIN " + DbDescription.CFGIP.VueAdresse.SqlName + " AP ON AP." + DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " AND AP." + DbDescription.CFGIP.VueAdresse.Id.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId.Name);

            // Contacts join on the tiers id, and PPCT supplies each contact's names. Several
            // contacts add rows to the result.
            strBuilder.AppendLine("LEFT JOIN " + DbDescription.CFGIP.VueContactTiers.SqlName + " CT ON CT." + DbDescription.CFGIP.VueContactTiers.DomaineId.Name + " = T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND CT." + DbDescription.CFGIP.VueContactTiers.TiersId.Name + " = T." + DbDescription.CFGIP.VueTiers.Id.Name);
            strBuilder.AppendLine("LEFT JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName + " PPCT ON PPCT." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " = CT." + DbDescription.CFGIP.VueContactTiers.DomaineId.Name + " AND PPCT." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " = CT." + DbDescription.CFGIP.VueContactTiers.PersonnePhysiqueTiersId.Name);

            return strBuilder.ToString();
        }

        /// <summary>
        /// Filters by domain, by the perimeter group and by the code group. It then adds optional
        /// LIKE groups for name, telephone, postal code and commune, and finally a visibility
        /// group.
        /// </summary>
        private static string RetournerClauseWhere(FiltreTiersPartenaire filtre)
        {
            StringBuilder strBuilder = new StringBuilder();
            // The domain is bound as @domaineIdTiers by SetParamChargerListeTiersSelonFiltre.
            strBuilder.AppendLine(" WHERE T." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " = @domaineIdTiers");
            strBuilder.AppendLine(" AND ( ");
            // The perimeter tests are joined by OR inside one parenthesis, so a tiers passes when
            // the perimeter of any enabled role is in the list.
            strBuilder.Append(RetournerClauseWherePerimetre(filtre));

            strBuilder.Append(" ) ");
            strBuilder.Append(RetournerClauseWhereCode(filtre));

            // Each optional group is emitted only for a non-empty value.
            // SetParamChargerListeTiersSelonFiltre binds the matching parameter under the same
            // test.
            if (!string.IsNullOrEmpty(filtre.Nom))
            {
                strBuilder.AppendLine(" AND ( ");
                // The name is matched against the entreprise name, commercial name and
                // dénomination, and the birth and usage names, all with @nom.
                strBuilder.Append(" ED." + DbDescription.CFGIP.VueEntrepriseDescription.Nom.Name + " LIKE @nom ");
                strBuilder.Append(" OR ED." + DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial.Name + " LIKE @nom ");
                strBuilder.Append(" OR ED." + DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + " LIKE @nom ");

                strBuilder.Append(" OR PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + " LIKE @nom ");
                strBuilder.Append(" OR PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name + " LIKE @nom ");
                strBuilder.Append(" ) ");
            }

            // Telephone matches only the tiers' own coordonnées (COR), not the établissement's.
            if (!string.IsNullOrEmpty(filtre.Telephone))
            {
                strBuilder.AppendLine(" AND ( ");
                strBuilder.Append(" COR." + DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name + " LIKE @telephone ");
                strBuilder.Append(" OR COR." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " LIKE @telephone ");
                strBuilder.Append(" OR COR." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " LIKE @telephone ");
                strBuilder.Append(" ) ");
            }

            // Postal code and commune match either the personne physique address or the siège
            // social address.
            if (!string.IsNullOrEmpty(filtre.CodePostal))
            {
                strBuilder.AppendLine(" AND ( ");
                strBuilder.Append(" AP." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " LIKE @codePostal ");
                strBuilder.Append(" OR AE." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " LIKE @codePostal ");
                strBuilder.Append(" ) ");
            }

            if (!string.IsNullOrEmpty(filtre.Commune))
            {
                strBuilder.AppendLine(" AND ( ");
                strBuilder.Append(" AP." + DbDescription.CFGIP.VueAdresse.Commune.Name + " LIKE @commune ");
                strBuilder.Append(" OR AE." + DbDescription.CFGIP.VueAdresse.Commune.Name + " LIKE @commune ");
                strBuilder.Append(" ) ");
            }

            // condition acts as a flag: any non-empty value means the visibility parenthesis has
            // been opened.
            string condition = string.Empty;
            // Example: with EstClient and EstSalarie set, the group reads AND ( client visible = 1
            // OR salarié id IS NOT NULL ). Salariés pass without a visibility flag, while clients
            // need it.
            if (filtre.EstClient)
            {
                strBuilder.AppendLine(" AND ( ");
                strBuilder.Append(" C." + DbDescription.CFGIP.VueClient.VisibleDansLesListes.Name + " = 1");
                condition = "condition";
            }

            if (filtre.EstFournisseur)
            {
                if (string.IsNullOrEmpty(condition))
                {
                    strBuilder.Append(" AND ( F." + DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes.Name + " = 1 ");
                    condition = "condition";
                }
                else
                {
                    strBuilder.Append(" OR F." + DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes.Name + " = 1 ");
                }
            }

            // Coopérateurs and salariés are only added with OR to a group that is already open.
            // With neither client nor fournisseur enabled, no visibility group is added at all.
            if (!string.IsNullOrEmpty(condition) && filtre.EstCooperateur)
            {
                strBuilder.Append(" OR (CO." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " IS NOT NULL)  ");
            }

            if (!string.IsNullOrEmpty(condition) && filtre.EstSalarie)
            {
                strBuilder.Append(" OR (S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name + " IS NOT NULL) ");
            }

            if (!string.IsNullOrEmpty(condition))
            {
                strBuilder.Append(" ) ");
            }

            return strBuilder.ToString();
        }

        private static string RetournerClauseWhereCode(FiltreTiersPartenaire filtre)
        {
            string condition = string.Empty;
            StringBuilder strBuilder = new StringBuilder();

            // Each role adds a code test only when both its flag is set and a code is given.
            if (filtre.EstClient && !string.IsNullOrEmpty(filtre.Code))
            {
                strBuilder.Append(" AND ( C." + DbDescription.CFGIP.VueClient.Code.Name + " LIKE @code ");
                condition = "condition";
            }

            if (filtre.EstCooperateur && !string.IsNullOrEmpty(filtre.Code))
            {
                if (string.IsNullOrEmpty(condition))
                {
                    strBuilder.Append(" AND ( CO." + DbDescription.CFGIP.VueCooperateur.Code.Name + " LIKE @code ");
                    condition = "condition";
                }
                else
                {
                    strBuilder.Append(" OR CO." + DbDescription.CFGIP.VueCooperateur.Code.Name + " LIKE @code ");
                }
            }

            if (filtre.EstFournisseur && !string.IsNullOrEmpty(filtre.Code))
            {
                if (string.IsNullOrEmpty(condition))
                {
                    strBuilder.Append(" AND ( F." + DbDescription.CFGIP.VueFournisseur.Code.Name + " LIKE @code ");
                    condition = "condition";
                }
                else
                {
                    strBuilder.Append(" OR F." + DbDescription.CFGIP.VueFournisseur.Code.Name + " LIKE @code ");
                }
            }

            if (filtre.EstSalarie && !string.IsNullOrEmpty(filtre.Code))
            {
                if (string.IsNullOrEmpty(condition))
                {
                    strBuilder.Append(" AND ( S." + DbDescription.CFGIP.VueSalarie.Code.Name + " LIKE @code ");
                    condition = "condition";
                }
                else
                {
                    strBuilder.Append(" OR S." + DbDescription.CFGIP.VueSalarie.Code.Name + " LIKE @code ");
                }
            }

            // The closing parenthesis is added only when one was opened.
            if (!string.IsNullOrEmpty(condition))
            {
                strBuilder.Append(" ) ");
            }

            return strBuilder.ToString();
        }

        private static string RetournerClauseWherePerimetre(FiltreTiersPartenaire filtre)
        {
            string condition = string.Empty;
            StringBuilder strBuilder = new StringBuilder();

            if (filtre.EstClient)
            {
                strBuilder.Append(" C." + DbDescription.CFGIP.VueClient.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                condition = "condition";
            }

            if (filtre.EstCooperateur)
            {
                if (string.IsNullOrEmpty(condition))
                {
                    strBuilder.Append(" CO." + DbDescription.CFGIP.VueCooperateur.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                    condition = "condition";
                }
                else
                {
                    strBuilder.Append(" OR CO." + DbDescription.CFGIP.VueCooperateur.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                }
            }

            if (filtre.EstFournisseur)
            {
                if (string.IsNullOrEmpty(condition))
                {
                    strBuilder.Append(" F." + DbDescription.CFGIP.VueFournisseur.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                    condition = "condition";
                }
                else
                {
                    strBuilder.Append(" OR F." + DbDescription.CFGIP.VueFournisseur.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                }
            }

            if (filtre.EstSalarie)
            {
                if (string.IsNullOrEmpty(condition))
                {
                    // Salarié is the last role, so condition is not updated after its test.
                    strBuilder.Append(" S." + DbDescription.CFGIP.VueSalarie.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                }
                else
                {
                    strBuilder.Append(" OR S." + DbDescription.CFGIP.VueSalarie.PerimetreId.Name + " IN (SELECT Value FROM @listePerimetreId)");
                }
            }

            return strBuilder.ToString();
        }

        private static void SetParamChargerListeTiersSelonFiltre(DataAccessCommand commande, FiltreTiersPartenaire filtre, List<Guid> listePerimetreId)
        {
            // Code, name, commune and telephone are bound as %value% for a contains match.
            if (!filtre.Code.IsNullOrEmpty())
            {
                commande.SetParam("@code", "%" + filtre.Code + "%");
            }

            if (!filtre.Nom.IsNullOrEmpty())
            {
                commande.SetParam("@nom", "%" + filtre.Nom + "%");
            }

            if (!filtre.CodePostal.IsNullOrEmpty())
            {
                // The postal code is bound as value% for a prefix match: 75 becomes 75%, which
                // matches 75001 but not 17500.
                commande.SetParam("@codePostal", filtre.CodePostal + "%");
            }

            if (!filtre.Commune.IsNullOrEmpty())
            {
                commande.SetParam("@commune", "%" + filtre.Commune + "%");
            }

            if (!filtre.Telephone.IsNullOrEmpty())
            {
                commande.SetParam("@telephone", "%" + filtre.Telephone + "%");
            }

            // The domain and the perimeter table are bound unconditionally, because the WHERE
            // clause always refers to them.
            commande.SetParam("@domaineIdTiers", ServiceContext.Current.DomainId);
            SetParamListePerimetreId(commande, listePerimetreId);
        }

        /// <summary>
        /// Sends a row to the builder for its role. Tous and any other value leave the container
        /// unchanged.
        /// </summary>
        private static void ConstruireTiersDepuisDataReader(EnumRoleTiers roleTiers, DataAccessReaderResult reader, ConteneurSaisieTiers conteneurSaisieTiers)
        {
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    ConstruireClientDepuisDataReader(reader, conteneurSaisieTiers);
                    break;
                case EnumRoleTiers.Cooperateur:
                    ConstruireCooperateurDepuisDataReader(reader, conteneurSaisieTiers);
                    break;
                case EnumRoleTiers.Fournisseur:
                    ConstruireFournisseurDepuisDataReader(reader, conteneurSaisieTiers);
                    break;
                case EnumRoleTiers.Salarie:
                    ConstruireSalarieDepuisDataReader(reader, conteneurSaisieTiers);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces the container's établissement with the one on this row, so the container holds
        /// a single établissement.
        /// </summary>
        private static void ConstruireEtablissementDepuisReader(ConteneurSaisieTiers conteneurSaisieTiers, DataAccessReaderResult reader)
        {
            conteneurSaisieTiers.Etablissement = new EtablissementSaisieTiers()
            {
                Id = reader.GetGuidValue("idEtablissement"),
                Nic = reader.GetStringValue("nic"),
            };
        }

        /// <summary>
        /// This is called only for a container's first row. A contact already present is cleared
        /// and not replaced; otherwise a contact is built from the contact columns.
        /// </summary>
        private static void ConstruireContactDepuisReader(ConteneurSaisieTiers conteneurSaisieTiers, DataAccessReaderResult reader)
        {
            if (conteneurSaisieTiers.Contact != null)
            {
                conteneurSaisieTiers.Contact = null;
                return;
            }

            conteneurSaisieTiers.Contact = new ContactSaisieTiers()
            {
                Id = reader.GetGuidValue("idContact"),
                Nom = reader.GetStringValue("nomContact"),
                Prenom = reader.GetStringValue("prenomContact"),
            };
        }

        /// <summary>
        /// The first row builds the entreprise with its coordonnées, latest description and siège
        /// social address. Then, on any row, ComptesBancaires is replaced by a one-element list
        /// when that row's account is flagged estDefaut. The last default account read is the one
        /// kept, and non-default accounts are never listed.
        /// </summary>
        private static void ConstruireEntrepriseDepuisReader(ConteneurSaisieTiers conteneurSaisieTiers, DataAccessReaderResult reader)
        {
            if (conteneurSaisieTiers.Entreprise == null)
            {
                conteneurSaisieTiers.Entreprise = new Entreprise()
                {
                    Id = reader.GetGuidValue("idEntreprise"),
                    Siren = reader.GetStringValue("siren"),
                    NrTvaIntracommunautaire = reader.GetStringValue("nrTvaIntracommunautaire"),
                    Coordonnees = ConstruireCoordonneesDepuisDataReader(reader),
                    Description = new EntrepriseDescription()
                    {
                        DateDescription = reader.GetValue<DateTime>("dateDescription"),
                        EntrepriseId = reader.GetGuidValue("idEntrepriseDescription"),
                        TypeEntreprise = reader.GetStringValue("typeEntreprise").GetValueOfEnum<TypeDenomination>(),
                        Denomination = reader.GetStringValue("denomination"),
                        NomCommercial = reader.GetStringValue("nomCommercial"),
                        Nom = reader.GetStringValue("nom"),
                        Prenom = reader.GetStringValue("prenom"),
                        Titre = reader.GetGuidValue("titreId"),
                        CategorieJuridique = reader.GetStringValue("categorieJuridiqueCodeInsee"),
                        AdresseSiegeSocial = ConstruireAdresseDepuisReader(reader),
                    },
                    ComptesBancaires = new List<CompteBancaire>(),
                };
                if (!reader.IsDBNull(reader.GetOrdinal("estDefaut")) && reader.GetValue<bool>("estDefaut"))
                {
                    conteneurSaisieTiers.Entreprise.ComptesBancaires = new List<CompteBancaire>() { ConstruireCompteBancaireDepuisDataReader(reader) };
                }
            }
            else
            {
                if (!reader.IsDBNull(reader.GetOrdinal("estDefaut")) && reader.GetValue<bool>("estDefaut"))
                {
                    conteneurSaisieTiers.Entreprise.ComptesBancaires = new List<CompteBancaire>() { ConstruireCompteBancaireDepuisDataReader(reader) };
                }
            }
        }

        /// <summary>
        /// Works like ConstruireEntrepriseDepuisReader: built once from the first row, with the
        /// list replaced by the default account on any row flagged estDefaut. NomNaissance and
        /// Prenom come from the shared nom and prenom columns, whose CASE prefers the usage name.
        /// </summary>
        private static void ConstruirePersonnePhysiqueDepuisReader(ConteneurSaisieTiers conteneurSaisieTiers, DataAccessReaderResult reader)
        {
            if (conteneurSaisieTiers.PersonnePhysique == null)
            {
                conteneurSaisieTiers.PersonnePhysique = new PersonnePhysique()
                {
                    Id = reader.GetGuidValue("idPersonnePhysique"),
                    NomNaissance = reader.GetStringValue("nom"),
                    Prenom = reader.GetStringValue("prenom"),
                    CommuneNaissance = reader.GetStringValue("communenaissance"),
                    Coordonnees = ConstruireCoordonneesDepuisDataReader(reader),
                    Description = new PersonnePhysiqueDescription()
                    {
                        DateDescription = reader.GetValue<DateTime>("dateDescription"),
                        PersonnePhysiqueId = reader.GetGuidValue("idPersonnePhysiqueDescription"),
                        Titre = reader.GetGuidValue("titreId"),
                        Adresse = ConstruireAdresseDepuisReader(reader),
                    },
                    ComptesBancaires = new List<CompteBancaire>(),
                };
                if (!reader.IsDBNull(reader.GetOrdinal("estDefaut")) && reader.GetValue<bool>("estDefaut"))
                {
                    conteneurSaisieTiers.PersonnePhysique.ComptesBancaires = new List<CompteBancaire>() { ConstruireCompteBancaireDepuisDataReader(reader) };
                }
            }
            else
            {
                if (!reader.IsDBNull(reader.GetOrdinal("estDefaut")) && reader.GetValue<bool>("estDefaut"))
                {
                    conteneurSaisieTiers.PersonnePhysique.ComptesBancaires = new List<CompteBancaire>() { ConstruireCompteBancaireDepuisDataReader(reader) };
                }
            }
        }

        /// <summary>
        /// Maps the bank-account columns of the current row. estDefaut is tested by the caller and
        /// is not copied.
        /// </summary>
        private static CompteBancaire ConstruireCompteBancaireDepuisDataReader(DataAccessReaderResult reader)
        {
            return new CompteBancaire()
            {
                Id = reader.GetGuidValue("idCompteBancaire"),
                Iban = reader.GetStringValue("iban"),
                CodeBic = reader.GetStringValue("codeBic"),
            };
        }

        /// <summary>
        /// Maps the merged coordonnées columns, in which the SQL has already let the
        /// établissement's values override the tiers' own.
        /// </summary>
        private static Coordonnees ConstruireCoordonneesDepuisDataReader(DataAccessReaderResult reader)
        {
            return new Coordonnees()
            {
                Id = reader.GetGuidValue("idCoordonnees"),
                Email = reader.GetStringValue("email"),
                TelephoneFax = reader.GetStringValue("TelephoneFax"),
                TelephoneFixe = reader.GetStringValue("TelephoneFixe"),
                TelephonePortable = reader.GetStringValue("telephonePortable"),
                SiteWeb = reader.GetStringValue("siteWeb"),
            };
        }

        /// <summary>
        /// Maps the merged address columns, siège social first and personne physique second.
        /// countryId and departementId are stored as text in Pays and Departement.
        /// </summary>
        private static Adresse ConstruireAdresseDepuisReader(DataAccessReaderResult reader)
        {
            return new Adresse()
            {
                Id = reader.GetGuidValue("idAdresse"),
                LibelleAdresse = reader.GetStringValue("adresse"),
                BoitePostale = reader.GetStringValue("boitePostale"),
                Cedex = reader.GetStringValue("cedex"),
                CodeInseeCommune = reader.GetStringValue("codeInseeCommune"),
                CodePostal = reader.GetStringValue("codePostal"),
                CodePostalBureauDistrib = reader.GetStringValue("codePostalBureauDistrib"),
                Commune = reader.GetStringValue("commune"),
                CommuneBureauDistrib = reader.GetStringValue("communeBureauDistrib"),
                Complement = reader.GetStringValue("complement"),
                Pays = reader.GetStringValue("countryId"),
                Departement = reader.GetStringValue("departementId"),
                Province = reader.GetStringValue("province"),
            };
        }

        /// <summary>
        /// Returns the tiers id held by the container's object for the given role. It returns
        /// Guid.Empty when that object is missing or the role is none of the four. For a salarié,
        /// the id is its PersonnePhysiqueTiersId.
        /// </summary>
        private static Guid RecupererIdentifiantTiers(EnumRoleTiers roleTiers, ConteneurSaisieTiers conteneurSaisieTiers)
        {
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    return conteneurSaisieTiers.Client == null ? Guid.Empty : conteneurSaisieTiers.Client.TiersId;
                case EnumRoleTiers.Cooperateur:
                    return conteneurSaisieTiers.Cooperateur == null ? Guid.Empty : conteneurSaisieTiers.Cooperateur.TiersId;
                case EnumRoleTiers.Fournisseur:
                    return conteneurSaisieTiers.Fournisseur == null ? Guid.Empty : conteneurSaisieTiers.Fournisseur.TiersId;
                case EnumRoleTiers.Salarie:
                    return conteneurSaisieTiers.Salarie == null ? Guid.Empty : conteneurSaisieTiers.Salarie.PersonnePhysiqueTiersId;
                default:
                    return Guid.Empty;
            }
        }

        /// <summary>
        /// The first row for a salarié creates it with the code, comment, perimeter and id from
        /// that row. A null account number starts an empty list.
        /// </summary>
        private static void ConstruireSalarieDepuisDataReader(DataAccessReaderResult reader, ConteneurSaisieTiers conteneurSaisieTiers)
        {
            if (conteneurSaisieTiers.Salarie == null)
            {
                conteneurSaisieTiers.Salarie = new Salarie()
                {
                    Commentaire = reader.GetStringValue("commentaire"),
                    Code = reader.GetStringValue("codeTiers"),
                    PerimetreId = reader.GetGuidValue("perimetreId"),
                    PersonnePhysiqueTiersId = reader.GetGuidValue("tiersId"),
                    ListeNumeroCompte = reader.GetStringValue("numeroCompte") == null ? new List<string>() : new List<string> { reader.GetStringValue("numeroCompte") },
                };
            }
            else
            {
                // Each later row adds its account number to the list when not already present.
                if (reader.GetStringValue("numeroCompte") != null && !conteneurSaisieTiers.Salarie.ListeNumeroCompte.Contains(reader.GetStringValue("numeroCompte")))
                {
                    conteneurSaisieTiers.Salarie.ListeNumeroCompte.Add(reader.GetStringValue("numeroCompte"));
                }
            }
        }

        /// <summary>
        /// The first fournisseur row sets the code, comment, perimeter, id and profession. A later
        /// row adds a non-null account number not yet in ListeNumeroCompte, so two rows with the
        /// same account add it only once.
        /// </summary>
        private static void ConstruireFournisseurDepuisDataReader(DataAccessReaderResult reader, ConteneurSaisieTiers conteneurSaisieTiers)
        {
            if (conteneurSaisieTiers.Fournisseur == null)
            {
                conteneurSaisieTiers.Fournisseur = new FournisseurCFGIP()
                {
                    Code = reader.GetStringValue("codeTiers"),
                    Commentaire = reader.GetStringValue("commentaire"),
                    PerimetreId = reader.GetGuidValue("perimetreId"),
                    TiersId = reader.GetGuidValue("tiersId"),
                    Profession = reader.GetStringValue("profession"),
                    ListeNumeroCompte = reader.GetStringValue("numeroCompte") == null ? new List<string>() : new List<string> { reader.GetStringValue("numeroCompte") },
                };
            }
            else
            {
                if (reader.GetStringValue("numeroCompte") != null && !conteneurSaisieTiers.Fournisseur.ListeNumeroCompte.Contains(reader.GetStringValue("numeroCompte")))
                {
                    conteneurSaisieTiers.Fournisseur.ListeNumeroCompte.Add(reader.GetStringValue("numeroCompte"));
                }
            }
        }

        /// <summary>
        /// Works like the fournisseur case, without profession.
        /// </summary>
        private static void ConstruireCooperateurDepuisDataReader(DataAccessReaderResult reader, ConteneurSaisieTiers conteneurSaisieTiers)
        {
            if (conteneurSaisieTiers.Cooperateur == null)
            {
                conteneurSaisieTiers.Cooperateur = new Cooperateur()
                {
                    Code = reader.GetStringValue("codeTiers"),
                    Commentaire = reader.GetStringValue("commentaire"),
                    PerimetreId = reader.GetGuidValue("perimetreId"),
                    TiersId = reader.GetGuidValue("tiersId"),
                    ListeNumeroCompte = reader.GetStringValue("numeroCompte") == null ? new List<string>() : new List<string> { reader.GetStringValue("numeroCompte") },
                };
            }
            else
            {
                if (reader.GetStringValue("numeroCompte") != null && !conteneurSaisieTiers.Cooperateur.ListeNumeroCompte.Contains(reader.GetStringValue("numeroCompte")))
                {
                    conteneurSaisieTiers.Cooperateur.ListeNumeroCompte.Add(reader.GetStringValue("numeroCompte"));
                }
            }
        }

        /// <summary>
        /// Works like the fournisseur case, without profession. The duplicate test uses
        /// List.Contains, an ordinal comparison, so account numbers that differ only in letter case
        /// are both kept.
        /// </summary>
        private static void ConstruireClientDepuisDataReader(DataAccessReaderResult reader, ConteneurSaisieTiers conteneurSaisieTiers)
        {
            if (conteneurSaisieTiers.Client == null)
            {
                conteneurSaisieTiers.Client = new ClientCFGIP()
                {
                    Code = reader.GetStringValue("codeTiers"),
                    Commentaire = reader.GetStringValue("commentaire"),
                    PerimetreId = reader.GetGuidValue("perimetreId"),
                    TiersId = reader.GetGuidValue("tiersId"),
                    ListeNumeroCompte = reader.GetStringValue("numeroCompte") == null ? new List<string>() : new List<string> { reader.GetStringValue("numeroCompte") },
                };
            }
            else
            {
                if (reader.GetStringValue("numeroCompte") != null && !conteneurSaisieTiers.Client.ListeNumeroCompte.Contains(reader.GetStringValue("numeroCompte")))
                {
                    conteneurSaisieTiers.Client.ListeNumeroCompte.Add(reader.GetStringValue("numeroCompte"));
                }
            }
        }
    }
}
