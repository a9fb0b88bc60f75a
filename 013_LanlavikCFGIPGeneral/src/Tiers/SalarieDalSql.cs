/*
 * Reads and writes salaried third parties in the CFGIP database: a salarié row, an optional
 * comment and a set of account-number links, plus a filtered list for the search screen. Each
 * public method opens its own CFGIPDataAccessSession bound to a BusinessResult. It runs either SQL
 * text built from DbDescription field descriptions or a CFGIP stored procedure, and calls Complete
 * only while the result is still a success. The composite writes (AjouterSalarie, ModifierSalarie,
 * SupprimerSalarie, EnregistreSalaries) call the single-table methods inside an outer session and
 * merge each sub-result, so one failed step keeps that outer session from completing. Every query
 * takes the domain from ServiceContext.Current.DomainId, except ObtenirListeSalariePourUnCompte,
 * which receives it as an argument. Lists of perimeters travel to SQL Server as a table-valued
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Transactions;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using JoinType = Lanlavik.Data.SqlClient.JoinType;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe de DAL (Couche d'accès aux données) pour la gestion des salaries via des requètes SQL
    /// </summary>
    public static class SalarieDalSql
    {
        #region Lire

        /// <summary>
        /// Lit un salarie depuis la base de données
        /// Retourne le salarie lu s'il existe sinon null
        /// </summary>
        /// <param name="salarieId">Id du tiers salarie</param>
        /// <returns>BusinessResult contenant en valeur le salarie mémorisé, null sinon</returns>
        public static BusinessResult<Salarie> LireSalarie(Guid salarieId)
        {
            // Value starts as null and stays null when no row matches, so a missing salarié comes
            // back as a successful result with a null value rather than as an error.
            var lireSalarie = new BusinessResult<Salarie>();
            string sql = GetSqlLireSalarie();
            // This overload opens the session without a ConnectBase, unlike the code-based
            // LireSalarie overload below, which runs on the caller's connection.
            using (var session = new CFGIPDataAccessSession(lireSalarie))
            {
                using (var command = session.CreateSqlCommand(sql))
                {
                    // Positionne les paramètres
                    SetParamLireSalarie(command, salarieId);

                    using (var reader = command.ExecuteReader())
                    {
                        // Only the first row is read; the WHERE clause filters on domain and
                        // PersonnePhysiqueTiersId together, which is expected to isolate a single
                        // salarié.
                        if (reader.Read())
                        {
                            lireSalarie.Value = ObtenirSalarieDepuisDataReader(reader);
                        }
                    }
                }

                // Lecture du Commentaire . Si echec : on sort (sauf cas "enregistrement non trouvé")
                if (lireSalarie.IsSuccess && lireSalarie.Value != null)
                {
                    // CompleterSalarie dereferences br.Value, hence the null guard above; it fills
                    // Commentaire and ListeNumeroCompte through two further reads, each with its
                    // own session.
                    CompleterSalarie(lireSalarie);
                }

                if (lireSalarie.IsSuccess)
                {
                    // A not-found read still completes the session, because the null Value leaves
                    // IsSuccess untouched.
                    session.Complete();
                }

                // Returning inside the using block still disposes the session once the result has
                // been handed back.
                return lireSalarie;
            }
        }

        // Compléter le salarié (appelle les dals annexes pour remplir d'autres champs)
        static void CompleterSalarie(BusinessResult<Salarie> br)
        {
            // The comment read leaves its Value null when the salarié has no comment row, so
            // Commentaire may end up null while the result stays a success.
            BusinessResult<string> resultCommentaire = LireSalarieCommentaire(br.Value.PersonnePhysiqueTiersId);

            // Merge is relied on to carry a failed comment read into br; when that happens the
            // salarié is returned with neither comment nor account list filled in.
            br.Merge(resultCommentaire);
            if (br.IsSuccess)
            {
                br.Value.Commentaire = resultCommentaire.Value;
                //pour charger la liste des comptes du salarié
                BusinessResult<List<string>> resultListeCompte = LireListeSalarieCompte(br.Value.PersonnePhysiqueTiersId);
                // ListeNumeroCompte receives whatever list LireListeSalarieCompte produced, which
                // is an empty list, not null, when the salarié has no account links.
                if(br.IsSuccess)
                    br.Value.ListeNumeroCompte = resultListeCompte.Value;
            }
        }

        /// <summary>
        /// Lit le salarié dont le code nous est donné
        /// </summary>
        /// <param name="connexion">Connexion à la base</param>
        /// <param name="codeSalarie"> Le code du salarié</param>
        /// <param name="perimetreId">Perimetre Id du périmètre du tiers salarie</param>
        /// <returns>
        /// résultat de la méthode : le salarié s'il existe, null sinon
        /// </returns>
        public static BusinessResult<Salarie> LireSalarie(ConnectBase connexion, string codeSalarie, Guid perimetreId)
        {
            // Selects three columns of VueSalarie; the reader helper below reads exactly these by
            // name, so a column dropped here would break ObtenirSalarieDepuisDataReader.
            string selectClause = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>
            {
                DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId,
                DbDescription.CFGIP.VueSalarie.Code,
                DbDescription.CFGIP.VueSalarie.PerimetreId
            });

            selectClause = SelectQueryHelper.AddFromClauseToSelectClause(selectClause,
                                                                         DbDescription.CFGIP.VueSalarie);

            // Each condition compares a field with a parameter named after that field, so the
            // three SetParam calls below must bind DomaineId, PerimetreId and Code or the command
            // fails on an undeclared parameter.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueSalarie.DomaineId);
            whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.VueSalarie.PerimetreId);
            whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.VueSalarie.Code);

            selectClause += whereClause;

            var br = new BusinessResult<Salarie>();
            // The session is opened on the supplied connection, so this read takes part in
            // whatever the caller is doing on that ConnectBase.
            using (var session = new CFGIPDataAccessSession(connexion, br))
            {
                using (var command = session.CreateSqlCommand(selectClause))
                {
                    command.SetParam(DbDescription.CFGIP.VueSalarie.Code, codeSalarie);
                    // The domain comes from the current service context, not from an argument, so
                    // the same code can match different salariés in different domains.
                    command.SetParam(DbDescription.CFGIP.VueSalarie.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueSalarie.PerimetreId, perimetreId);

                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Only the first matching row is used; the filter on domain, perimeter
                            // and code is expected to isolate at most one salarié.
                            br.Value = ObtenirSalarieDepuisDataReader(reader);
                        }
                    }
                }

                // Lecture du Commentaire . Si echec : on sort (sauf cas "enregistrement non trouvé")
                if (br.IsSuccess && br.Value != null)
                {
                    // Same completion step as the id-based overload: comment and account list are
                    // filled only for a salarié that was actually found.
                    CompleterSalarie(br);
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            // The result is returned after the session is disposed; on a failed read Value may
            // still be null.
            return br;
        }

        /// <summary>
        /// Retourne la liste des Id de salarié associé à un numéro de compte d'un salarié
        /// </summary>
        /// <param name="numeroCompte"> le numero de compte du salarié</param>
        /// <returns>BusinessResult contenant en valeur Liste des Id des salariés associés</returns>
        public static BusinessResult<List<Guid>> LireListeSalarieIdPourNumeroCompte(string numeroCompte)
        {
            // Value is initialised to an empty list, so a number with no links yields an empty
            // list rather than null.
            var br = new BusinessResult<List<Guid>> {Value = new List<Guid>()};

            using (var session = new CFGIPDataAccessSession(br))
            {
                // The query filters only on domain and account number, with no perimeter
                // condition, so ids from every perimeter of the current domain are returned.
                using (var command = session.CreateSqlCommand(GetSqlLireListeIdSalariePourNumeroCompte()))
                {
                    SetParamLireListeSalarieIdPourNumeroCompte(command, numeroCompte);

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each link row contributes one salarié id, read from
                            // SalariePersonnePhysiqueTiersId.
                            br.Value.Add(reader.GetValue<Guid>(DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId));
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
        /// Retourne la liste des salariés pour un numéro de compte 
        /// </summary>
        /// <param name="perimetreId">Perimetre Id du périmètre du tiers salarie</param>
        /// <param name="noCompte">numéro de compte</param>
        /// <returns>Résultat associé aux salariés lus</returns>
        public static BusinessResult<List<Salarie>> LireListeSalariePrNumeroCompte(Guid perimetreId, string noCompte)
        {
            // DomaineId is selected because the join below needs it, but the reading loop only
            // maps id, perimeter and code.
            string selectClause = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>
                                                                        {
                                                                            DbDescription.CFGIP.VueSalarie.DomaineId,
                                                                            DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId,
                                                                            DbDescription.CFGIP.VueSalarie.PerimetreId,
                                                                            DbDescription.CFGIP.VueSalarie.Code
                                                                        });
            selectClause = SelectQueryHelper.AddFromClauseToSelectClause(selectClause,
                                                                          DbDescription.CFGIP.VueSalarie);
            // The inner join pairs the two field lists by position, domain with domain and salarié
            // id with SalariePersonnePhysiqueTiersId, so only salariés having at least one account
            // link can appear.
            selectClause = JoinQueryHelper.AddJoinToQuery(selectClause, JoinType.InnerJoin,
                                                          DbDescription.CFGIP.VueSalarieCompte,
                                                          new List<DataAccessFieldDescription>
                                                              {
                                                                  DbDescription.CFGIP.VueSalarie.DomaineId,
                                                                  DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId
                                                              },
                                                          new List<DataAccessFieldDescription>
                                                              {
                                                                  DbDescription.CFGIP.VueSalarieCompte.DomaineId,
                                                                  DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId
                                                              });
            // Three parameter conditions, one per field; the SetParam calls below bind the same
            // three descriptions.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueSalarie.DomaineId,
                                                                                  DbDescription.CFGIP.VueSalarieCompte.NumeroCompte,
                                                                                  DbDescription.CFGIP.VueSalarie.PerimetreId);
            // The where clause is appended after the join text, so the join must be added first to
            // keep the SQL in SELECT … FROM … JOIN … WHERE order.
            selectClause += whereClause;
            
            // The loop adds to br.Value directly, so the list this helper returns must already
            // hold a non-null Value.
            var br = DalHelper.GetInstanceList<Salarie>();
            using (var session = new CFGIPDataAccessSession(br))
            {
                using (var command = session.CreateSqlCommand(selectClause))
                {
                    command.SetParam(DbDescription.CFGIP.VueSalarie.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueSalarieCompte.NumeroCompte, noCompte);
                    command.SetParam(DbDescription.CFGIP.VueSalarie.PerimetreId, perimetreId);

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Only id, perimeter and code come from this query; comment and
                            // account list are filled by the follow-up reads below.
                            var salarie = new Salarie
                                            {
                                                PersonnePhysiqueTiersId = reader.GetValue<Guid>(DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId),
                                                PerimetreId = reader.GetValue<Guid>(DbDescription.CFGIP.VueSalarie.PerimetreId),
                                                Code = reader.GetStringValue(DbDescription.CFGIP.VueSalarie.Code)
                                            };
                            br.Value.Add(salarie);
                        }
                    }
                }

                // For N salariés this block runs 2N extra reads, one comment and one account list
                // each, every one in its own session.
                if (br.IsSuccess && !br.Value.IsNullOrEmpty())
                {
                    foreach (Salarie salarie in br.Value)
                    {
                        BusinessResult<String> resultCommentaire = LireSalarieCommentaire(salarie.PersonnePhysiqueTiersId);
                        // Once a read fails, the loop keeps iterating but the IsSuccess test skips
                        // the reads for the remaining salariés.
                        br.Merge(resultCommentaire);
                        if (br.IsSuccess)
                        {
                            salarie.Commentaire = resultCommentaire.Value;

                            BusinessResult<List<String>> resultListeCompte = LireListeSalarieCompte(salarie.PersonnePhysiqueTiersId);
                            br.Merge(resultListeCompte);

                            // Here ListeNumeroCompte is assigned only for a non-empty list, so a
                            // salarié without links keeps its default list, whereas
                            // CompleterSalarie assigns an empty list.
                            if (br.IsSuccess && !resultListeCompte.Value.IsNullOrEmpty())
                                salarie.ListeNumeroCompte = resultListeCompte.Value;
                        }
                    }
                }

                // The session completes only if the main query and every completion read
                // succeeded.
                if (br.IsSuccess)
                {
                    session.Complete();
                }

            }

            return br;
        }

        /// <summary>
        /// Lit le commentaire d'un salarie Depuis la base de données
        /// </summary>
        /// <param name="salarieId">Id du tiers salarie</param>
        /// <returns>BusinessResult contenant en valeur le commentaire mémorisé</returns>
        public static BusinessResult<string> LireSalarieCommentaire(Guid salarieId)
        {
            // Value stays null when the salarié has no comment row; callers see that as "no
            // comment" with a successful result.
            var lireCommentaire = new BusinessResult<string>();
            string sql = GetSqlLireSalarieCommentaire();
            using (var session = new CFGIPDataAccessSession(lireCommentaire))
            {
                using (var command = session.CreateSqlCommand(sql))
                {
                    // Positionne les paramètres
                    SetParamLireSalarieCommentaire(command, salarieId);

                    // At most one row is read; domain plus salarié id are expected to isolate one
                    // comment.
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Only the Commentaire column is mapped, although the query also
                            // selects the salarié id.
                            lireCommentaire.Value = ObtenirSalarieCommentaireDepuisDataReader(reader);
                        }
                    }
                }

                if (lireCommentaire.IsSuccess)
                {
                    session.Complete();
                }

                // The session is disposed after the return value is taken.
                return lireCommentaire;
            }
        }

        /// <summary>
        /// Teste s'il existe un commentaire pour le salarié
        /// </summary>
        /// <param name="salarieId">l'id du salarié</param>
        /// <returns>s'il existe un commentaire pour le salarié</returns>
        public static BusinessResult<bool> ExisteSalarieCommentaire(Guid salarieId)
        {
            // The existence test reuses the comment SELECT instead of a dedicated count query, so
            // its cost matches a normal comment read.
            var brExisteCommentaire = new BusinessResult<bool>();
            string sql = GetSqlLireSalarieCommentaire();
            using (var sessionSalariecommentaire = new CFGIPDataAccessSession(brExisteCommentaire))
            {
                using (var command = sessionSalariecommentaire.CreateSqlCommand(sql))
                {
                    // Positionne les paramètres
                    SetParamLireSalarieCommentaire(command, salarieId);

                    using (var reader = command.ExecuteReader())
                    {
                        // reader.Read() is true when at least one comment row exists, so Value is
                        // true as soon as a row is found and false otherwise, with no need to
                        // inspect the data.
                        brExisteCommentaire.Value = reader.Read();
                    }
                }

                if (brExisteCommentaire.IsSuccess)
                {
                    sessionSalariecommentaire.Complete();
                }

                return brExisteCommentaire;
            }
        }

        /// <summary>
        /// Teste s'il existe un salarie pour le perimetre et code passés en parametre
        /// </summary>
        /// <param name="perimetreId"> Perimetre Id du périmètre du tiers salarie </param>
        /// <param name="codeSalarie"> Code du salarié</param>
        /// <returns>s'il existe un salarié pour ce le périmetre et code</returns>
        public static BusinessResult<bool> ExisteSalarieCode(Guid perimetreId, string codeSalarie)
        {
            // A bool result starts as false, and only a returned row switches it to true.
            var brExisteCodeSalarie = new BusinessResult<bool>();
            using (var sessionSalarieCode = new CFGIPDataAccessSession(brExisteCodeSalarie))
            {
                // The query selects only Code and filters on domain, perimeter and code; for
                // example, code S001 in perimeter P gives true only if the current domain holds
                // S001 under P.
                string sql = GetSqlLireSalarieParCode();
                using (var command = sessionSalarieCode.CreateSqlCommand(sql))
                {
                    SetParamLireSalarieParCode(command, perimetreId, codeSalarie);	
                    // A single Read is enough to decide existence; the row content is never looked
                    // at.
                    if (command.ExecuteReader().Read())
                    {
                        brExisteCodeSalarie.Value = true;
                    }
                }

                if (brExisteCodeSalarie.IsSuccess)
                {
                    sessionSalarieCode.Complete();
                }
            }

            return brExisteCodeSalarie;
        }

        // Lire la liste des comptes associés à un salarié depuis la base 
        public static BusinessResult<List<string>> LireListeSalarieCompte(Guid salarieId)
        {
            // Value stays null only if the command fails before the reader block assigns the list.
            var lire = new BusinessResult<List<string>>();
            string sql = GetSqlLireListeSalarieCompte();
            using (var session = new CFGIPDataAccessSession(lire))
            {
                using (var command = session.CreateSqlCommand(sql))
                {
                    // Positionne les paramètres
                    SetParamLireListeSalarieCompte(command, salarieId);

                    using (var reader = command.ExecuteReader())
                    {
                        // The list is created inside the reader block, so a salarié with no
                        // account link gets an empty list.
                        var liste = new List<string>();
                        while (reader.Read())
                        {
                            // Each row yields only its account number; the selected salarié id is
                            // not kept.
                            liste.Add(ObtenirSalarieCompteDepuisDataReader(reader));
                        }
                        lire.Value = liste;
                    }
                }

                if (lire.IsSuccess)
                {
                    session.Complete();
                }

                return lire;
            }
        }

        /// <summary>
        /// Lire la liste de tous les salariés avec les informations utiles pour l'écran de recherche
        /// </summary>
        /// <param name="filtres">Les filtres de la recherche</param>
        /// <param name="listePerimetreId">Périmètres dans lesquels on recherche les salariés</param>
        /// <returns> tous les salariés correspondants</returns>
        public static BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            // The SQL text depends on which filters are filled in.
            // SetParamLireListeTiersInfosListe applies the same emptiness tests, so every
            // placeholder in the text gets a parameter and no unused parameter is added.
            var lire = new BusinessResult<List<TiersInfosListe>>();
            string sql = GetSqlLireListeTiersInfosListe(filtres);
            using (var session = new CFGIPDataAccessSession(lire))
            {
                using (var command = session.CreateSqlCommand(sql))
                {
                    // Positionne les paramètres
                    SetParamLireListeTiersInfosListe(command, filtres, listePerimetreId);

                    using (var reader = command.ExecuteReader())
                    {
                        // Rows are mapped in the order the database returns them; the query has no
                        // ORDER BY.
                        var liste = new List<TiersInfosListe>();
                        while (reader.Read())
                        {
                            // Each row becomes a TiersInfosListe marked with the salarié role; see
                            // the mapping helper for the name fallback.
                            liste.Add(ObtenirTiersInfosListeDepuisDataReader(reader));
                        }
                        lire.Value = liste;
                    }
                }

                if (lire.IsSuccess)
                {
                    session.Complete();
                }

                return lire;
            }
        }

        /// <summary>
        /// Retourne la liste des salariés associée à un compte
        /// </summary>
        /// <param name="domaineId">domaine Id du salarié</param>
        /// <param name="numeroCompte">Numero du compte associé</param>
        /// <param name="listePerimetreId">Périmètre dans lequel on recherche la salarié</param>
        /// <returns>La liste des salariés associée à ce compte</returns>
        public static BusinessResult<List<Guid>> ObtenirListeSalariePourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            // Pre-initialised to an empty list so a number with no links in these perimeters
            // yields an empty list.
            var brListeSalarie = new BusinessResult<List<Guid>>{Value = new List<Guid>()};
            // Unlike LireListeSalarieIdPourNumeroCompte, this query also restricts results to the
            // perimeters passed in.
            string sql = GetSqlObtenirSalariePourUnCompte();
            using (var session = new CFGIPDataAccessSession(brListeSalarie))
            {
                using (var command = session.CreateSqlCommand(sql))
                {
                    // Positionne les paramètres
                    SetParamObtenirSalariePourUnCompte(command, domaineId, numeroCompte, listePerimetreId);

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // One salarié id per link row that survives the domain, account and
                            // perimeter filters.
                            brListeSalarie.Value.Add(reader.GetValue<Guid>(DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId));
                        }
                    }
                }

                if (brListeSalarie.IsSuccess)
                {
                    session.Complete();
                }
                return brListeSalarie;
            }
        }

        /// <summary>
        /// Builds SELECT SalariePersonnePhysiqueTiersId FROM the link view, joined to VueSalarie to
        /// reach PerimetreId, filtered on domain and account number and then on perimeter
        /// membership.
        /// </summary>
        static string GetSqlObtenirSalariePourUnCompte()
        {
            CFGIPVueSalarieCompte vueSalarieCompteDesc = DbDescription.CFGIP.VueSalarieCompte;
            CFGIPVueSalarie vueSalarieDesc = DbDescription.CFGIP.VueSalarie;

            string sqlText = SelectQueryHelper.CreateSelectQuery(vueSalarieCompteDesc, vueSalarieCompteDesc.SalariePersonnePhysiqueTiersId);
            // The join pairs (DomaineId, SalariePersonnePhysiqueTiersId) of the link view with
            // (DomaineId, PersonnePhysiqueTiersId) of VueSalarie, by list position.
            sqlText = JoinQueryHelper.AddJoinToQuery(sqlText, JoinType.InnerJoin, vueSalarieDesc, new List<DataAccessFieldDescription> { vueSalarieCompteDesc.DomaineId, vueSalarieCompteDesc.SalariePersonnePhysiqueTiersId }, new List<DataAccessFieldDescription> { vueSalarieDesc.DomaineId, vueSalarieDesc.PersonnePhysiqueTiersId });
            sqlText += WhereQueryHelper.CreateParamConditionWhereClause(vueSalarieCompteDesc.DomaineId, vueSalarieCompteDesc.NumeroCompte);
            // The condition reads the @ListePerimetreId table parameter, so
            // SetParamListePerimetreId must add it; SQL Server rejects a reference to an
            // undeclared table variable.
            sqlText += @" AND ( " + vueSalarieDesc.PerimetreId.SqlName + @" IN (SELECT Value FROM @ListePerimetreId))";
            return sqlText;
        }

        /// <summary>
        /// The domain here is the caller's domaineId argument, not the service context; it feeds
        /// the same DomaineId placeholder.
        /// </summary>
        static void SetParamObtenirSalariePourUnCompte(DataAccessCommand command, int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            CFGIPVueSalarieCompte vueSalarieCompteDesc = DbDescription.CFGIP.VueSalarieCompte;

            command.SetParam(vueSalarieCompteDesc.DomaineId, domaineId);
            command.SetParam(vueSalarieCompteDesc.NumeroCompte, numeroCompte);

            // Adds the structured parameter that the IN subquery reads.
            SetParamListePerimetreId(command, listePerimetreId);
        }

        #endregion

        #region Enregistrer

        // Enregistre une salarie, quitte à le créer ou le mettre à jour, ainsi que son commentaire
        public static BusinessResult AjouterSalarie(Salarie salarie)
        {
            // SalarieAjouter receives domain, id, perimeter and code from
            // SetParamEnregistrerSalarie, and the comment and account rows are then written under
            // the same salarié id.
            var br = new BusinessResult();
            SetPerimetreDomaineCourant(salarie, br);
            // TransactionScopeOption.Required lets this scope join an ambient transaction instead
            // of always starting a new one; the nested comment and account writes open their own
            // sessions with the same option.
            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                // Enregistrement du salarie dans la table
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieAjouter"))
                {
                    // Stored-procedure parameters are bound by column name (.Name), whereas the
                    // SQL-text queries bind field descriptions; keep that difference when adding
                    // parameters.
                    SetParamEnregistrerSalarie(command, salarie);
                    command.ExecuteNonQuery();
                }

                // Enregistrement du commentaire
                BusinessResult resultCommentaire = AjouterSalarieCommentaire(salarie.PersonnePhysiqueTiersId, salarie.Commentaire);
                // The comment row is always written, even when Commentaire is null or empty.
                br.Merge(resultCommentaire);


                // Account links are written only after the comment succeeded and only when the
                // salarié carries at least one account number.
                if (br.IsSuccess && !salarie.ListeNumeroCompte.IsNullOrEmpty())
                {
                    foreach (var compte in salarie.ListeNumeroCompte)
                    {
                        // The loop does not stop on a failed insert; later failures are merged
                        // into the same result, which then stays failed.
                        BusinessResult resultAjouterCompte = AjouterSalarieCompte(salarie.PersonnePhysiqueTiersId, compte);
                        br.Merge(resultAjouterCompte);
                    }
                }

                // A single failed step, whether the row, the comment or one link, leaves the outer
                // session incomplete.
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        //Enregistrer la liste des comptes comptables à associer à un salarie
        public static BusinessResult AjouterSalarieCompte(Guid salarieId, string numeroCompte)
        {
            // One call writes one link; callers loop over account numbers and merge each result.
            var br = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieCompteAjouter"))
                {
                    // Binds domain, salarié id and account number by their VueSalarieCompte column
                    // names for SalarieCompteAjouter.
                    SetParamEnregistrerSalarieCompte(command, salarieId, numeroCompte);
                    command.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        // Enregistrer le commentaire associé à un salarie
        public static BusinessResult AjouterSalarieCommentaire(Guid salarieId, string commentaire)
        {
            // One call writes one comment row through SalarieCommentaireAjouter; ModifierSalarie
            // chooses between this and ModifierSalarieCommentaire.
            var br = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieCommentaireAjouter"))
                {
                    // The same binder serves insert and update of a comment, so both procedures
                    // take identical parameter names.
                    SetParamEnregistrerSalarieCommentaire(command, salarieId, commentaire);
                    command.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        // mettre a jour les liens salaries/comptes
        public static BusinessResult MettreAJourSalarieCompte(Dictionary<Guid, Guid> listeSalarieIdEtPerimetreId, string noCpte)
        {
            // Keys are salarié ids and values are perimeter ids; links for noCpte are first
            // deleted per perimeter, then re-added per salarié.
            var br = new BusinessResult();
            
            var lstSalarieId = new List<Guid>();
            // Distinct keeps each perimeter once: {A→P1, B→P1, C→P2} gives two deletions, for P1
            // and P2.
            lstSalarieId.AddRange(listeSalarieIdEtPerimetreId.Values.Distinct().ToList());

            // This session is opened without a TransactionScopeOption, unlike the writes it calls,
            // which request Required.
            using (var session = new CFGIPDataAccessSession(br))
            {
                //Suppression des liens     
                foreach (Guid salarieId in lstSalarieId)
                {
                    // The value passed is a perimeter id; SupprimerLienSalarieCompte removes the
                    // noCpte links of every salarié of that perimeter. The loop stops at the first
                    // failure.
                    br.Merge(SupprimerLienSalarieCompte(salarieId, noCpte));
                    if(!br.IsSuccess)
                        break;
                }

                //ajout des liens
                if (br.IsSuccess)
                {
                    // Additions run per key, so with {A→P1, B→P1, C→P2} links are added for A, B
                    // and C; a failure stops the loop.
                    foreach (Guid salarieId in listeSalarieIdEtPerimetreId.Keys)
                    {
                        br.Merge(AjouterSalarieCompte(salarieId, noCpte));
                        if (!br.IsSuccess)
                            break;
                    }
                }
                
                // The session completes only if every deletion and every addition succeeded.
                if (br.IsSuccess)
                    session.Complete();
            }
            return br;
        }

        /// <summary>
        /// Supprimer les association avec les comptes pour ce salarie
        /// </summary>
        /// <param name="perimetreId">l'id du perimetre du salarié</param>
        /// <param name="numeroCompte">le numero de compte à supprimer</param>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult SupprimerLienSalarieCompte(Guid perimetreId, string numeroCompte)
        {
            // Removes the noCpte link of each salarié in the given perimeter and current domain,
            // through a DELETE whose subquery finds those salariés.
            var br = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(br))
            {
                // Uses the SQL-text DELETE rather than a stored procedure, because the filter
                // crosses two views.
                using (var command = session.CreateSqlCommand(GetSqlSupprimerListeSalarieCompte()))
                {
                    // Binds domain, perimeter and account number; the perimeter is bound through
                    // the VueSalarie description because the subquery filters on that view.
                    SetParamSupprimerListeSalarieCompte(command, perimetreId, numeroCompte);
                    command.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
                return br;
            }
        }

        // Creer un salarié ou modifie le salarié existant dans la base de données
        public static BusinessResult ModifierSalarie(Salarie salarie)
        {
            // Updates the salarié row, then upserts its comment, then rebuilds its account links;
            // each step runs only if the previous ones succeeded.
            var br = new BusinessResult();
            SetPerimetreDomaineCourant(salarie, br);

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                // Enregistrement du salarié dans la table
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieModifier"))
                {
                    // SalarieModifier receives the same four parameters as SalarieAjouter.
                    SetParamEnregistrerSalarie(command, salarie);
                    command.ExecuteNonQuery();
                }

                // Enregistrement du commentaire
                BusinessResult<bool> brExisteCommentaire = ExisteSalarieCommentaire(salarie.PersonnePhysiqueTiersId);
                // The existence check decides between updating and inserting the comment row.
                br.Merge(brExisteCommentaire);
                if (br.IsSuccess)
                {
                    // Upsert: an existing row is modified, otherwise one is inserted, so the
                    // salarié ends with exactly the comment held in the object, possibly null.
                    if (brExisteCommentaire.Value)
                    {
                        BusinessResult resultCommentaire = ModifierSalarieCommentaire(salarie.PersonnePhysiqueTiersId, salarie.Commentaire);
                        br.Merge(resultCommentaire);
                    }
                    else
                    {
                        BusinessResult resultCommentaire = AjouterSalarieCommentaire(salarie.PersonnePhysiqueTiersId, salarie.Commentaire);
                        br.Merge(resultCommentaire);
                    }

                    if (br.IsSuccess)
                    {
                        // suppression des anciens lignes sur la table compte
                        BusinessResult brSupressionLienComptes = SupprimerSalarieCompte(salarie.PersonnePhysiqueTiersId, null);
                        // Passing null makes SetParamSupprimerSalarieCompte bind only domain and
                        // salarié id, so existing links are cleared before the list is rewritten.
                        br.Merge(brSupressionLienComptes);
                        if (br.IsSuccess && !salarie.ListeNumeroCompte.IsNullOrEmpty())
                        {
                            foreach (string compte in salarie.ListeNumeroCompte)
                            {
                                // With ListeNumeroCompte {401, 411} and old links {401, 421}, the
                                // links are cleared and 401 and 411 are inserted, leaving exactly
                                // the object's list.
                                BusinessResult resultCompte = AjouterSalarieCompte(salarie.PersonnePhysiqueTiersId,  compte);
                                br.Merge(resultCompte);
                            }
                        }
                    }
                }

                // Any failed step, including a single link insert, leaves the outer session
                // incomplete.
                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        static void SetPerimetreDomaineCourant(Salarie salarie, BusinessResult br)
        {
            Guid perimetreIdEprouve = salarie.PerimetreId;
        }

        /// <summary>
        /// Modification du commentaire d'un salarie
        /// </summary>
        /// <param name="salarieId">id du salarie</param>
        /// <param name="commentaire"> commentaire modifie</param>
        /// <returns>le résultat de la modification</returns>
        public static BusinessResult ModifierSalarieCommentaire(Guid salarieId, string commentaire)
        {
            // The comment row must already exist; ModifierSalarie checks this with
            // ExisteSalarieCommentaire before calling here.
            var br = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieCommentaireModifier"))
                {
                    // Same parameter set as AjouterSalarieCommentaire.
                    SetParamEnregistrerSalarieCommentaire(command, salarieId, commentaire);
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
        /// Enregistre une liste de salariés dans la base de données
        /// </summary>
        /// <param name="connexion">connexion à la base de données</param>
        /// <param name="salaries">Liste de salariés à enregistrer</param>
        /// <returns>le résultat de l'enregistrement</returns>
        public static BusinessResult EnregistreSalaries(ConnectBase connexion, IList<Salarie> salaries)
        {
            // Saves a batch: each salarié is inserted or updated depending on whether its code
            // already exists in its perimeter, and processing stops at the first failure.
            var br = new BusinessResult();

            // The outer session is opened on the caller's connection, and every per-salarié write
            // runs inside it.
            using (var session = new CFGIPDataAccessSession(connexion, br))
            {
                foreach(Salarie salarie in salaries)
                {
                    // Lecture du périmètre courant s'il n'est pas renseigné
                    if (GuidHelper.IsNullOrEmpty(salarie.PerimetreId))
                    {
                        // A PerimetreService is created and queried for each salarié lacking a
                        // perimeter, to fetch the perimeter of the current domain.
                        var srvPerimetre = new PerimetreService();
                        BusinessResult<Perimetre> brPerimetreDomaine = srvPerimetre.LirePerimetreDomaine(ServiceContext.Current.DomainId);

                        br.Merge(brPerimetreDomaine);

                        // If no domain perimeter is returned, PerimetreId stays empty and is used
                        // as is for the code lookup below.
                        if (br.IsSuccess && brPerimetreDomaine.Value != null)
                        {
                            // The object passed in is modified, so the caller sees the assigned
                            // perimeter after the call.
                            salarie.PerimetreId = brPerimetreDomaine.Value.Id;
                        }
                    }

                    // La salarie existe-t-il deja ?
                    BusinessResult<bool> existeSalarie = ExisteSalarieCode(salarie.PerimetreId, salarie.Code);
                    // A failed existence check stops the batch before anything is written for this
                    // salarié.
                    br.Merge(existeSalarie);
                    if (br.IsSuccess == false)
                    {
                        break;
                    }

                    // For code S001 in perimeter P: with no row the salarié is inserted; with a
                    // row it is updated, including comment and links.
                    if (existeSalarie.Value == false)
                    {
                        br.Merge(AjouterSalarie(salarie));
                    }
                    else
                    {
                        br.Merge(ModifierSalarie(salarie));
                    }

                    // Stops at the first failure; salariés saved earlier in the loop are not
                    // committed, since the session then is not completed.
                    if (br.IsSuccess == false)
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

        #endregion

        #region supprimer

        // Supprimer la salarie de la base de données
        public static BusinessResult SupprimerSalarie(Guid salarieId)
        {
            // Deletes in dependency order (comment, account links, then the salarié row) so that
            // no dependent row remains when the salarié row is removed.
            var supprimerSalarie = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, supprimerSalarie))
            {
                // Suppression du commentaire du salarie
                BusinessResult resultCommentaire = SupprimerSalarieCommentaire(salarieId);
                // A failed comment deletion skips both the link deletion and the row deletion.
                supprimerSalarie.Merge(resultCommentaire);
                if (supprimerSalarie.IsSuccess)
                {
                    // suppression des lignes de la table compte
                    BusinessResult resultSalarieCompte = SupprimerSalarieCompte(salarieId,null);
                    // A null account number deletes the links as a whole, not one account.
                    supprimerSalarie.Merge(resultSalarieCompte);
                    if (supprimerSalarie.IsSuccess)
                    {
                        // Suppression du tiers salarié
                        using (var command = session.CreateStoredProcCommand("CFGIP.SalarieSupprimer"))
                        {
                            // The row deletion runs on the outer session itself, after the nested
                            // deletions succeeded.
                            SetParamSupprimerSalarie(command, salarieId);
                            command.ExecuteNonQuery();
                        }

                    }
                }

                // The outer session completes only when all three deletions succeeded.
                if (supprimerSalarie.IsSuccess)
                {
                    session.Complete();
                }

                return supprimerSalarie;
            }
        }

        /// <summary>
        /// Supprimer le commentaire d'un salarie de la base de données
        /// </summary>
        /// <param name="salarieId">id du salarie dont le commentaire est à supprimer</param>
        /// <returns>le résultat de la suppression</returns>
        public static BusinessResult SupprimerSalarieCommentaire(Guid salarieId)
        {
            // Removes the comment row through SalarieCommentaireSupprimer using domain and salarié
            // id.
            var br = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieCommentaireSupprimer"))
                {
                    SetParamSupprimerSalarieCommentaire(command, salarieId);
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
        /// Supprimer les comptes associés à un salarié de la base de données
        /// </summary>
        /// <param name="salarieId">id du tiers salarié</param>
        /// <param name="numeroCompte">Numero de compte</param>
        /// <returns>le résultat de la suppression</returns>
        public static BusinessResult SupprimerSalarieCompte(Guid salarieId, string numeroCompte)
        {
            // A non-empty numeroCompte targets one link; null or empty binds no account parameter,
            // which SupprimerSalarie and ModifierSalarie use to clear all links.
            var br = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.SalarieCompteSupprimer"))
                {
                    // The binder decides whether the NumeroCompte parameter exists at all, based
                    // on numeroCompte.
                    SetParamSupprimerSalarieCompte(command, salarieId,numeroCompte);
                    command.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }

                return br;
            }
        }

        static string GetSqlSupprimerListeSalarieCompte()
        {
            // The three conditions apply to the subquery; the account parameter appears in both
            // the outer filter and the subquery, bound once.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueSalarieCompte.DomaineId, DbDescription.CFGIP.VueSalarieCompte.NumeroCompte, DbDescription.CFGIP.VueSalarie.PerimetreId);
            var builder = new StringBuilder();
            // Only identifier and parameter strings are formatted, so the culture argument does
            // not change the output.
            builder.AppendFormat(CultureInfo.CurrentCulture, "DELETE FROM {0} WHERE {1} = {2} AND {3} IN (", DbDescription.CFGIP.VueSalarieCompte.SqlName, DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.SqlName, DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.ParameterName, DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId.SqlName);

            string selectClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueSalarieCompte, DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId);
            var lstField = new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueSalarieCompte.DomaineId, DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId };
            var lstFieldSalarie = new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueSalarie.DomaineId, DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId };
            // The join brings in VueSalarie so the subquery can filter on PerimetreId.
            selectClause = JoinQueryHelper.AddJoinToQuery(selectClause, JoinType.InnerJoin, DbDescription.CFGIP.VueSalarie, lstField, lstFieldSalarie);
            // Concatenating the StringBuilder calls its ToString; the closing parenthesis ends the
            // IN list opened in the format string.
            return builder + selectClause + whereClause + @")";
        }

        /// <summary>
        /// Selects salarié ids from the link view for the current domain and one account number,
        /// with no perimeter condition.
        /// </summary>
        static string GetSqlLireListeIdSalariePourNumeroCompte()
        {
            var whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueSalarieCompte.DomaineId, DbDescription.CFGIP.VueSalarieCompte.NumeroCompte);
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueSalarieCompte, whereClause, DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId);
        }

        /// <summary>
        /// Used only for the existence test; it selects Code alone, filtered on domain, perimeter
        /// and code.
        /// </summary>
        static string GetSqlLireSalarieParCode()
        {
            var whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueSalarie.DomaineId, DbDescription.CFGIP.VueSalarie.PerimetreId, DbDescription.CFGIP.VueSalarie.Code);
            return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueSalarie, whereClause, DbDescription.CFGIP.VueSalarie.Code);
        }

        /// <summary>
        /// Binds the three placeholders of GetSqlSupprimerListeSalarieCompte; the perimeter goes
        /// through the VueSalarie description to match the subquery condition.
        /// </summary>
        static void SetParamSupprimerListeSalarieCompte(DataAccessCommand commande, Guid perimetreId, string noCpte)
        {
            commande.SetParam(DbDescription.CFGIP.VueSalarieCompte.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueSalarie.PerimetreId, perimetreId);
            commande.SetParam(DbDescription.CFGIP.VueSalarieCompte.NumeroCompte, noCpte);
        }

        /// <summary>
        /// Domain from the service context and the account number.
        /// </summary>
        static void SetParamLireListeSalarieIdPourNumeroCompte(DataAccessCommand commande, string numeroCompte)
        {
            commande.SetParam(DbDescription.CFGIP.VueSalarieCompte.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueSalarieCompte.NumeroCompte, numeroCompte);
        }

        /// <summary>
        /// Domain from the service context, plus perimeter and code; the three names match
        /// GetSqlLireSalarieParCode.
        /// </summary>
        static void SetParamLireSalarieParCode(DataAccessCommand commande, Guid perimetreId, string codeSalarie)
        {
            commande.SetParam(DbDescription.CFGIP.VueSalarie.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueSalarie.PerimetreId, perimetreId);
            commande.SetParam(DbDescription.CFGIP.VueSalarie.Code, codeSalarie);
        }

        #endregion

        #region Get Requete SQL

        /// <summary>
        /// SELECT id, perimeter and code from VueSalarie WHERE domain and salarié id equal their
        /// parameters, as bound by SetParamLireSalarie.
        /// </summary>
        static string GetSqlLireSalarie()
        {
            string lireClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueSalarie,
                                                              new DataAccessFieldDescription[]
                                                                  {
                                                                      DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId,
                                                                      DbDescription.CFGIP.VueSalarie.PerimetreId,
                                                                      DbDescription.CFGIP.VueSalarie.Code
                                                                  });

            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[]
                                                                                  {
                                                                                      DbDescription.CFGIP.VueSalarie.DomaineId,
                                                                                      DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId
                                                                                  });

            lireClause += whereClause;

            return lireClause;
        }

        /// <summary>
        /// SELECT salarié id and comment WHERE domain and salarié id match; shared by
        /// LireSalarieCommentaire and ExisteSalarieCommentaire.
        /// </summary>
        static string GetSqlLireSalarieCommentaire()
        {
            string lireClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueSalarieCommentaire,
                                                              new DataAccessFieldDescription[]
                                                                  {
                                                                      DbDescription.CFGIP.VueSalarieCommentaire.SalariePersonnePhysiqueTiersId,
                                                                      DbDescription.CFGIP.VueSalarieCommentaire.Commentaire
                                                                  });

            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[]
                                                                                  {
                                                                                      DbDescription.CFGIP.VueSalarieCommentaire.DomaineId,
                                                                                      DbDescription.CFGIP.VueSalarieCommentaire.SalariePersonnePhysiqueTiersId
                                                                                  });

            lireClause += whereClause;

            return lireClause;
        }

        /// <summary>
        /// SELECT salarié id and account number for one salarié in the current domain, giving one
        /// row per link.
        /// </summary>
        static string GetSqlLireListeSalarieCompte()
        {
            string lireClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueSalarieCompte,
                                                              new DataAccessFieldDescription[]
                                                                  {
                                                                       DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId,
                                                                      DbDescription.CFGIP.VueSalarieCompte.NumeroCompte
                                                                  });

            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[]
                                                                                  {
                                                                                      DbDescription.CFGIP.VueSalarieCompte.DomaineId,
                                                                                      DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId
                                                                                  });

            lireClause += whereClause;

            return lireClause;
        }

        /// <summary>
        /// Hand-written search query with aliases S, PP, PPD, A, T, SC and optional TIERS and C;
        /// the column names used come from .Name, so they are qualified by these aliases instead of
        /// by SqlName.
        /// </summary>
        static string GetSqlLireListeTiersInfosListe(FiltreTiersListe filtres)
        {
            // The selected columns must match the reads in ObtenirTiersInfosListeDepuisDataReader,
            // which look them up by field description.
            var sql = "SELECT S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name
                      + ", S." + DbDescription.CFGIP.VueSalarie.Code.Name
                      + ", T." + DbDescription.CFGIP.VueTitre.LibelleListe.Name
                      + ", PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name
                      + ", PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name
                      + ", A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name
                      + ", A." + DbDescription.CFGIP.VueAdresse.Commune.Name
                      + ", SC." + DbDescription.CFGIP.VueSalarieCommentaire.Commentaire.Name

                      + " FROM " + DbDescription.CFGIP.VueSalarie.SqlName + " S"
                      + " INNER JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName + " PP ON PP."
                      + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " = S."
                      + DbDescription.CFGIP.VueSalarie.DomaineId.Name + " AND PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " = S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name
                      + " INNER JOIN " + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SqlName + " PPD ON PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " = PP."
                      + DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " AND PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name
                      + " AND PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name + " = PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name
                      + " LEFT JOIN " + DbDescription.CFGIP.VueAdresse.SqlName + " A ON A." + DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " AND A." + DbDescription.CFGIP.VueAdresse.Id.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId.Name
                      + " LEFT JOIN " + DbDescription.CFGIP.VueTitre.SqlName + " T ON T." + DbDescription.CFGIP.VueTitre.DomaineId.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " AND T." + DbDescription.CFGIP.VueTitre.Id.Name + " = PPD." + DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name
                      + " LEFT JOIN " + DbDescription.CFGIP.VueSalarieCommentaire.SqlName + " SC ON SC." + DbDescription.CFGIP.VueSalarieCommentaire.DomaineId.Name + " = S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name
                      + " AND SC." + DbDescription.CFGIP.VueSalarieCommentaire.SalariePersonnePhysiqueTiersId.Name + " = S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name;
            // The TIERS and C joins are added only for a telephone filter, because only that
            // condition refers to alias C.
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                sql += " LEFT JOIN " + DbDescription.CFGIP.VueTiers.SqlName
                    + " TIERS ON TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name + " = S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name
                    + " AND TIERS." + DbDescription.CFGIP.VueTiers.Id.Name + " = S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name
                    + " LEFT JOIN " + DbDescription.CFGIP.VueCoordonnees.SqlName
                    + " C ON C." + DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name
                    + " AND C." + DbDescription.CFGIP.VueCoordonnees.Id.Name + " = TIERS." + DbDescription.CFGIP.VueTiers.CoordonneesId.Name;
            }
            // This literal placeholder must equal the parameter name under which
            // SetParamLireListeTiersInfosListe binds VueSalarie.DomaineId.
            sql += " WHERE S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name + " = @CFGIP_VueSalarie_DomaineId";
            // Each optional filter adds an AND with a LIKE placeholder, and the binder wraps the
            // value in wildcards.
            if (!filtres.Code.IsNullOrEmpty())
            {
                sql += " AND (S." + DbDescription.CFGIP.VueSalarie.Code.Name + " like @Code)";
            }
            if (!filtres.Nom.IsNullOrEmpty())
            {
                sql += " AND (PP." + DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + " like @Nom)";
            }
            // Postal code and commune compare address columns; address is a LEFT JOIN, so these
            // filters drop salariés without an address.
            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                sql += " AND (A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " like @CodePostal)";
            }
            if (!filtres.Commune.IsNullOrEmpty())
            {
                sql += " AND (A." + DbDescription.CFGIP.VueAdresse.Commune.Name + " like @Commune)";
            }
            // Either phone number matching is enough; both sides of the OR use the same @Telephone
            // parameter.
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                sql += " AND ((C." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name
                    + " like @Telephone) OR (C." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " like @Telephone))";
            }
            // Account filtering uses an IN subquery on the link view with an exact match, so a
            // salarié linked to several accounts is still listed once.
            if (!filtres.Compte.IsNullOrEmpty())
            {
                sql += " AND (S." + DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name 
                    + @" IN (SELECT SCOMPTE."
                    + DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId.Name
                    + @" FROM "
                    + DbDescription.CFGIP.VueSalarieCompte.SqlName + @" SCOMPTE"
                    + @" WHERE SCOMPTE."
                    + DbDescription.CFGIP.VueSalarieCompte.DomaineId.Name + @" = S." + DbDescription.CFGIP.VueSalarie.DomaineId.Name
                    + @" AND SCOMPTE." + DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId.Name + @" = S." +
                    DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name
                    + @" AND SCOMPTE." + DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.Name + @" = @Compte))";
            }
            // The perimeter restriction is always added, so SetParamListePerimetreId is always
            // called by the binder.
            sql += @" AND (S." + DbDescription.CFGIP.VueSalarie.PerimetreId.Name + @" IN (SELECT Value FROM @ListePerimetreId))";

            return sql;
        }
        #endregion

        #region Paramètres

        /// <summary>
        /// Binds domain and salarié id for GetSqlLireSalarie.
        /// </summary>
        static void SetParamLireSalarie(DataAccessCommand command, Guid salarieId)
        {
            command.SetParam(DbDescription.CFGIP.VueSalarie.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId, salarieId);
        }

        /// <summary>
        /// Binds domain and salarié id for GetSqlLireListeSalarieCompte.
        /// </summary>
        static void SetParamLireListeSalarieCompte(DataAccessCommand command, Guid salarieId)
        {
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId, salarieId);
        }

        /// <summary>
        /// Binds domain and salarié id for the comment SELECT, used by both the read and the
        /// existence test.
        /// </summary>
        static void SetParamLireSalarieCommentaire(DataAccessCommand command, Guid salarieId)
        {
            command.SetParam(DbDescription.CFGIP.VueSalarieCommentaire.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueSalarieCommentaire.SalariePersonnePhysiqueTiersId, salarieId);
        }

        /// <summary>
        /// Binds by column name for the SalarieAjouter and SalarieModifier procedures; the domain
        /// again comes from the service context.
        /// </summary>
        static void SetParamEnregistrerSalarie(DataAccessCommand command, Salarie salarie)
        {
            command.SetParam(DbDescription.CFGIP.Salarie.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.Salarie.PersonnePhysiqueTiersId.Name, salarie.PersonnePhysiqueTiersId);
            command.SetParam(DbDescription.CFGIP.Salarie.PerimetreId.Name, salarie.PerimetreId);
            command.SetParam(DbDescription.CFGIP.Salarie.Code.Name, salarie.Code);
        }

        /// <summary>
        /// Shared by the insert and the update of a comment; commentaire is passed through
        /// unchanged, null included.
        /// </summary>
        static void SetParamEnregistrerSalarieCommentaire(DataAccessCommand command, Guid salarieId, string commentaire)
        {
            command.SetParam(DbDescription.CFGIP.SalarieCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.SalarieCommentaire.SalariePersonnePhysiqueTiersId.Name, salarieId);
            command.SetParam(DbDescription.CFGIP.SalarieCommentaire.Commentaire.Name, commentaire);
        }

        /// <summary>
        /// Names are taken from the VueSalarieCompte description, and SalarieCompteAjouter receives
        /// them under these column names.
        /// </summary>
        static void SetParamEnregistrerSalarieCompte(DataAccessCommand command, Guid salarieId, string numeroCompte)
        {
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId.Name, salarieId);
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.Name, numeroCompte);
        }

        /// <summary>
        /// Only domain and salarié id are needed to delete the salarié row.
        /// </summary>
        static void SetParamSupprimerSalarie(DataAccessCommand command, Guid salarieId)
        {
            command.SetParam(DbDescription.CFGIP.Salarie.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.Salarie.PersonnePhysiqueTiersId.Name, salarieId);
        }

        /// <summary>
        /// Only domain and salarié id are needed to delete the comment row.
        /// </summary>
        static void SetParamSupprimerSalarieCommentaire(DataAccessCommand command, Guid salarieId)
        {
            command.SetParam(DbDescription.CFGIP.SalarieCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.SalarieCommentaire.SalariePersonnePhysiqueTiersId.Name, salarieId);
        }

        /// <summary>
        /// Binds domain and salarié id, and the account number only when it is non-empty.
        /// </summary>
        static void SetParamSupprimerSalarieCompte(DataAccessCommand command, Guid salarieId, string numeroCompte)
        {
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VueSalarieCompte.SalariePersonnePhysiqueTiersId.Name, salarieId);
            // With null or empty, no NumeroCompte parameter is added at all, rather than a
            // null-valued one.
            if(!numeroCompte.IsNullOrEmpty())
                command.SetParam(DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.Name, numeroCompte);
        }

        /// <summary>
        /// Mirrors the emptiness tests of GetSqlLireListeTiersInfosListe: the same filter must
        /// produce both a placeholder and a parameter, or neither.
        /// </summary>
        static void SetParamLireListeTiersInfosListe(DataAccessCommand command, FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            command.SetParam(DbDescription.CFGIP.VueSalarie.DomaineId, ServiceContext.Current.DomainId);
            if (!filtres.Code.IsNullOrEmpty())
            {
                // Code, Nom, Commune and Telephone match anywhere in the value: code AB becomes
                // %AB% and matches XAB1.
                command.SetParam("@Code", '%' + filtres.Code + '%');
            }
            if (!filtres.Nom.IsNullOrEmpty())
            {
                command.SetParam("@Nom", '%' + filtres.Nom + '%');
            }
            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                // Postal code is a prefix match only: 75 becomes 75% and matches 75012 but not
                // 07500.
                command.SetParam("@CodePostal", filtres.CodePostal + '%');
            }
            if (!filtres.Commune.IsNullOrEmpty())
            {
                command.SetParam("@Commune", '%' + filtres.Commune + '%');
            }
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                command.SetParam("@Telephone", '%' + filtres.Telephone + '%');
            }
            if (!filtres.Compte.IsNullOrEmpty())
            {
                // The account number is compared with = in the subquery, so no wildcards are
                // added.
                command.SetParam("@Compte", filtres.Compte);
            }

            SetParamListePerimetreId(command, listePerimetreId);
        }
        /// <summary>
        /// créer le paramètre qui contient la liste des perimetreId des tiers à importer
        /// </summary>
        static void SetParamListePerimetreId(DataAccessCommand command, List<Guid> listePerimetreId)
        {
            // Builds a table-valued parameter of user type IW.TypeTableGuid with a single
            // uniqueidentifier column named Value, which the queries read with SELECT Value.
            var sqlRecords = new List<Microsoft.SqlServer.Server.SqlDataRecord>();
            var sqlMetadata = new[] 
                { 
                    new Microsoft.SqlServer.Server.SqlMetaData("Value", System.Data.SqlDbType.UniqueIdentifier) 
                };

            // One record per perimeter id, in list order; duplicate ids produce duplicate rows.
            foreach (System.Guid perimetreId in listePerimetreId)
            {
                var record = new Microsoft.SqlServer.Server.SqlDataRecord(sqlMetadata);
                record.SetGuid(0, perimetreId);
                sqlRecords.Add(record);
            }
            // The name is given without @, and SqlClient matches it to @ListePerimetreId in the
            // SQL text.
            var paramListePerimetreId = new System.Data.SqlClient.SqlParameter(
                @"ListePerimetreId",
                System.Data.SqlDbType.Structured);
            paramListePerimetreId.Direction = System.Data.ParameterDirection.Input;
            paramListePerimetreId.TypeName = "IW.TypeTableGuid";
            // An empty list is sent as null instead of an empty record collection, since SqlClient
            // does not accept a structured parameter enumerating zero records.
            paramListePerimetreId.Value = sqlRecords.Count > 0 ? sqlRecords : null;
            // The parameter is added directly to Parameters instead of through SetParam, because
            // it needs the structured type and the type name.
            command.Parameters.Add(paramListePerimetreId);
        }

        #endregion

        #region Obtenir depuis DataReader

        /// <summary>
        /// Maps the three columns selected by GetSqlLireSalarie and by the code-based LireSalarie;
        /// comment and accounts are left for CompleterSalarie.
        /// </summary>
        static Salarie ObtenirSalarieDepuisDataReader(DataAccessReaderResult reader)
        {
            return new Salarie
                   {
                       PersonnePhysiqueTiersId = reader.GetGuidValue(DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId.Name),
                       PerimetreId = reader.GetValue<Guid>(DbDescription.CFGIP.VueSalarie.PerimetreId.Name),
                       Code = reader.GetStringValue(DbDescription.CFGIP.VueSalarie.Code.Name)
                   };
        }

        /// <summary>
        /// Returns only the account number of the current link row.
        /// </summary>
        static string ObtenirSalarieCompteDepuisDataReader(DataAccessReaderResult reader)
        {
            string numCpte = reader.GetStringValue(DbDescription.CFGIP.VueSalarieCompte.NumeroCompte.Name);
            return numCpte;
        }

        /// <summary>
        /// Returns the comment text of the current row, which may be null.
        /// </summary>
        static string ObtenirSalarieCommentaireDepuisDataReader(DataAccessReaderResult reader)
        {
            return reader.GetStringValue(DbDescription.CFGIP.VueSalarieCommentaire.Commentaire.Name);
        }

        /// <summary>
        /// Maps one row of the search query; the title, address and comment columns come from LEFT
        /// JOINs and may be null for a salarié without them.
        /// </summary>
        static TiersInfosListe ObtenirTiersInfosListeDepuisDataReader(DataAccessReaderResult reader)
        {
            var Tiers = new TiersInfosListe();
            Tiers.Id = reader.GetValue<Guid>(DbDescription.CFGIP.VueSalarie.PersonnePhysiqueTiersId);
            Tiers.CodeTiers = reader.GetStringValue(DbDescription.CFGIP.VueSalarie.Code);
            Tiers.Titre = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe);
            Tiers.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance);
            // Falls back to the usage name when the birth name is null, empty or whitespace:
            // NomNaissance empty with NomUsage MARTIN gives MARTIN.
            if (string.IsNullOrWhiteSpace(Tiers.NomDenomination))
                Tiers.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage);                
            // Every row is tagged as a salarié, since this query only reads salarié rows.
            Tiers.RoleTiers = EnumRoleTiers.Salarie;
            Tiers.CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal);
            Tiers.Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune);
            Tiers.Commentaire = reader.GetStringValue(DbDescription.CFGIP.VueSalarieCommentaire.Commentaire);
            // Rows built here are always marked as visible in lists.
            Tiers.EstVisibleDansListes = true;
            return Tiers;
        }
        #endregion
    }
}
