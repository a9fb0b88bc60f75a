/*
 * Reads and writes cooperateurs, together with their two satellite records: a single comment and a
 * list of account numbers, all scoped to the current domain. Reads build SQL text from the
 * DbDescription field descriptions and fill entities through small reader-mapping helpers. Most
 * writes call stored procedures in the CFGIP schema. Every public method opens its own
 * CFGIPDataAccessSession bound to its BusinessResult and calls Complete only while that result is
 * still successful. Composite operations such as add, modify, delete or batch save therefore nest
 * the simpler methods inside one outer session and skip or stop steps once a merged sub-result
 * fails. The domain id comes from the service context everywhere except
 * ObtenirListeCooperateurPourUnCompte, and perimetre lists travel as one table-valued parameter.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using Lanlavik.Data;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.CFGIP.Common.DbDescription;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.CFGIP.Common;
    using Microsoft.SqlServer.Server;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    
    /// <summary>
    /// DALSql de la table cooperateur
    /// </summary>
    public static class CooperateurDalSql
    {
        /// <summary>
        /// Lit le cooperateur correspondant au code en paramètre dans la vue
        /// </summary>
        /// <param name="cooperateurCode">Code cooperateur</param>
		/// <param name="perimetreId">identifiant du perimetre</param>
        /// <returns>Tous les infos du cooperateur liés à ce code</returns>
        public static BusinessResult<Cooperateur> LireCooperateur(string cooperateurCode, Guid perimetreId)
        {
            // Looks up one cooperateur by code inside a perimetre of the current domain. The
            // SELECT returns TiersId, PerimetreId and Code, while the WHERE clause compares
            // domain, code and perimetre with parameters; the three SetParam calls below must
            // cover exactly these fields. Only the first row is read. If nothing matches, br.Value
            // stays null, the completion step is skipped, and the caller has to test Value for
            // null.
            BusinessResult<Cooperateur> br = new BusinessResult<Cooperateur>();
            string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateur, DbDescription.CFGIP.VueCooperateur.TiersId, DbDescription.CFGIP.VueCooperateur.PerimetreId, DbDescription.CFGIP.VueCooperateur.Code);
            query += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCooperateur.DomaineId, DbDescription.CFGIP.VueCooperateur.Code, DbDescription.CFGIP.VueCooperateur.PerimetreId);
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {
                // The domain comes from the ambient service context, not from the caller, so this
                // lookup only ever sees cooperateurs of the domain the request runs in.
                command.SetParam(DbDescription.CFGIP.VueCooperateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                command.SetParam(DbDescription.CFGIP.VueCooperateur.PerimetreId, perimetreId);
                command.SetParam(DbDescription.CFGIP.VueCooperateur.Code, cooperateurCode);
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        br.Value = ObtenirCooperateurDepuisDataReader(reader);
                    }
                }

                // Comment and account list are fetched only once a cooperateur was found, because
                // CompleterCooperateur dereferences br.Value.TiersId.
                if (br.IsSuccess && br.Value != null)
                {
                    CompleterCooperateur(br);
                }

                // Completing only while br is still successful is the pattern every method here
                // follows; the sessions opened by CompleterCooperateur have already completed or
                // been disposed by this point.
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Lit le cooperateur par son id
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur</param>
        /// <returns>Cooperateur</returns>
        public static BusinessResult<Cooperateur> LireCooperateur(Guid cooperateurId)
        {
            // Same flow as the code-based overload, but the query from GetSqlLireCooperateur
            // filters on domain and TiersId; at most the first matching row becomes the result.
            BusinessResult<Cooperateur> br = new BusinessResult<Cooperateur>();
            string query = GetSqlLireCooperateur();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {
                // SetParamLireCooperateur binds exactly the two fields that GetSqlLireCooperateur
                // puts in its WHERE clause; changing one without the other leaves a parameter
                // unbound or unused.
                SetParamLireCooperateur(command, cooperateurId);
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        br.Value = ObtenirCooperateurDepuisDataReader(reader);
                    }
                }

                if (br.IsSuccess && br.Value != null)
                {
                    CompleterCooperateur(br);
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Fills Commentaire and ListeNumeroCompte of a cooperateur that has already been read,
        /// using two further queries that each run in their own session. br.Value must be non-null
        /// on entry, and both callers check this. The comment read is merged into br and gates the
        /// account read. When the cooperateur has no comment row, Commentaire receives a Value the
        /// reader never set. ListeNumeroCompte receives the list built by
        /// LireListeCooperateurCompte, which is empty when no account row exists.
        /// </summary>
        private static void CompleterCooperateur(BusinessResult<Cooperateur> br)
        {
            // Récupération commentaire
            var brCommentaire = LireCooperateurCommentaire(br.Value.TiersId);
            br.Merge(brCommentaire);
            if (br.IsSuccess)
            {                    
                br.Value.Commentaire = brCommentaire.Value;
                var brCompte = LireListeCooperateurCompte(br.Value.TiersId);
                if (br.IsSuccess)
                {
                    br.Value.ListeNumeroCompte = brCompte.Value;
                }
            }
        }

        /// <summary>
        /// Lit le commentaire du cooperateur
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur</param>
        /// <returns>Commentaire du cooperateur</returns>
        public static BusinessResult<string> LireCooperateurCommentaire(Guid cooperateurId)
        {
            // Returns the comment of a cooperateur in the current domain. Only the first row is
            // read, so any further rows are ignored; when there is no row, Value is left as
            // created.
            BusinessResult<string> br = new BusinessResult<string>();
            string query = GetSqlLireCooperateurCommentaire();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {
                SetParamLireCooperateurCommentaire(command, cooperateurId);
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        br.Value = ObtenirCooperateurCommentaireDepuisDataReader(reader);
                    }
                }
            
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Contrôle l'existence d'un commentaire pour un cooperateur
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur</param>
        /// <returns><c>True</c> s'il existe un commentaire pour le tiers cooperateur</returns>
        public static BusinessResult<bool> ExisteCooperateurCommentaire(Guid cooperateurId)
        {
            // Runs the same query as LireCooperateurCommentaire but only asks whether a row came
            // back. reader.Read() is true for at least one matching row and false otherwise, so
            // Value is set on every path that reaches the reader. ModifierCooperateur uses this to
            // choose between the modify and add procedures.
            BusinessResult<bool> br = new BusinessResult<bool>();
            string query = GetSqlLireCooperateurCommentaire();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {
                SetParamLireCooperateurCommentaire(command, cooperateurId);
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    br.Value = reader.Read();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

         /// <summary>
        /// Controle si le code cooperateur n'existe pas déjà
        /// </summary>
		/// <param name="perimetreId">identifiant du perimetre</param>
        /// <param name="codeCooperateur">Code du cooperateur à rechercher</param>
        /// <returns><c>True</c> si le code cooperateur existe</returns>
        public static BusinessResult<bool> ExisteCooperateurCode(Guid perimetreId, string codeCooperateur)
        {
            // Value is only ever set to true here, when a row matches. The key is domain,
            // perimetre and code together, so the same code in two perimetres counts as two
            // different cooperateurs.
            BusinessResult<bool> br = new BusinessResult<bool>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                string query = GetSqlLireCooperateurParCode();
                using (DataAccessCommand command = session.CreateSqlCommand(query))
                {   
                    SetParamLireCooperateurParCode(command, perimetreId, codeCooperateur);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            br.Value = true;
                        }
                    }

                    if (br.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            // Here br is returned after the session block ends, while most methods return inside
            // it; in both forms the session is disposed before the caller receives the result.
            return br;
        }

        /// <summary>
        /// Lit la liste des comptes du cooperateur correspondant au code du cooperateur
        /// </summary>
        /// <param name="cooperateurId">id du cooperateur</param>
        /// <returns>Les comptes du cooperateur</returns>
        public static BusinessResult<List<string>> LireListeCooperateurCompte(Guid cooperateurId)
        {
            // Collects every account number linked to the cooperateur in the current domain, in
            // the order the reader returns them. The list is created before the loop, so a
            // cooperateur with no account gets an empty list rather than null.
            BusinessResult<List<string>> br = new BusinessResult<List<string>>();
            string query = GetSqlLireListeCooperateurCompte();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {
                SetParamLireListeCooperateurCompte(command, cooperateurId);
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    List<string> listeNumeroCompte = new List<string>(); 
                    while (reader.Read())
                    {
                        listeNumeroCompte.Add(ObtenirCooperateurCompteDepuisDataReader(reader));
                    }

                    br.Value = listeNumeroCompte;
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Obtenir liste des identifiants des cooperateur pour les comptes et les points de comptages passés en paramètres
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="numeroCompte">numéro de compte</param>
        /// <param name="listePerimetreId">liste des perimetres</param>
        /// <returns>liste des identifiants des cooperateurs associés aux comptes dans le périmètre <paramref name="listePerimetreId"/>></returns>
        public static BusinessResult<List<Guid>> ObtenirListeCooperateurPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            // Value is set to an empty list before the query, so callers get an empty list, not
            // null, when nothing matches. Unlike the other reads, the domain comes from the
            // domaineId argument, and the perimetre filter uses the table-valued parameter built
            // by SetParamListePerimetreId.
            BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>();
            br.Value = new List<Guid>();
            string query = GetSqlObtenirCooperateurPourUnCompte();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {
                SetParamObtenirCooperateurPourUnCompte(command, domaineId, numeroCompte, listePerimetreId);
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only CooperateurTiersId is selected, and one id is added per matching
                        // link row, without removing duplicates.
                        br.Value.Add(reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId));
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        private static string GetSqlObtenirCooperateurPourUnCompte()
        {
            CFGIPVueCooperateurCompte compte = DbDescription.CFGIP.VueCooperateurCompte;
            CFGIPVueCooperateur cooperateur = DbDescription.CFGIP.VueCooperateur;
            string query = JoinQueryHelper.AddJoinToQuery(
                    SelectQueryHelper.CreateSelectQuery(compte, compte.CooperateurTiersId),
                    JoinType.InnerJoin,
                    cooperateur,
                    new List<DataAccessFieldDescription> { compte.DomaineId, compte.CooperateurTiersId },
                    new List<DataAccessFieldDescription> { cooperateur.DomaineId, cooperateur.TiersId });

            query += WhereQueryHelper.CreateParamConditionWhereClause(compte.DomaineId, compte.NumeroCompte);
            // The IN subquery reads the table-valued parameter @ListePerimetreId, which
            // SetParamListePerimetreId adds under the name ListePerimetreId; renaming either side
            // breaks the query.
            query += " AND ( " + cooperateur.PerimetreId.SqlName + " IN (SELECT Value FROM @ListePerimetreId))";

            return query;
        }

        /// <summary>
        /// Set les params de la commande GetSqlObtenirCooperateurPourUnCompte()
        /// </summary>
        /// <param name="command">commande sql</param>
        /// <param name="domaineId">identifiant de l'établissement</param>
        /// <param name="numeroCompte">numéro du compte</param>
        /// <param name="listePerimetreId">liste des perimetres</param>
        private static void SetParamObtenirCooperateurPourUnCompte(DataAccessCommand command, int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            // Binds the two fields of the WHERE clause, then the perimetre table; the query text
            // always references @ListePerimetreId, so the last call is required.
            var cpt = DbDescription.CFGIP.VueCooperateurCompte;
            command.SetParam(cpt.DomaineId, domaineId);
            command.SetParam(cpt.NumeroCompte, numeroCompte);
            SetParamListePerimetreId(command, listePerimetreId);
        }

        /// <summary>
        /// Lit la liste des identifiants des cooperateurs pour un numéro de compte donné
        /// </summary>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <returns>La liste des identifiants des cooperateurs pour le numéro de compte donné</returns>
        public static BusinessResult<List<Guid>> LireListeIdCooperateurPourNumeroCompte(string numeroCompte)
        {
            // Returns the ids of all cooperateurs linked to the account number in the current
            // domain, across every perimetre, since this query has no perimetre condition. Value
            // starts as an empty list for the no-match case.
            BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>();
            br.Value = new List<Guid>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(GetSqlLireListeIdCooperateurPourNumeroCompte()))
            {
                SetParamLireIdCooperateurPourNumeroCompte(command, numeroCompte);

                DataAccessReaderResult reader = command.ExecuteReader();
                while (reader.Read())
                {
                    br.Value.Add(reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId));
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Lit la liste des cooperateurs d'un numero de comtpe
        /// </summary>
        /// <param name="perimetreId">perimetre auquel appartiennent les cooperateurs</param>
        /// <param name="noCompte">numero compte</param>
        /// <returns>liste des cooperateurs d'un numero de compte</returns>
        public static BusinessResult<List<Cooperateur>> LireListeCooperateurPrNumeroCompte(Guid perimetreId, string noCompte)
        {
            // Requete de base
            string query = SelectQueryHelper.CreateSelectQuery(
                DbDescription.CFGIP.VueCooperateur,
                DbDescription.CFGIP.VueCooperateur.DomaineId,
                DbDescription.CFGIP.VueCooperateur.TiersId,
                DbDescription.CFGIP.VueCooperateur.PerimetreId,
                DbDescription.CFGIP.VueCooperateur.Code);

            // Ajout de la Jointure
            query = JoinQueryHelper.AddJoinToQuery(
               query,
               JoinType.InnerJoin,
               DbDescription.CFGIP.VueCooperateurCompte,
               new List<DataAccessFieldDescription>
                   {
                       DbDescription.CFGIP.VueCooperateur.DomaineId,
                       DbDescription.CFGIP.VueCooperateur.TiersId
                   },
               new List<DataAccessFieldDescription>
                   {
                       DbDescription.CFGIP.VueCooperateurCompte.DomaineId,
                       DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId
                   });

            // The WHERE clause mixes fields of both views: domain and perimetre come from the
            // cooperateur view, and the account number from the link view. The three SetParam
            // calls below bind these fields, so the result lists the cooperateurs of one perimetre
            // that hold the given account.
            query += WhereQueryHelper.CreateParamConditionWhereClause(
                DbDescription.CFGIP.VueCooperateur.DomaineId,
                DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte,
                DbDescription.CFGIP.VueCooperateur.PerimetreId);

            // The loop below appends straight to br.Value, so it relies on the list supplied by
            // DalHelper.GetInstanceList.
            var br = DalHelper.GetInstanceList<Cooperateur>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(query))
            {   
                command.SetParam(DbDescription.CFGIP.VueCooperateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte, noCompte);
                command.SetParam(DbDescription.CFGIP.VueCooperateur.PerimetreId, perimetreId);

                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only TiersId, PerimetreId and Code are mapped, the same fields
                        // ObtenirCooperateurDepuisDataReader fills; DomaineId is selected but not
                        // read.
                        Cooperateur cooperateur = new Cooperateur()
                        {
                            TiersId = reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateur.TiersId),
                            PerimetreId = reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateur.PerimetreId),
                            Code = reader.GetStringValue(DbDescription.CFGIP.VueCooperateur.Code),
                        };

                        br.Value.Add(cooperateur);
                    }
                }

                // Each cooperateur is completed with two further queries after the reader has
                // closed, so n cooperateurs cost 1 + 2n queries; for three cooperateurs that is
                // seven.
                if (br.IsSuccess && !br.Value.IsNullOrEmpty())
                {
                    foreach (Cooperateur cooperateur in br.Value)
                    {
                        // Récupération commentaire
                        var brCommentaire = LireCooperateurCommentaire(cooperateur.TiersId);
                        br.Merge(brCommentaire);
                        // After a failed comment read, br.IsSuccess stays false. The loop still
                        // visits the remaining cooperateurs and their comment queries still run,
                        // but nothing more is assigned.
                        if (br.IsSuccess)
                        {                    
                            cooperateur.Commentaire = brCommentaire.Value;
                            var brCompte = LireListeCooperateurCompte(cooperateur.TiersId);
                            br.Merge(brCompte);
                            // ListeNumeroCompte is assigned only when the cooperateur has at least
                            // one account; otherwise it keeps whatever the Cooperateur initializer
                            // left there.
                            if (br.IsSuccess && !brCompte.Value.IsNullOrEmpty())
                            {
                                cooperateur.ListeNumeroCompte = brCompte.Value;
                            }
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Ajoute un cooperateur en BDD
        /// </summary>
        /// <param name="cooperateur">L'entité Cooperateur à ajouter</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult AjouterCooperateur(Cooperateur cooperateur)
        {
            // Adds the cooperateur row, its comment and one link per account number. The outer
            // session and each nested add method pass TransactionScopeOption.Required, which in
            // System.Transactions means joining an ambient transaction when one exists rather than
            // starting a separate one.
            BusinessResult br = new BusinessResult();
            SetPerimetreDomaineCourant(cooperateur, br);
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurAjouter"))
                {
                    // Binds domain, TiersId, PerimetreId and Code for the stored procedure.
                    // TiersId must already be set on the entity, because no id is generated here.
                    SetParamEnregistrerCooperateur(command, cooperateur);
                    command.ExecuteNonQuery();
                }
                
                // Ajout du commentaire de la cooperateur
                BusinessResult brCommentaire = AjouterCooperateurCommentaire(cooperateur.TiersId, cooperateur.Commentaire);
                // The comment insert's result is merged before the account step, so a failed
                // insert blocks both the account links and Complete.
                br.Merge(brCommentaire);
                
                // Account links are inserted one by one, and a null or empty list skips this step.
                // The loop does not stop at a failure: each remaining AjouterCooperateurCompte
                // call still runs and is merged.
                if (br.IsSuccess && !cooperateur.ListeNumeroCompte.IsNullOrEmpty())
                {
                    foreach (string numeroCompte in cooperateur.ListeNumeroCompte)
                    {
                        BusinessResult brCompte = AjouterCooperateurCompte(cooperateur.TiersId, numeroCompte);
                        br.Merge(brCompte);
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        private static void SetPerimetreDomaineCourant(Cooperateur cooperateur, BusinessResult br)
        {
            Guid periId = cooperateur.PerimetreId;
        }

        /// <summary>
        /// Ajoute un compte à un cooperateur lorsque les paramètres sont non nulls
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur</param>
        /// <param name="numeroCompte">Numero du compte</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult AjouterCooperateurCompte(Guid cooperateurId, string numeroCompte)
        {
            // Inserts one cooperateur/account link through CFGIP.CooperateurCompteAjouter.
            // AjouterCooperateur, ModifierCooperateur and MettreAJourCooperateurCompte all call
            // it, so a change to its parameters affects all three.
            BusinessResult br = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurCompteAjouter"))
                {
                    SetParamEnregistrerCooperateurCompte(command, cooperateurId, numeroCompte);
                    command.ExecuteNonQuery();
                }
                
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Ajoute le commentaire d'un cooperateur lorsque les paramètres sont non nulls
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur</param>
        /// <param name="commentaire">Commentaire du cooperateur</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult AjouterCooperateurCommentaire(Guid cooperateurId, string commentaire)
        {
            // Inserts the comment row through CFGIP.CooperateurCommentaireAjouter.
            // ModifierCooperateur calls this only when ExisteCooperateurCommentaire found no row
            // for the cooperateur.
            BusinessResult br = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurCommentaireAjouter"))
                {
                    SetParamEnregistrerCooperateurCommentaire(command, cooperateurId, commentaire);
                    command.ExecuteNonQuery();
                }
                
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Met à jour les lignes de lien cooperateur/compte en base de donnée. Les anciennes données associées au compte sont supprimés, et remplacée par les entités passées en paramètre
        /// </summary>
        /// <param name="listeCooperateurIdEtPerimetreId">Liste des cooperateurs associées au compte</param>
        /// <param name="noCpte">numero du compte</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult MettreAJourCooperateurCompte(Dictionary<Guid, Guid> listeCooperateurIdEtPerimetreId, string noCpte)
        {
            BusinessResult br = new BusinessResult();
            List<Guid> listeId = new List<Guid>();
            // Collects each distinct perimetre among the dictionary values. For {c1: p1, c2: p1,
            // c3: p2}, listeId becomes [p1, p2], so two deletes run before three inserts, one per
            // key.
            listeId.AddRange(listeCooperateurIdEtPerimetreId.Values.Distinct().ToList());
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                // Because deletes run per perimetre, links of this account held by cooperateurs
                // outside those perimetres are left in place. The first failed delete stops the
                // loop and skips every insert.
                foreach (Guid perimetreId in listeId)
                {
                    // Suppression des anciennes données pour le perimetre courant
                    br.Merge(SupprimerLienCooperateurCompte(perimetreId, noCpte));
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                }

                if (br.IsSuccess)
                {
                    // Every dictionary key gets a link to noCpte. The perimetre values serve only
                    // the deletes above, and the loop stops at the first failed insert.
                    foreach (Guid cooperateurId in listeCooperateurIdEtPerimetreId.Keys)
                    {
                        // Mise à jour des nouvelles données
                        br.Merge(AjouterCooperateurCompte(cooperateurId, noCpte));
                        if (!br.IsSuccess)
                        {
                            break;
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Supprime les liés du cooperateur possédant le numéro de compte passé en paramètre
        /// </summary>
        /// <param name="perimetreId">identifiant du périmètre</param>
        /// <param name="numeroCompte">numero compte</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult SupprimerLienCooperateurCompte(Guid perimetreId, string numeroCompte)
        {
            // Runs the DELETE text from GetSqlSupprimerListeCooperateurCompte, while the other
            // write methods use stored procedures. The binder sets domain, account number and
            // perimetre, the fields its WHERE clause and subquery reference.
            BusinessResult br = new BusinessResult();        
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            using (DataAccessCommand command = session.CreateSqlCommand(GetSqlSupprimerListeCooperateurCompte()))
            {
                SetParamSupprimerListeCooperateurCompte(command, perimetreId, numeroCompte);
                command.ExecuteNonQuery();
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Met à jour des données de la table cooperateur en base de donnée
        /// </summary>
        /// <param name="cooperateur">L'entité cooperateur dont on va modifier les valeurs</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult ModifierCooperateur(Cooperateur cooperateur)
        {
            // Updates the cooperateur row, then either modifies or adds the comment, then replaces
            // the whole account list. The comment branch depends on ExisteCooperateurCommentaire:
            // an existing row is modified, otherwise one is added.
            BusinessResult br = new BusinessResult();
            SetPerimetreDomaineCourant(cooperateur, br);
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurModifier"))
                {
                    SetParamEnregistrerCooperateur(command, cooperateur);
                    command.ExecuteNonQuery();
                }

                // Récupération de l'existance du commentaire
                var brExisteCommentaire = ExisteCooperateurCommentaire(cooperateur.TiersId);
                br.Merge(brExisteCommentaire);

                if (br.IsSuccess)
                {
                    if (brExisteCommentaire.Value)
                    {
                        BusinessResult brCommentaire = ModifierCooperateurCommentaire(cooperateur.TiersId, cooperateur.Commentaire);
                        br.Merge(brCommentaire);
                    }
                    else
                    {
                        BusinessResult brCommentaire = AjouterCooperateurCommentaire(cooperateur.TiersId, cooperateur.Commentaire);
                        br.Merge(brCommentaire);
                    }
                    
                    if (br.IsSuccess)
                    {
                        // Traitement des comptes
                        // Suppression des anciennes données
                        BusinessResult brSuppCFC = SupprimerCooperateurCompte(cooperateur.TiersId, null);
                        br.Merge(brSuppCFC);

                        if (br.IsSuccess)
                        {
                            // Mise à jour des nouvelles données
                            foreach (string noCpte in cooperateur.ListeNumeroCompte)
                            {
                                BusinessResult brAjoutCFC = AjouterCooperateurCompte(cooperateur.TiersId, noCpte);
                                // Failures do not break this loop; each remaining account is still
                                // attempted and merged.
                                br.Merge(brAjoutCFC);
                            }
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Met à jour des données de la table cooperateurCommentaire en base de donnée
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur</param>
        /// <param name="commentaire">Le commentaire dont on va modifier les valeurs</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult ModifierCooperateurCommentaire(Guid cooperateurId, string commentaire)
        {
            // Updates an existing comment row through CFGIP.CooperateurCommentaireModifier, with
            // the same three parameters the add procedure receives.
            BusinessResult br = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurCommentaireModifier"))
                {
                    SetParamEnregistrerCooperateurCommentaire(command, cooperateurId, commentaire);
                    command.ExecuteNonQuery();
                }
                
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Enregistre une liste de cooperateurs. S'ils n'existent pas, ils sont ajoutés à la base. Sinon il sont modifiés
        /// </summary>
        /// <param name="connexion">La connexion a utilisé pour les requêtes SQL</param>
        /// <param name="cooperateurs">La liste de cooperateurs à enregistrer</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult EnregistreCooperateurs(ConnectBase connexion, IList<Cooperateur> cooperateurs)
        {
            // Saves a batch: for each cooperateur, a code lookup decides between
            // AjouterCooperateur and ModifierCooperateur. The outer session is opened on the
            // caller's connexion, and the nested methods open their own sessions. The loop stops
            // at the first failure, and Complete runs only if every item succeeded.
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                BusinessResult<bool> brExisteCooperateur;                
                foreach (Cooperateur item in cooperateurs)
                {
                    // A missing perimetre is replaced by the perimetre of the current domain, read
                    // through PerimetreService. The item is modified in place, so the caller sees
                    // the filled PerimetreId. If the lookup succeeds without a value, PerimetreId
                    // stays empty and the code check below runs with it.
                    if (GuidHelper.IsNullOrEmpty(item.PerimetreId))
                    {
                        var brPerimetre = new Common.PerimetreService().LirePerimetreDomaine(Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        br.Merge(brPerimetre);
                        if (br.IsSuccess && brPerimetre.Value != null)
                        {
                            item.PerimetreId = brPerimetre.Value.Id;
                        }
                    }

                    // Existence is decided by domain, perimetre and code, not by TiersId. An item
                    // whose code already exists in its perimetre therefore goes through
                    // ModifierCooperateur with whatever TiersId it carries.
                    brExisteCooperateur = ExisteCooperateurCode(item.PerimetreId, item.Code);
                    br.Merge(brExisteCooperateur);
                    if (!br.IsSuccess)
                    {
                        break;
                    }

                    if (!brExisteCooperateur.Value)
                    {
                        br.Merge(AjouterCooperateur(item));
                    }
                    else
                    {
                        br.Merge(ModifierCooperateur(item));
                    }

                    if (!br.IsSuccess)
                    {
                        break;
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

                return br;
        }

        /// <summary>
        /// Supprime un cooperateur de la base de données
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur à supprimer</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult SupprimerCooperateur(Guid cooperateurId)
        {
            // Deletes in this order: comment, then the account links, then the cooperateur row.
            // Each step runs only while the merged result is still successful, so a failure in the
            // first two steps leaves the cooperateur row in place.
            BusinessResult br = new BusinessResult();      
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                // Suppression des commentaire du cooperateur
                BusinessResult brCommentaire = SupprimerCooperateurCommentaire(cooperateurId);
                br.Merge(brCommentaire);
                if (br.IsSuccess)
                {                    
                    // Suppression des comptes du cooperateurs
                    BusinessResult brCompte = SupprimerCooperateurCompte(cooperateurId, null);
                    br.Merge(brCompte);
                    if (br.IsSuccess)
                    {
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurSupprimer"))
                        {
                            SetParamSupprimerCooperateur(command, cooperateurId);
                            command.ExecuteNonQuery();
                        }                        
                    }
                }
                
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Supprime le commentaire d'un cooperateur de la base de données
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur dont on veut supprimer le commentaire</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult SupprimerCooperateurCommentaire(Guid cooperateurId)
        {
            // Removes the comment row through CFGIP.CooperateurCommentaireSupprimer, keyed by
            // domain and cooperateur id.
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurCommentaireSupprimer"))
                {
                    SetParamSupprimerCooperateurCommentaire(command, cooperateurId);
                    command.ExecuteNonQuery();
                }
                
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        /// <summary>
        /// Supprime les comptes d'un cooperateur de la base de données
        /// </summary>
        /// <param name="cooperateurId">Id du cooperateur dont on veut supprimer le compte</param>
        /// <param name="numeroCompte">numero compte</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult SupprimerCooperateurCompte(Guid cooperateurId, string numeroCompte)
        {
            // Calls CFGIP.CooperateurCompteSupprimer. The numeroCompte argument is optional and is
            // bound only when non-empty; both callers in this class pass null.
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CooperateurCompteSupprimer"))
                {
                    SetParamSupprimerCooperateurCompte(command, cooperateurId, numeroCompte);
                    command.ExecuteNonQuery();
                }
                
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        #region private methods

        /// <summary>
        /// The WHERE clause is built first but appended last, inside the IN subquery; the outer
        /// DELETE filters only on account number and on membership in that subquery. The subquery
        /// selects CooperateurTiersId from the account view joined to the cooperateur view, keeping
        /// rows where domain, account number and perimetre match. As a result, only links whose
        /// cooperateur belongs to the given perimetre are removed.
        /// </summary>
        private static string GetSqlSupprimerListeCooperateurCompte()
        {
            // WHERE
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(
                                    DbDescription.CFGIP.VueCooperateurCompte.DomaineId,
                                    DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte,
                                    DbDescription.CFGIP.VueCooperateur.PerimetreId);

            StringBuilder query = new StringBuilder();
            
            // DELETE FROM CFGIP.VueCooperateurCompte WHERE NumeroCompte = @NumeroCompte AND CooperateurTiersId IN (
            query.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "DELETE FROM {0} WHERE {1} = {2} AND {3} IN (", DbDescription.CFGIP.VueCooperateurCompte.SqlName, DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.SqlName, DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.ParameterName, DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.SqlName);
        
            string subQuery = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateurCompte, DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId);
            var ld = new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueCooperateurCompte.DomaineId, DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId };
            var lf = new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueCooperateur.DomaineId, DbDescription.CFGIP.VueCooperateur.TiersId };

            // The subquery joins back to the cooperateur view because PerimetreId belongs to that
            // view. The ld and lf lists pair domain with domain, and CooperateurTiersId with
            // TiersId.
            subQuery = JoinQueryHelper.AddJoinToQuery(subQuery, JoinType.InnerJoin, DbDescription.CFGIP.VueCooperateur, ld, lf);
            
            // The final parenthesis closes the IN list opened at the end of the AppendFormat
            // format string.
            return query.ToString() + subQuery +
                                whereClause +
                                ")";
             
        }

        /// <summary>
        /// Selects CooperateurTiersId from the account view, filtered on domain and account number;
        /// here the WHERE text is passed to CreateSelectQuery ahead of the field list.
        /// </summary>
        private static string GetSqlLireListeIdCooperateurPourNumeroCompte()
        {
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCooperateurCompte.DomaineId, DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte);
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateurCompte, whereClause, DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId);
        }

        /// <summary>
        /// Only the Code column is selected, because ExisteCooperateurCode just needs to know
        /// whether a row exists for the domain, perimetre and code triple.
        /// </summary>
        private static string GetSqlLireCooperateurParCode()
        {
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(
                DbDescription.CFGIP.VueCooperateur.DomaineId,
                DbDescription.CFGIP.VueCooperateur.PerimetreId,
                DbDescription.CFGIP.VueCooperateur.Code);

            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateur, whereClause, DbDescription.CFGIP.VueCooperateur.Code);
        }

        /// <summary>
        /// Text counterpart of SetParamLireCooperateur: the two WHERE fields here, domain and
        /// TiersId, are the two values bound there.
        /// </summary>
        private static string GetSqlLireCooperateur()
        {
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateur, DbDescription.CFGIP.VueCooperateur.TiersId, DbDescription.CFGIP.VueCooperateur.PerimetreId, DbDescription.CFGIP.VueCooperateur.Code) +
                WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCooperateur.DomaineId, DbDescription.CFGIP.VueCooperateur.TiersId);
        }

        /// <summary>
        /// Shared by LireCooperateurCommentaire and ExisteCooperateurCommentaire, so any change to
        /// its filter changes both the comment read and the existence test.
        /// </summary>
        private static string GetSqlLireCooperateurCommentaire()
        {
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateurCommentaire, DbDescription.CFGIP.VueCooperateurCommentaire.CooperateurTiersId, DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire) +
                WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCooperateurCommentaire.DomaineId, DbDescription.CFGIP.VueCooperateurCommentaire.CooperateurTiersId);
        }

        /// <summary>
        /// Returns CooperateurTiersId and NumeroCompte for one cooperateur; only NumeroCompte is
        /// mapped, by ObtenirCooperateurCompteDepuisDataReader.
        /// </summary>
        private static string GetSqlLireListeCooperateurCompte()
        {
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCooperateurCompte, DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId, DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte) +
                WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCooperateurCompte.DomaineId, DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId);
        }

        /// <summary>
        /// Binds the account view's domain and NumeroCompte and the cooperateur view's PerimetreId.
        /// The NumeroCompte parameter appears twice in the DELETE text, once in the outer condition
        /// and once in the subquery, and is bound once here.
        /// </summary>
        private static void SetParamSupprimerListeCooperateurCompte(DataAccessCommand commande, Guid perimetreId, string noCpte)
        {
            commande.SetParam(DbDescription.CFGIP.VueCooperateurCompte.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueCooperateur.PerimetreId, perimetreId);
            commande.SetParam(DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte, noCpte);
        }

        private static void SetParamLireIdCooperateurPourNumeroCompte(DataAccessCommand commande, string numeroCompte)
        {
            commande.SetParam(DbDescription.CFGIP.VueCooperateurCompte.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte, numeroCompte);
        }

        /// <summary>
        /// Binds domain, perimetre and code, the three fields GetSqlLireCooperateurParCode filters
        /// on.
        /// </summary>
        private static void SetParamLireCooperateurParCode(DataAccessCommand commande, Guid perimetreId, string codeCooperateur)
        {
            commande.SetParam(DbDescription.CFGIP.VueCooperateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueCooperateur.PerimetreId, perimetreId);
            commande.SetParam(DbDescription.CFGIP.VueCooperateur.Code, codeCooperateur);
        }

        private static void SetParamLireCooperateur(DataAccessCommand command, Guid cooperateurId)
        {
            command.SetParam(DbDescription.CFGIP.VueCooperateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueCooperateur.TiersId, cooperateurId);
        }

        private static void SetParamLireListeCooperateurCompte(DataAccessCommand command, Guid cooperateurId)
        {
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId, cooperateurId);
        }

        private static void SetParamLireCooperateurCommentaire(DataAccessCommand command, Guid cooperateurId)
        {
            command.SetParam(DbDescription.CFGIP.VueCooperateurCommentaire.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueCooperateurCommentaire.CooperateurTiersId, cooperateurId);
        }

        /// <summary>
        /// Stored-procedure parameters are set by the field's Name, while SQL text commands pass
        /// the field description. The add and modify procedures both use this method, so they share
        /// one parameter list.
        /// </summary>
        private static void SetParamEnregistrerCooperateur(DataAccessCommand command, Cooperateur cooperateur)
        {
            command.SetParam(DbDescription.CFGIP.Cooperateur.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.Cooperateur.TiersId.Name, cooperateur.TiersId);
            command.SetParam(DbDescription.CFGIP.Cooperateur.PerimetreId.Name, cooperateur.PerimetreId);
            command.SetParam(DbDescription.CFGIP.Cooperateur.Code.Name, cooperateur.Code);
        }

        /// <summary>
        /// Shared by the add and modify comment procedures; both receive domain, cooperateur id and
        /// the comment text.
        /// </summary>
        private static void SetParamEnregistrerCooperateurCommentaire(DataAccessCommand command, Guid cooperateurId, string commentaire)
        {
            command.SetParam(DbDescription.CFGIP.CooperateurCommentaire.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.CooperateurCommentaire.CooperateurTiersId.Name, cooperateurId);
            command.SetParam(DbDescription.CFGIP.CooperateurCommentaire.Commentaire.Name, commentaire);
        }

        /// <summary>
        /// Uses the account view's field names as the parameter names for the
        /// CooperateurCompteAjouter call.
        /// </summary>
        private static void SetParamEnregistrerCooperateurCompte(DataAccessCommand command, Guid cooperateurId, string numeroCompte)
        {
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name, cooperateurId);
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name, numeroCompte);
        }

        private static void SetParamSupprimerCooperateur(DataAccessCommand command, Guid cooperateurId)
        {
            command.SetParam(DbDescription.CFGIP.Cooperateur.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.Cooperateur.TiersId.Name, cooperateurId);
        }

        private static void SetParamSupprimerCooperateurCommentaire(DataAccessCommand command, Guid cooperateurId)
        {
            command.SetParam(DbDescription.CFGIP.CooperateurCommentaire.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.CooperateurCommentaire.CooperateurTiersId.Name, cooperateurId);
        }

        private static void SetParamSupprimerCooperateurCompte(DataAccessCommand command, Guid cooperateurId, string numeroCompte)
        {
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name, cooperateurId);
            
            // Numero de compte
            if (numeroCompte.IsNullOrEmpty() == false)
            {
                command.SetParam(DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name, numeroCompte);
            }
        }

        /// <summary>
        /// Maps the three columns selected by both LireCooperateur overloads. Commentaire and
        /// ListeNumeroCompte are left for CompleterCooperateur to fill afterwards.
        /// </summary>
        private static Cooperateur ObtenirCooperateurDepuisDataReader(DataAccessReaderResult reader)
        {
            Cooperateur coop = new Cooperateur()
            {
                TiersId = reader.GetGuidValue(DbDescription.CFGIP.VueCooperateur.TiersId.Name),
                PerimetreId = reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateur.PerimetreId.Name),
                Code = reader.GetStringValue(DbDescription.CFGIP.VueCooperateur.Code.Name),
            };

            return coop;
        }

        private static string ObtenirCooperateurCompteDepuisDataReader(DataAccessReaderResult reader)
        {
            return reader.GetStringValue(DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name);
        }

        private static string ObtenirCooperateurCommentaireDepuisDataReader(DataAccessReaderResult reader)
        {
            return reader.GetStringValue(DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire.Name);
        }
        #endregion

        #region Cooperateur liste

        /// <summary>
        /// Lit la liste des cooperateur des tiers entreprises
        /// </summary>
        /// <param name="filtres">Filtres a appliquer pour récupérer les infos</param>
		/// <param name="listePerimetreId">liste des périmetres</param>
        /// <returns>Liste des cooperateur&gt;tiers correspondant aux filtres</returns>
        public static BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            // Builds one list from two queries run in the same session: cooperateurs that are
            // companies first, then those that are natural persons. Each query uses its own
            // command, so the same filters and perimetre list are bound twice. The second query
            // runs only if the first succeeded, and its rows are appended to the list created by
            // the first.
            var br = new BusinessResult<List<TiersInfosListe>>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                string query = GetSqlLireListeTiersInfosListeEntreprise(filtres);

                using (DataAccessCommand command = session.CreateSqlCommand(query))
                {
                    SetParamLireListeTiersInfosListe(command, filtres, listePerimetreId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        List<TiersInfosListe> listeTiersInfos = new List<TiersInfosListe>();
                        while (reader.Read())
                        {
                            // The company mapper reads exactly the columns selected by
                            // GetSqlLireListeTiersInfosListeEntreprise; adding a column there
                            // without reading it here, or the reverse, desynchronises the two.
                            listeTiersInfos.Add(ObtenirTiersInfosListeEntrepriseDepuisDataReader(reader));
                        }

                        br.Value = listeTiersInfos;
                    }
                }
                
                if (br.IsSuccess)
                {
                    // Skipped when the first query failed; its rows follow the company rows in the
                    // final list.
                    query = GetSqlLireListeTiersInfosListePersonnePhysique(filtres);

                    using (DataAccessCommand command = session.CreateSqlCommand(query))
                    {
                        SetParamLireListeTiersInfosListe(command, filtres, listePerimetreId);
                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            List<TiersInfosListe> listeTiersInfos = new List<TiersInfosListe>();
                            while (reader.Read())
                            {
                                listeTiersInfos.Add(ObtenirTiersInfosListePersonnePhysiqueDepuisDataReader(reader));
                            }

                            br.Value.AddRange(listeTiersInfos);
                        }
                    }

                    if (br.IsSuccess)
                    {
                        session.Complete();
                    }
                }
                
                return br;
            }
        }

        /// <summary>
        /// Obtient l'entité TiersInfosListe à partir d'un DataAccessReaderResult
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>TiersInfosListe<see cref="TiersInfosListe"/></returns>
        private static TiersInfosListe ObtenirTiersInfosListeEntrepriseDepuisDataReader(DataAccessReaderResult reader)
        {
            // RoleTiers is always Cooperateur and EstVisibleDansListes always true. Titre,
            // CodePostal, Commune and Commentaire come from LEFT JOINs, so they may have no
            // matching row.
            TiersInfosListe tiers = new TiersInfosListe();
            tiers.Id = reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateur.TiersId);
            tiers.CodeTiers = reader.GetStringValue(DbDescription.CFGIP.VueCooperateur.Code);
            tiers.Titre = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe);
            tiers.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
            tiers.RoleTiers = EnumRoleTiers.Cooperateur;
            tiers.CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal);
            tiers.Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune);
            tiers.Commentaire = reader.GetStringValue(DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire);
            tiers.EstVisibleDansListes = true;
            return tiers;
        }

        /// <summary>
        /// Obtient la requête Sql pour la liste des cooperateurs (entreprise)
        /// </summary>
        /// <param name="filtres">les filtres</param>
        /// <returns>La requête Sql</returns>
        private static string GetSqlLireListeTiersInfosListeEntreprise(FiltreTiersListe filtres)
        {
            // Company branch: the cooperateur view C is inner-joined to the company view E and to
            // the description ED whose ADate equals E's DerniereDescriptionADate. Only the latest
            // description is used, and cooperateurs without a company record drop out. The
            // head-office address (via SiegeSocialId), the title and the comment are LEFT JOINs
            // and never remove a row.
            string query = "SELECT C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + ", C." + DbDescription.CFGIP.VueCooperateur.Code.Name + ", T." + DbDescription.CFGIP.VueTitre.LibelleListe.Name + ", ED." + DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + ", A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + ", A." + DbDescription.CFGIP.VueAdresse.Commune.Name + ", CC." + DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire.Name + " " +
            "FROM " + DbDescription.CFGIP.VueCooperateur.SqlName + " C " +
            "INNER JOIN " + DbDescription.CFGIP.VueEntrepriseV2.SqlName + " E ON E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " " +
            "INNER JOIN " + DbDescription.CFGIP.VueEntrepriseDescription.SqlName + " ED ON ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name + " AND ED." + DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name + " AND ED." + DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name + " = E." + DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate.Name + " " +
            "LEFT JOIN " + DbDescription.CFGIP.VueAdresse.SqlName + " A ON A." + DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name + " AND A." + DbDescription.CFGIP.VueAdresse.Id.Name + " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId.Name + " " +
            "LEFT JOIN " + DbDescription.CFGIP.VueTitre.SqlName + " T ON T." + DbDescription.CFGIP.VueTitre.DomaineId.Name + " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name + " AND T." + DbDescription.CFGIP.VueTitre.Id.Name + " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.TitreId.Name + " " +
            "LEFT JOIN " + DbDescription.CFGIP.VueCooperateurCommentaire.SqlName + " CC ON CC." + DbDescription.CFGIP.VueCooperateurCommentaire.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND CC." + DbDescription.CFGIP.VueCooperateurCommentaire.CooperateurTiersId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name;

            // The tiers and coordonnees views are joined only when a telephone filter is set,
            // because only that filter references the COO alias. This test must stay identical to
            // the one guarding the telephone clause below.
            if (EnumerableHelper.IsNullOrEmpty(filtres.Telephone) == false)
            {
                query += " LEFT JOIN " + DbDescription.CFGIP.VueTiers.SqlName + " TIERS ON TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND TIERS." + DbDescription.CFGIP.VueTiers.Id.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name +
                " LEFT JOIN " + DbDescription.CFGIP.VueCoordonnees.SqlName + " COO ON COO." + DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND COO." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " = TIERS." + DbDescription.CFGIP.VueTiers.CoordonneesId.Name;
            }

            // The literal @CFGIP_VueCooperateur_DomaineId has to be the name under which
            // SetParamLireListeTiersInfosListe binds the VueCooperateur.DomaineId value, or the
            // command fails on an undeclared variable.
            query += " WHERE C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " = @CFGIP_VueCooperateur_DomaineId";
            if (EnumerableHelper.IsNullOrEmpty(filtres.Code) == false)
            {
                // Each optional filter adds one AND clause with a named parameter.
                // SetParamLireListeTiersInfosListe binds a value under the same name behind the
                // same IsNullOrEmpty test, which keeps the text and the parameter list in step.
                query += " AND (C." + DbDescription.CFGIP.VueCooperateur.Code.Name + " like @Code)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Nom) == false)
            {
                // For companies, the name filter applies to the Denomination of the latest
                // description.
                query += " AND (ED." + DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + " like @Nom)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.CodePostal) == false)
            {
                query += " AND (A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " like @CodePostal)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Commune) == false)
            {
                query += " AND (A." + DbDescription.CFGIP.VueAdresse.Commune.Name + " like @Commune)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Telephone) == false)
            {
                // A telephone matches if it appears in either the landline or the mobile column.
                // With the LEFT JOIN, a cooperateur without a coordinates row fails this test,
                // because LIKE on NULL is never true.
                query += " AND (COO." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " like @Telephone" +
                " OR COO." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " like @Telephone)";
            }
            
            if (EnumerableHelper.IsNullOrEmpty(filtres.Compte) == false)
            {
                // The account filter is an exact match on NumeroCompte, checked through a
                // correlated subquery on the link view, so a cooperateur with several accounts
                // still appears once.
                query += " AND (C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " IN (SELECT CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name + " FROM " + DbDescription.CFGIP.VueCooperateurCompte.SqlName + " CCOMPTE WHERE CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " AND CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name + " = @Compte))";
            }

            // This restriction is always appended: rows must belong to a perimetre in
            // @ListePerimetreId. An empty perimetre list therefore returns no rows at all.
            query += " AND (C." + DbDescription.CFGIP.VueCooperateur.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))";
            return query;
        }

        /// <summary>
        /// Set les params de la commande Sql
        /// </summary>
        /// <param name="command">la commande Sql</param>
        /// <param name="filtres">Les filtres de récupération des données</param>
		/// <param name="listePerimetreId">la liste des perimetres</param>
        private static void SetParamLireListeTiersInfosListe(DataAccessCommand command, FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            // Binds the domain first, then each optional filter under the name its query clause
            // uses. Code, Nom, Commune and Telephone are wrapped as %value% for a contains match,
            // CodePostal as value% for a prefix match, and Compte is passed unchanged for
            // equality. For example, a Code filter AB becomes %AB% and matches XABY, while a
            // CodePostal filter 75 becomes 75% and matches 75012 but not 17500.
            command.SetParam(DbDescription.CFGIP.VueCooperateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            if (EnumerableHelper.IsNullOrEmpty(filtres.Code) == false)
            {
                command.SetParam("@Code", "%" + filtres.Code + "%");
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Nom) == false)
            {
                command.SetParam("@Nom", "%" + filtres.Nom + "%");
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.CodePostal) == false)
            {
                command.SetParam("@CodePostal", filtres.CodePostal + "%");
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Commune) == false)
            {
                command.SetParam("@Commune", "%" + filtres.Commune + "%");
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Telephone) == false)
            {
                command.SetParam("@Telephone", "%" + filtres.Telephone + "%");
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Compte) == false)
            {
                command.SetParam("@Compte", filtres.Compte);
            }

            SetParamListePerimetreId(command, listePerimetreId);
        }

        /// <summary>
        /// SetParam des périmètres contenus dans la liste
        /// </summary>
        /// <param name="command">commande Sql</param>
        /// <param name="listePerimetreId">liste des périmètres</param>
        private static void SetParamListePerimetreId(DataAccessCommand command, List<Guid> listePerimetreId)
        {
            List<SqlDataRecord> parameterList = new List<SqlDataRecord>();
            // The column must be named "Value", because every query here reads the table parameter
            // as "SELECT Value FROM @ListePerimetreId". Each Guid becomes one row. SqlClient
            // refuses an empty sequence of SqlDataRecord for a structured parameter, so an empty
            // list is sent as null, an empty table. A null list fails in the foreach.
            SqlMetaData[] structure = { new SqlMetaData("Value", SqlDbType.UniqueIdentifier) };
            // One row per Guid is added, in list order; duplicate ids give duplicate rows, which
            // the IN test tolerates.
            foreach (var item in listePerimetreId)
            {
                SqlDataRecord guide = new SqlDataRecord(structure);
                guide.SetGuid(0, item);
                parameterList.Add(guide);
            }

            // The parameter is created as ListePerimetreId and referenced in the query text as
            // @ListePerimetreId. TypeName must name a table type on the server whose single column
            // accepts these GUID rows.
            SqlParameter param = new SqlParameter("ListePerimetreId", SqlDbType.Structured)
            {
                Direction = ParameterDirection.Input,
                TypeName = "IW.TypeTableGuid",
                Value = parameterList.Count > 0 ? parameterList : null
            };

            command.Parameters.Add(param);
        }

        /// <summary>
        /// Obtient l'entité TiersInfosListe à partir d'un DataAccessReaderResult pour le type Personne Physique
        /// </summary>
        /// <param name="reader">DataAccessReaderResult<see cref="DataAccessReaderResult"/></param>
        /// <returns>TiersInfosListe<see cref="TiersInfosListe"/></returns>
        private static TiersInfosListe ObtenirTiersInfosListePersonnePhysiqueDepuisDataReader(DataAccessReaderResult reader)
        {
            TiersInfosListe tiers = new TiersInfosListe();
            tiers.Id = reader.GetValue<Guid>(DbDescription.CFGIP.VueCooperateur.TiersId);
            tiers.CodeTiers = reader.GetStringValue(DbDescription.CFGIP.VueCooperateur.Code);
            tiers.Titre = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe);
            // NomDenomination prefers the birth name and falls back to the usage name from the
            // latest description when the birth name is null, empty or whitespace. For a row with
            // a blank NomNaissance and a filled NomUsage, the usage name is shown.
            tiers.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance);
            if (string.IsNullOrWhiteSpace(tiers.NomDenomination))
            {
                tiers.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage);
            }

            tiers.RoleTiers = EnumRoleTiers.Cooperateur;
            tiers.CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal);
            tiers.Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune);
            tiers.Commentaire = reader.GetStringValue(DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire);
            tiers.EstVisibleDansListes = true;
            return tiers;
        }

        /// <summary>
        /// Obtient la requête Sql pour la liste des cooperateurs (personnes physiques)
        /// </summary>
        /// <param name="filtres">Les filtres</param>
        /// <returns>La requête Sql</returns>
        private static string GetSqlLireListeTiersInfosListePersonnePhysique(FiltreTiersListe filtres)
        {
            // Natural-person branch, built like the company query. C is inner-joined to the person
            // view PP and to its latest description PPD, matched on ADate equal to
            // DerniereDescriptionADate. The address comes from PPD's AdressesId, and title and
            // comment are LEFT JOINs. Both NomNaissance and NomUsage are selected because the
            // mapper falls back from one to the other.
            string query = "SELECT C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + ", C." + DbDescription.CFGIP.VueCooperateur.Code.Name + ", T." + DbDescription.CFGIP.VueTitre.LibelleListe.Name + ", PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + ", PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name + ", A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + ", A." + DbDescription.CFGIP.VueAdresse.Commune.Name + ", CC." + DbDescription.CFGIP.VueCooperateurCommentaire.Commentaire.Name + " " +
            "FROM " + DbDescription.CFGIP.VueCooperateur.SqlName + " C " +
            "INNER JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName + " PP ON PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " " +
            "INNER JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SqlName + " PPD ON PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " AND PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " AND PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name + " " +
            "LEFT JOIN " + DbDescription.CFGIP.VueAdresse.SqlName + " A ON A." + DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " AND A." + DbDescription.CFGIP.VueAdresse.Id.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId.Name + " " +
            "LEFT JOIN " + DbDescription.CFGIP.VueTitre.SqlName + " T ON T." + DbDescription.CFGIP.VueTitre.DomaineId.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " AND T." + DbDescription.CFGIP.VueTitre.Id.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name + " " +
            "LEFT JOIN " + DbDescription.CFGIP.VueCooperateurCommentaire.SqlName + " CC ON CC." + DbDescription.CFGIP.VueCooperateurCommentaire.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND CC." + DbDescription.CFGIP.VueCooperateurCommentaire.CooperateurTiersId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name;

            if (EnumerableHelper.IsNullOrEmpty(filtres.Telephone) == false)
            {
                query += " LEFT JOIN " + DbDescription.CFGIP.VueTiers.SqlName + " TIERS ON TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND TIERS." + DbDescription.CFGIP.VueTiers.Id.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name +
                " LEFT JOIN " + DbDescription.CFGIP.VueCoordonnees.SqlName + " COO ON COO." + DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " AND COO." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " = TIERS." + DbDescription.CFGIP.VueTiers.CoordonneesId.Name;
            }

            query += " WHERE C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " = @CFGIP_VueCooperateur_DomaineId";
            if (EnumerableHelper.IsNullOrEmpty(filtres.Code) == false)
            {
                query += " AND (C." + DbDescription.CFGIP.VueCooperateur.Code.Name + " like @Code)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Nom) == false)
            {
                // For natural persons, the name filter is applied to NomNaissance only, not to
                // NomUsage.
                query += " AND (PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + " like @Nom)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.CodePostal) == false)
            {
                query += " AND (A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " like @CodePostal)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Commune) == false)
            {
                query += " AND (A." + DbDescription.CFGIP.VueAdresse.Commune.Name + " like @Commune)";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Telephone) == false)
            {
                // Same telephone test as in the company query, with each LIKE in its own
                // parentheses.
                query += " AND ((COO." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " like @Telephone)" +
                " OR (COO." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " like @Telephone))";
            }

            if (EnumerableHelper.IsNullOrEmpty(filtres.Compte) == false)
            {
                query += " AND (C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " IN (SELECT CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name + " FROM " + DbDescription.CFGIP.VueCooperateurCompte.SqlName + " CCOMPTE WHERE CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.DomaineId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.DomaineId.Name + " AND CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.CooperateurTiersId.Name + " = C." + DbDescription.CFGIP.VueCooperateur.TiersId.Name + " AND CCOMPTE." + DbDescription.CFGIP.VueCooperateurCompte.NumeroCompte.Name + " = @Compte))";
            }

            // Same perimetre restriction as the company query, bound through the same
            // SetParamListePerimetreId call.
            query += " AND (C." + DbDescription.CFGIP.VueCooperateur.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))";
            return query;
        }

        #endregion Cooperateur liste
    }
}
