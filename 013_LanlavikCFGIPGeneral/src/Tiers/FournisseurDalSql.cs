/*
 * Reads and writes suppliers for the current domain. Loaders select from the supplier view, map
 * each row with RemplirFournisseur, then run two more queries per supplier to attach its comment
 * and its account numbers. Saves and deletes go through stored procedures: the main supplier row
 * is written before its comment and account links, and those dependent rows are removed before the
 * supplier row. The list queries are built as SQL text from optional filters and are limited by a
 * table-valued parameter of perimeter ids. Every method scopes itself to
 * ServiceContext.Current.DomainId, opens its own CFGIPDataAccessSession bound to a BusinessResult,
 * and calls Complete only when that result still reports success.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Transactions;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// The class has no fields. Each call reads the domain from ServiceContext.Current when it
    /// runs, and each method opens its own session. Methods can therefore be called in any order
    /// and nested inside one another, as EnregistreFournisseurs does when it calls the comment and
    /// account helpers from inside its own session.
    /// </summary>
    static class FournisseurDalSql
    {


        /// <summary>
        /// Charge la liste de tous les fournisseurs contenus dans la BD. 
        /// </summary>
        /// <param name="connexion">Description de la connexion.</param>
        /// <returns>La liste de tous les fournisseurs</returns>
        internal static BusinessResult<List<FournisseurCFGIP>> LireListeFournisseur(ConnectBase connexion)
        {
            // These seven columns must stay in step with RemplirFournisseur, which reads each of
            // them back by field description. A column removed here while it is still read there
            // would not be found in the reader. Every supplier loader in this class repeats the
            // same list, so that one mapper can serve all of them.
            string select = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>() {
                DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId, DbDescription.DbDescription.CFGIP.VueFournisseur.Code, DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes,
                DbDescription.DbDescription.CFGIP.VueFournisseur.NumeroCompte, DbDescription.DbDescription.CFGIP.VueFournisseur.Reference, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId,
                DbDescription.DbDescription.CFGIP.VueFournisseur.Profession });

            select = SelectQueryHelper.AddFromClauseToSelectClause(select, DbDescription.DbDescription.CFGIP.VueFournisseur);

            // The helper starts from an empty clause, so it produces the whole WHERE with a single
            // domain condition. Its value is bound below from ServiceContext.Current.DomainId. The
            // result is every supplier of the current domain in every perimeter.
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId);

            BusinessResult<List<FournisseurCFGIP>> br = DalHelper.GetInstanceList<FournisseurCFGIP>();

            // listefournisseur refers to the same list object as br.Value. Rows added below
            // therefore appear in the returned result without being copied back, and br.Value must
            // already hold a list at this point.
            List<FournisseurCFGIP> listefournisseur = br.Value;

            // The session is given br. Every later step tests br.IsSuccess, and that test is how a
            // failed read stops the enrichment loop and keeps Complete from being called.
            using (DataAccessSessionBase cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(select + where))
                {
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Each row becomes one FournisseurCFGIP. Commentaire and ListeNumeroCompte
                        // are left unset here because they come from other views. The loop below
                        // fills them in after this reader has been disposed.
                        while (reader.Read())
                            listefournisseur.Add(RemplirFournisseur(reader));
                    }
                }

                // Enrichment costs two extra queries per supplier, each run in its own helper
                // session. For example, 50 suppliers lead to 1 + 50 + 50 = 101 queries for one
                // call.
                if (br.IsSuccess)
                {

                    foreach (FournisseurCFGIP fournisseur in listefournisseur)
                    {
                        BusinessResult<string> brCommentaire = LireFournisseurCommentaire(fournisseur.TiersId);
                        // The comment result is merged into br. A failed comment read therefore
                        // turns br to failure, and the test below then skips the account read for
                        // that supplier and for every later one. Comment reads still run for the
                        // rest of the list, and the method ends without Complete.
                        br.Merge(brCommentaire);
                        if (br.IsSuccess)
                        {
                            // When no comment row exists, LireFournisseurCommentaire leaves its
                            // Value unassigned. The supplier then keeps whatever that unassigned
                            // value is rather than an error.
                            fournisseur.Commentaire = brCommentaire.Value;
                            BusinessResult<List<String>> brListeCompte = LireListeFournisseurCompte(fournisseur.TiersId);
                            // LireListeFournisseurCompte assigns a freshly built list after
                            // reading. On success a supplier with no account rows gets an empty
                            // list here, not null.
                            if (br.IsSuccess)
                                fournisseur.ListeNumeroCompte = brListeCompte.Value;

                        }
                    }
                }
                {
                    // Complete is reached only when the read and every merged comment result
                    // succeeded. Otherwise the session is disposed uncompleted, and the caller
                    // sees the failure in the returned br.
                    if (br.IsSuccess)
                        cnxAndTran.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Charge une liste de  toutes les fournisseurs  contenues dans la BD pour un perimètre et un compte. 
        /// </summary>
        /// <param name="perimetreDossierId">identifiant du périmètre du dossier.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <param name="connexion">Description de la connexion.</param>
        /// <returns>La liste de tous les fournisseurs</returns>
        internal static BusinessResult<List<FournisseurCFGIP>> LireListeFournisseur(ConnectBase connexion, Guid perimetreDossierId, string numeroCompte)
        {
            // The column list is the same as in the domain-wide loader, so RemplirFournisseur can
            // map the rows of this query too.
            string select = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>() {
                DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId, DbDescription.DbDescription.CFGIP.VueFournisseur.Code, DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes,
                DbDescription.DbDescription.CFGIP.VueFournisseur.NumeroCompte, DbDescription.DbDescription.CFGIP.VueFournisseur.Reference, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId,
                DbDescription.DbDescription.CFGIP.VueFournisseur.Profession });

            select = SelectQueryHelper.AddFromClauseToSelectClause(select, DbDescription.DbDescription.CFGIP.VueFournisseur);

            // The inner join pairs each supplier with its account rows on both domain and supplier
            // id. A supplier with no account row is excluded. A supplier with several rows for the
            // same account number would appear once per matching row.
            select = JoinQueryHelper.AddJoinToQuery(select, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueFournisseurCompte,
                   new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId },
                   new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId, DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId });

            // There are three equality conditions: domain, the account number taken from the
            // account view, and the supplier's perimeter. The account condition tests the linked
            // numbers, not the supplier's own NumeroCompte column. So a supplier linked to account
            // "ABC" in perimeter P is returned for ("ABC", P) whatever its NumeroCompte field
            // holds.
            string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId,
                DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId);

            select = select + where;

            BusinessResult<List<FournisseurCFGIP>> br = DalHelper.GetInstanceList<FournisseurCFGIP>();

            List<FournisseurCFGIP> listefournisseur = br.Value;

            using (DataAccessSessionBase cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(select))
                {
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);
                    // Each parameter is bound by the same field description that built its
                    // condition. The names written by the WHERE helper and the names set here
                    // therefore line up, and their order does not matter.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte, numeroCompte);

                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId, perimetreDossierId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            listefournisseur.Add(RemplirFournisseur(reader));
                    }
                }

                // Unlike the domain-wide loader, Complete sits inside this success block. The
                // outcome is the same, because Complete still requires br.IsSuccess after all the
                // enrichment.
                if (br.IsSuccess)
                {

                    foreach (FournisseurCFGIP fournisseur in listefournisseur)
                    {
                        // Enrichment is the same as in the domain-wide loader: one comment query
                        // and one account query per supplier. After the first failed merge,
                        // account reads stop.
                        BusinessResult<string> brCommentaire = LireFournisseurCommentaire(fournisseur.TiersId);
                        br.Merge(brCommentaire);
                        if (br.IsSuccess)
                        {
                            fournisseur.Commentaire = brCommentaire.Value;
                            BusinessResult<List<String>> brListeCompte = LireListeFournisseurCompte(fournisseur.TiersId);
                            if (br.IsSuccess)
                                fournisseur.ListeNumeroCompte = brListeCompte.Value;

                        }
                    }
                    if (br.IsSuccess)
                        cnxAndTran.Complete();
                }
            }
            return br;
        }


        /// <summary>
        /// Obtenir un fournisseur à partir de son identifiant.
        /// </summary>
        /// <param name="connexion">Description de la connexion.</param>
        /// <param name="idFournisseur">identifiant du fournisseur.</param>
        /// <returns>Fournisseur.</returns>
        internal static BusinessResult<FournisseurCFGIP> LireFournisseur(ConnectBase connexion, Guid idFournisseur)
        {
            // This uses the same seven columns as the other loaders so that RemplirFournisseur can
            // map the single row.
            string select = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>() {
              DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId, DbDescription.DbDescription.CFGIP.VueFournisseur.Code, DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes,
              DbDescription.DbDescription.CFGIP.VueFournisseur.NumeroCompte, DbDescription.DbDescription.CFGIP.VueFournisseur.Reference, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId,
                DbDescription.DbDescription.CFGIP.VueFournisseur.Profession });

            select = SelectQueryHelper.AddFromClauseToSelectClause(select, DbDescription.DbDescription.CFGIP.VueFournisseur);

            // The WHERE has two conditions, domain and then supplier id, appended one after the
            // other. Only the first row read is used.
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId);
            where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId);

            BusinessResult<FournisseurCFGIP> br = new BusinessResult<FournisseurCFGIP>();

            using (DataAccessSessionBase cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(select + where))
                {
                    // Binding is done by field description, so the order of these calls need not
                    // follow the order of the conditions in the WHERE clause.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId, idFournisseur);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);


                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // When no row matches, br.Value stays null and br can still report
                        // success. Callers must test Value for null to tell "not found" apart from
                        // a failure.
                        if (reader.Read())
                            br.Value = RemplirFournisseur(reader);
                    }
                }

                if (br.IsSuccess)
                {
                    // The null check skips enrichment for a missing supplier. A lookup that finds
                    // nothing returns success with a null Value and runs no further queries.
                    if (br.Value != null)
                    {
                        BusinessResult<string> brCommentaire = LireFournisseurCommentaire(br.Value.TiersId);

                        br.Merge(brCommentaire);
                        if (br.IsSuccess)
                        {
                            br.Value.Commentaire = brCommentaire.Value;
                            BusinessResult<List<String>> brListeCompte = LireListeFournisseurCompte(br.Value.TiersId);
                            if (br.IsSuccess)
                                br.Value.ListeNumeroCompte = brListeCompte.Value;

                        }
                    }
                }
                {
                    if (br.IsSuccess)
                        cnxAndTran.Complete();
                }
            }


            return br;
        }

        /// <summary>
        /// Obtenir un fournisseur à partir de son code.
        /// </summary>
        /// <param name="connexion">Description de la connexion.</param>
        /// <param name="codeFournisseur">Code du fournisseur.</param>
        /// <param name="perimetreId">Identifiaint du périmètre</param>
        /// <returns>Fournisseur.</returns>
        internal static BusinessResult<FournisseurCFGIP> LireFournisseur(ConnectBase connexion, string codeFournisseur, Guid perimetreId)
        {
            string select = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>() {
                DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId, DbDescription.DbDescription.CFGIP.VueFournisseur.Code, DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes,
                DbDescription.DbDescription.CFGIP.VueFournisseur.NumeroCompte, DbDescription.DbDescription.CFGIP.VueFournisseur.Reference, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId,
                DbDescription.DbDescription.CFGIP.VueFournisseur.Profession });

            select = SelectQueryHelper.AddFromClauseToSelectClause(select, DbDescription.DbDescription.CFGIP.VueFournisseur);

            // The code is looked up inside one perimeter of the current domain only. The same code
            // used in another perimeter is not returned. If several rows match, only the first row
            // read is kept.
            string where = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId);
            where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId);
            where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.DbDescription.CFGIP.VueFournisseur.Code);

            BusinessResult<FournisseurCFGIP> br = new BusinessResult<FournisseurCFGIP>();

            using (DataAccessSessionBase cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(select + where))
                {
                    // All three parameters are bound by the field descriptions used in the WHERE,
                    // so each condition gets its value whatever the binding order.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.Code, codeFournisseur);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId, perimetreId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                            br.Value = RemplirFournisseur(reader);
                    }
                }

                // Enrichment follows the same rules as the lookup by id: it is skipped when no
                // supplier was found, and the account read is skipped once a comment merge has
                // failed.
                if (br.IsSuccess)
                {
                    if (br.Value != null)
                    {
                        BusinessResult<string> brCommentaire = LireFournisseurCommentaire(br.Value.TiersId);

                        br.Merge(brCommentaire);
                        if (br.IsSuccess)
                        {
                            br.Value.Commentaire = brCommentaire.Value;
                            BusinessResult<List<String>> brListeCompte = LireListeFournisseurCompte(br.Value.TiersId);
                            if (br.IsSuccess)
                                br.Value.ListeNumeroCompte = brListeCompte.Value;

                        }
                    }
                }
                {
                    if (br.IsSuccess)
                        cnxAndTran.Complete();
                }
            }


            return br;
        }

        /// <summary>
        /// Obtenir une liste de fournisseur à partir de son numéro de compte.
        /// </summary>
        /// <param name="numeroCompte">Numero du compte.</param>
        /// <returns>Liste des identifiants des fournisseurs.</returns>
        internal static BusinessResult<List<Guid>> LireListeIdFournisseurPourNumeroCompte(string numeroCompte)
        {
            // The list is created up front. An account with no linked supplier then returns an
            // empty list, not null.
            BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>();
            br.Value = new List<Guid>();

            // The session is opened from br alone, without a ConnectBase argument, unlike the
            // loaders above that receive the caller's connexion.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                // The SQL and its parameters come from a paired builder and binder, which must
                // change together. The binder sets exactly the domain and account-number
                // parameters that the builder's WHERE refers to.
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(GetSqlLireListeIdFournisseurPourNumeroCompte()))
                {
                    SetParamLireListeIdFournisseurPourNumeroCompte(command, numeroCompte);

                    DataAccessReaderResult reader = command.ExecuteReader();

                    // Only the supplier id column is selected, so each row adds one Guid. No
                    // DISTINCT is applied, so duplicate links in the account view would give
                    // duplicate ids.
                    while (reader.Read())
                        br.Value.Add(reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId));

                    // Complete is called while the command is still open. Only br.IsSuccess
                    // decides whether it is reached.
                    if (br.IsSuccess)
                        cnxAndTran.Complete();
                }

            }

            return br;
        }


        /// <summary>
        /// Rempli un objet FournisseurCFGIP.
        /// </summary>
        /// <param name="reader">DataReader contenant les informations à extraire.</param>
        /// <returns>Un fournisseur.</returns>
        private static FournisseurCFGIP RemplirFournisseur(DataAccessReaderResult reader)
        {
            // Values are read by field description, so only the presence of a column in the SELECT
            // matters, not its position. RemplirFournisseur creates a new object for each row and
            // never reuses one.
            FournisseurCFGIP fournisseur = new FournisseurCFGIP();
            {
                fournisseur.TiersId = reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId);
                fournisseur.Code = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseur.Code);
                fournisseur.NumeroCompte = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseur.NumeroCompte);
                fournisseur.VisibleDansLesListes = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes, true);
                fournisseur.Reference = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseur.Reference);
                // PerimetreId is read as nullable. A supplier stored without a perimeter comes
                // back with null, and EnregistreFournisseurs replaces that null with the domain's
                // perimeter when the supplier is saved again.
                fournisseur.PerimetreId = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId);
                fournisseur.Profession = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseur.Profession);
            }

            return fournisseur;
        }

        #region PROVISOIRE POUR MIGRATION


        /// <summary>
        /// Renvoie la liste des identifiants des fournisseurs ayant un numéro de compte
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine courant.</param>
        /// <param name="numeroCompte">Numero du compte.</param>
        /// <param name="listePerimetreId">liste des périmetre du dossier</param>
        /// <returns>List des identifiants</returns>
        public static BusinessResult<List<Guid>> ObtenirListeFournisseurPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            // Unlike most methods here, the domain comes from the domaineId argument rather than
            // from ServiceContext.Current.DomainId. The caller decides which domain is queried.
            BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>();
            // Description de la liste
            br.Value = new List<Guid>();
            // Description de la requete.
            string commandText = GetSqlObtenirListeFournisseurPourUnCompte();
            // On récupère la connexion et on exécute la requete.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(commandText))
                {
                    // The perimeter list travels as a table-valued parameter, built by
                    // SetParamListePerimetreId. Domain and account number are bound as ordinary
                    // parameters.
                    SetParamObtenirListeFournisseurPourUnCompte(command, domaineId, numeroCompte, listePerimetreId);
                    // On exécute la requête SQL On attend un reader en retour.
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Lecture du résultat ligne par ligne.
                        while (reader.Read())
                            // Ajout de l'identifiant du fournisseur retourné par le reader.
                            br.Value.Add(reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId));
                    }
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();

                // br is returned from inside the using block. The session is still disposed on the
                // way out, after Complete has or has not been called.
                return br;
            }
        }

        /// <summary>
        /// renvoi la description du code sql qui permet d'obtenir la liste des fournisseurs pour un compte
        /// </summary>
        /// <returns>code sql pour obtenir la liste des fournisseurs pour un compte</returns>
        private static string GetSqlObtenirListeFournisseurPourUnCompte()
        {
            // These local aliases shorten the query assembly. They read the same description
            // properties that the rest of the class reaches through
            // DbDescription.DbDescription.CFGIP.
            Lanlavik.CFGIP.Common.DbDescription.CFGIPVueFournisseurCompte vueFournisseurCompte = CFGIP.Common.DbDescription.DbDescription.CFGIP.VueFournisseurCompte;
            Lanlavik.CFGIP.Common.DbDescription.CFGIPVueFournisseur vueFournisseur = CFGIP.Common.DbDescription.DbDescription.CFGIP.VueFournisseur;
            // The query starts from the account view and selects only the supplier id. That is the
            // single column read back by ObtenirListeFournisseurPourUnCompte.
            string commandText = SelectQueryHelper.CreateSelectQuery(vueFournisseurCompte, new[] 
                {
                   vueFournisseurCompte.FournisseurTiersId
                });

            // The inner join to the supplier view, on domain and supplier id, is needed because
            // the perimeter is stored on the supplier view and not on the account view.
            commandText = JoinQueryHelper.AddJoinToQuery(commandText, Lanlavik.Data.SqlClient.JoinType.InnerJoin, vueFournisseur,
                                                              new List<DataAccessFieldDescription>() { vueFournisseurCompte.DomaineId, vueFournisseurCompte.FournisseurTiersId },
                                                              new List<DataAccessFieldDescription>() { vueFournisseur.DomaineId, vueFournisseur.TiersId });

            // On va chercher les lignes pour un domaine et un numéro de compte.
            commandText += WhereQueryHelper.CreateParamConditionWhereClause(vueFournisseurCompte.DomaineId, vueFournisseurCompte.NumeroCompte);

            // This condition is appended by hand after the helper's WHERE, which is never empty
            // here, so the leading AND is valid. @ListePerimetreId must match the parameter added
            // by SetParamListePerimetreId, whose one column is Value. For example, perimeters {P1,
            // P2} keep only suppliers whose PerimetreId is P1 or P2.
            commandText += " AND ( " + vueFournisseur.PerimetreId.SqlName + " IN (SELECT Value FROM @ListePerimetreId))";

            return commandText;
        }


        /// <summary>
        /// Ajoute les parametres à une commande cf. GetSqlObtenirListeFournisseurPourUnCompte 
        /// </summary>
        /// <param name="command">La commande.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <param name="listePerimetreId">Liste des périmètre pour le dossier</param>
        private static void SetParamObtenirListeFournisseurPourUnCompte(DataAccessCommand command, int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            // The binder sets the two ordinary parameters through the account-view descriptions
            // used in the WHERE. It then adds the structured perimeter parameter that the
            // hand-written IN clause reads.
            Lanlavik.CFGIP.Common.DbDescription.CFGIPVueFournisseurCompte vueFournisseurCompte = CFGIP.Common.DbDescription.DbDescription.CFGIP.VueFournisseurCompte;
            //ajout des paramètres
            command.SetParam(vueFournisseurCompte.DomaineId, domaineId);
            command.SetParam(vueFournisseurCompte.NumeroCompte, numeroCompte);
            SetParamListePerimetreId(command, listePerimetreId);

        }


        /// <summary>
        /// Permet de reaffecter un ensemble de fournisseurs sur un compte    avec renvoie d'un free text sur les erreur quand existante.
        /// </summary>
        /// <param name="listeFournisseurIdEtPerimetreId">liste des identifiants fournisseurs à affecter au dossier avec leur perimetre.</param>
        /// <param name="noCpte">Numero de compte auquel sont rattachés les fournisseurs.</param>
        /// <returns>Un freeText si écheque.</returns>
        public static BusinessResult MettreAJourFournisseurCompte(Dictionary<Guid, Guid> listeFournisseurIdEtPerimetreId, string noCpte)
        {
            BusinessResult br = new BusinessResult();
            List<Guid> listeDesPerimetre = new List<Guid>();
            // The method collects the distinct perimeters of the given suppliers. For {F1→P1,
            // F2→P1, F3→P2} this gives [P1, P2], so the delete phase below runs once per
            // perimeter, not once per supplier.
            listeDesPerimetre.AddRange(listeFournisseurIdEtPerimetreId.Values.Distinct().ToList());


            // The outer session wraps both phases, while each helper opens its own session.
            // Complete here is reached only if every delete and every add succeeded.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                //on Supprime les références de fournisseurs associés à un compte pour sa(/ses) fiche(s) client(s)
                foreach (Guid fournisseurPerimetreId in listeDesPerimetre)
                {
                    // Deleting for a perimeter removes the noCpte links of every supplier in that
                    // perimeter, not only the suppliers in the dictionary. The loop stops at the
                    // first failed merge.
                    br.Merge(SupprimerLienFournisseurCompte(fournisseurPerimetreId, noCpte));
                    if (!br.IsSuccess)
                        break;
                }
                //on met à jour avec les réferences de la liste passé en parametre
                if (br.IsSuccess)
                {
                    // Each dictionary key, a supplier id, is linked to noCpte. The perimeter value
                    // is used only in the delete phase. The adds never run after a failed delete,
                    // and the loop stops at the first failed add.
                    foreach (KeyValuePair<Guid, Guid> kvp in listeFournisseurIdEtPerimetreId)
                    {
                        br.Merge(AjouterFournisseurCompte(kvp.Key, noCpte));
                        if (!br.IsSuccess)
                            break;
                    }
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
                return br;
            }
        }

        /// <summary>
        /// Supprime l'association d'un fournisseur avec un numero de compte.
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <returns>rendu .</returns>
        public static BusinessResult SupprimerLienFournisseurCompte(Guid perimetreId, string numeroCompte)
        {
            // This runs the DELETE built by GetSqlSupprimerListeFournisseurCompte. The
            // affected-row count from ExecuteNonQuery is not read, so a delete that removes
            // nothing still returns success.
            BusinessResult br = new BusinessResult();

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(GetSqlSupprimerListeFournisseurCompte()))
                {
                    SetParamSupprimerListeFournisseurCompte(command, perimetreId, numeroCompte);
                    command.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();



                return br;
            }
        }


        #endregion

        #region Enregistrement d'un fournisseur

        /// <summary>
        /// Rempli un objet à partir de la liste des paramètres de sélection et renvoie un résultat correspondant à l'enregistrement des fournisseurs.
        /// </summary>
        /// <param name="connexion">Description de la connexion.</param>
        /// <param name="fournisseurs">Liste de fournisseurs à enregistrer</param>
        /// <returns>true : Réussite et false : Echec.</returns>
        internal static BusinessResult EnregistreFournisseurs(ConnectBase connexion, IList<FournisseurCFGIP> fournisseurs)
        {
            //Resultat d'enregistrement
            BusinessResult br = new BusinessResult();

            // One outer session covers the whole batch. Suppliers are saved in list order, and
            // cnxAndTran.Connection, the ConnectBase held by this session, is passed on to
            // FournisseurExiste and EnregistreFournisseurEnBase. The comment and account helpers
            // open their own sessions without it.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {

                foreach (FournisseurCFGIP fournisseur in fournisseurs)
                {
                    // A supplier without a perimeter is given the domain's perimeter before it is
                    // saved, and the lookup is repeated for each such supplier. If the lookup
                    // succeeds but returns no perimeter, PerimetreId stays null and the supplier
                    // is saved without one.
                    if (fournisseur.PerimetreId == null)
                    {
                        BusinessResult<Perimetre> brPerimetre = new PerimetreService().LirePerimetreDomaine(ServiceContext.Current.DomainId);
                        br.Merge(brPerimetre);
                        if (br.IsSuccess && brPerimetre.Value != null)
                            fournisseur.PerimetreId = brPerimetre.Value.Id;
                    }

                    // Existence is decided by TiersId within the current domain and is true only
                    // for a count of exactly 1. Any other count sends the supplier down the add
                    // path with CFGIP.FournisseurAjouter.
                    if (FournisseurExiste(cnxAndTran.Connection, fournisseur.TiersId, br))
                    {
                        // Le fournisseur existe dans la base
                        EnregistreFournisseurEnBase(cnxAndTran.Connection, fournisseur, "CFGIP.FournisseurModifier", br);
                        // Gestion du commentaire et de la Liste numéro de compte
                        if (br.IsSuccess)
                        {
                            // Les commentaires sont ajoutés / modifiés en mode Non mergeable
                            BusinessResult<bool> brExisteFournisseurCommentaire = ExisteFournisseurCommentaire(fournisseur.TiersId);
                            br.Merge(brExisteFournisseurCommentaire);
                            if (br.IsSuccess)
                            {
                                // The comment is handled as update-or-insert. The existence check
                                // chooses between the Modifier and Ajouter procedures, which are
                                // separate procedures taking the same three parameters.
                                if (brExisteFournisseurCommentaire.Value)
                                {
                                    // Modifier le commentaire
                                    BusinessResult brModifierCommentaire = ModifierFournisseurCommentaire(fournisseur.TiersId, fournisseur.Commentaire);
                                    br.Merge(brModifierCommentaire);
                                }
                                else
                                {
                                    // Ajouter le commentaire
                                    BusinessResult brAjouterCommentaire = AjouterFournisseurCommentaire(fournisseur.TiersId, fournisseur.Commentaire);
                                    br.Merge(brAjouterCommentaire);
                                }
                                if (br.IsSuccess)
                                {
                                    // Supprimer tous les anciens numéros de comptes
                                    BusinessResult brSuppressionCompte = SupprimerFournisseurCompte(fournisseur.TiersId, null);
                                    br.Merge(brSuppressionCompte);
                                    if (br.IsSuccess)
                                    {
                                        if (!fournisseur.ListeNumeroCompte.IsNullOrEmpty())
                                        {
                                            // The account loop does not break on failure. Each add
                                            // is attempted and its result merged, and the check
                                            // after the supplier stops the batch.
                                            foreach (string numeroCompte in fournisseur.ListeNumeroCompte)
                                            {
                                                // Puis enregistrer les nouveaux numéros des comptes
                                                BusinessResult brAjoutCompte = AjouterFournisseurCompte(fournisseur.TiersId, numeroCompte);
                                                br.Merge(brAjoutCompte);
                                            }
                                        }

                                    }

                                }


                            }
                        }

                    }
                    else
                    {
                        // Ajouter le fournisseur
                        EnregistreFournisseurEnBase(cnxAndTran.Connection, fournisseur, "CFGIP.FournisseurAjouter", br);
                        // A new supplier has no prior comment or accounts, so the comment is
                        // always added rather than checked, and no account deletion precedes the
                        // adds.
                        if (br.IsSuccess)
                        {
                            // Les commentaires sont ajoutés
                            BusinessResult brCommentaire = AjouterFournisseurCommentaire(fournisseur.TiersId, fournisseur.Commentaire);
                            br.Merge(brCommentaire);

                            // A null or empty ListeNumeroCompte is allowed here. The supplier is
                            // then created with its comment only.
                            if (br.IsSuccess && !fournisseur.ListeNumeroCompte.IsNullOrEmpty())
                            {
                                foreach (string numeroCompte in fournisseur.ListeNumeroCompte)
                                {
                                    // Puis enregistrer les numéros des comptes
                                    BusinessResult brAjoutCompte = AjouterFournisseurCompte(fournisseur.TiersId, numeroCompte);
                                    br.Merge(brAjoutCompte);
                                }
                            }
                        }
                    }

                    // This is checked once per supplier, after all of its steps. A failure in any
                    // step therefore stops the batch before the next supplier, and Complete is
                    // never called.
                    if (!br.IsSuccess)
                        break;
                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();



                return br;
            }
        }

        /// <summary>
        /// l'éxécution de la dal correspondant à saisir du fournisseur
        /// </summary>
        /// <param name="connexion">connexion a la base de donnée</param>
        /// <param name="fournisseur">fournisseur à saisir</param>
        /// <param name="procedureStockee">la procédure stockées à utilisé lors de l'enregistrement</param>
        /// <param name="br">paramètre permmetant de récupérer resultant de l'enregistrement</param>
        private static void EnregistreFournisseurEnBase(ConnectBase connexion, FournisseurCFGIP fournisseur, string procedureStockee, BusinessResult br)
        {
            // Add and modify both use this method with the same eight parameters; only the
            // procedure name chooses between them. The caller's br is shared with this session, so
            // the caller checks br.IsSuccess right after this call returns.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand(procedureStockee))
                {
                    // Stored-procedure parameters are named from each Fournisseur table field's
                    // Name. They must match the parameter names of both CFGIP.FournisseurAjouter
                    // and CFGIP.FournisseurModifier.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.TiersId.Name, fournisseur.TiersId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.Code.Name, fournisseur.Code);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.VisibleDansLesListes.Name, fournisseur.VisibleDansLesListes);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.NumeroCompte.Name, fournisseur.NumeroCompte);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.Reference.Name, fournisseur.Reference);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.PerimetreId.Name, fournisseur.PerimetreId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.Profession.Name, fournisseur.Profession);
                    cmd.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }
        }

        /// <summary>
        /// l'éxécution de la dal pour la suppression du fournisseur
        /// </summary>
        /// <param name="connectBase">connexion a la base de donnée</param>
        /// <param name="idFournisseur">identifiant du fournisseur à supprimer</param>
        internal static BusinessResult SupprimeFournisseurEnBase(ConnectBase connectBase, Guid idFournisseur)
        {
            // Order matters here. The comment and the account links are removed first, each in its
            // own helper session, and the supplier row is deleted only if both removals succeeded.
            BusinessResult br = new BusinessResult();

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(connectBase, br))
            {
                BusinessResult brSuppressionCommentaire = SupprimerFournisseurCommentaire(idFournisseur);
                br.Merge(brSuppressionCommentaire);
                if (br.IsSuccess)
                {
                    // A null account number omits that parameter, which is how every link of the
                    // supplier is targeted, as in EnregistreFournisseurs.
                    BusinessResult brSuppressionCompte = SupprimerFournisseurCompte(idFournisseur, null);
                    br.Merge(brSuppressionCompte);
                    if (br.IsSuccess)
                    {
                        using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurSupprimer"))
                        {
                            cmd.ClearParams();
                            cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.DomaineId.Name, ServiceContext.Current.DomainId);
                            cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.TiersId.Name, idFournisseur);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }

            return br;
        }
        /// <summary>
        /// Permet de déterminer si un code de fournisseur est unique pour un périmètre
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre par lequel on souhaite effectuer le contrôle.</param>
        /// <param name="code">code du fournisseur à tester.</param>
        /// <returns> unicité ou non du client pour le périmètre passé en paramètre.</returns>
        public static BusinessResult<bool> VerifierUniciteCode(Guid perimetreId, string code)
        {
            // The method starts at true and turns false as soon as one row with the same domain,
            // perimeter and code exists. For example, code "A1" already used in perimeter P gives
            // false, and a code used only in other perimeters gives true. The supplier being
            // edited is not excluded, so checking its own unchanged code gives false.
            BusinessResult<bool> br = new BusinessResult<bool>();
           
            //sortie
            br.Value = true;

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(GetSqlVerifierUniciteCodePourPerimetre()))
                {
                    SetParamVerifierUniciteCodePourPerimetre(command, perimetreId, code);
                    DataAccessReaderResult reader = command.ExecuteReader();

                    // One row is enough: the query is TOP 1, and only whether Read returns a row
                    // matters, not the value it holds.
                    if (reader.Read())
                        br.Value = false;

                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();

            }
            return br;
        }

        /// <summary>
        /// Get description du script pour la fonction VerifierUniciteCodePourPerimetre.
        /// </summary>
        /// <returns>Description du script.</returns>
        private static string GetSqlVerifierUniciteCodePourPerimetre()
        {
            // The WHERE covers domain, perimeter and code through the schema singleton
            // CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.
            // SetParamVerifierUniciteCodePourPerimetre binds the same three descriptions, so the
            // parameter names match.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.DomaineId, CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.PerimetreId, CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.Code);

            // The query is assembled by hand as SELECT TOP 1 code FROM view WHERE ..., using
            // SqlName for the column and the view. Only whether a row exists is used.
            return "SELECT TOP 1 " + CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.Code.SqlName +
                " FROM " + CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.SqlName + " " + whereClause;
        }

        /// <summary>
        /// Pour parametrer la commande
        /// </summary>
        /// <param name="commande">commande .</param>
        /// <param name="perimetreId">Identifiant du périmètre par lequel on souhaite effectuer le contrôle.</param>
        /// <param name="code">code du fournisseur à ajouter ou modifier.</param>
        private static void SetParamVerifierUniciteCodePourPerimetre(DataAccessCommand commande, Guid perimetreId, string code)
        {
            // Domain comes from the current context, and perimeter and code from the arguments.
            // These are the three values the WHERE from GetSqlVerifierUniciteCodePourPerimetre
            // expects.
            commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.PerimetreId, perimetreId);
            commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.VueFournisseur.Code, code);

        }


        /// <summary>
        /// renvoi la description du code sql qui permet de supprimer la liste des fournisseurs pour dossier
        /// </summary>
        /// <returns>code sql pour supprimer la liste des fournisseurs pour le dossier</returns>
        private static string GetSqlSupprimerListeFournisseurCompte()
        {

            // The inner select's WHERE filters on domain, account number and the supplier view's
            // perimeter. The perimeter condition is why the subquery has to join the supplier
            // view.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId
                , DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte, DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId);

            StringBuilder sb = new StringBuilder();
            // The outer DELETE works on the account view itself and is limited to one account
            // number. The IN list left open here is filled by the subquery and closed on return.
            // The outer condition names the account parameter through NumeroCompte.ParameterName,
            // and SetParamSupprimerListeFournisseurCompte binds that field once.
            sb.AppendFormat(CultureInfo.CurrentCulture, "DELETE FROM {0} WHERE {1} = {2} AND {3} IN (",
                            DbDescription.DbDescription.CFGIP.VueFournisseurCompte.SqlName,
                            DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.SqlName,
                            DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.ParameterName,
                            DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.SqlName);

            //on sélectionne les fournisseurs dont on veut supprimer le lien avec les fiches clients à importer
            string commandText = SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueFournisseurCompte, DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId);
            //join sur les fournisseurs pour le dossier avec notre perimetre
            List<DataAccessFieldDescription> fldFusionJoin = new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId, DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId };
            List<DataAccessFieldDescription> fldVueFournisseurJoin = new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId };
            // The subquery joins the account view to the supplier view on domain and supplier id.
            // Only links whose supplier belongs to the requested perimeter are selected.
            commandText = JoinQueryHelper.AddJoinToQuery(commandText, Lanlavik.Data.SqlClient.JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueFournisseur,
                                                          fldFusionJoin, fldVueFournisseurJoin);

            // Concatenation turns sb into text. The result has the shape DELETE FROM account WHERE
            // number = @n AND supplier IN (SELECT supplier FROM account INNER JOIN supplier ...
            // WHERE domain, number, perimeter), and the trailing ")" closes that IN list.
            return sb + commandText + whereClause + ")";
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. GetSqlSupprimerListeFournisseurCompte
        /// </summary>
        /// <param name="commande">La commande.</param>
        /// <param name="perimetreId">identifiant du périmètre.</param>
        /// <param name="noCpte">Le numéro de compte.</param>
        private static void SetParamSupprimerListeFournisseurCompte(DataAccessCommand commande, Guid perimetreId, string noCpte)
        {
            // The domain comes from the current context. The perimeter is bound through the
            // supplier-view description and the account number through the account-view
            // description, matching the descriptions used in the subquery's WHERE.
            commande.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId, perimetreId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte, noCpte);
        }


        /// <summary>
        /// renvoi la description du code sql qui permet d'obtenir la liste des identifiants des fournisseurs pour un numero de compte
        /// </summary>
        /// <returns>La chaine de caractère contenant le code SQL.</returns>
        private static string GetSqlLireListeIdFournisseurPourNumeroCompte()
        {
            // There is no perimeter filter here, unlike ObtenirListeFournisseurPourUnCompte. Every
            // supplier of the current domain linked to the account is returned.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId, DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte);
            return SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueFournisseurCompte, whereClause, DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId);
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. GetSqlLireListeIdFournisseurPourNumeroCompte
        /// </summary>
        /// <param name="commande">La commande.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        private static void SetParamLireListeIdFournisseurPourNumeroCompte(DataAccessCommand commande, string numeroCompte)
        {
            // The binder sets only the domain and the account number, the two conditions of the
            // WHERE above.
            commande.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte, numeroCompte);
        }

        /// <summary>
        /// Permet de savoir si un code de fournisseur est unique 
        /// </summary>
        /// <param name="connexion">connexion au serveur SQL</param>
        /// <param name="code">code du fournisseur à tester.</param>
        /// <returns> unicité ou non du client pour le périmètre passé en paramètre.</returns>
        internal static BusinessResult<bool> VerifierUniciteCode(ConnectBase connexion, string code)
        {
            // This counts suppliers of the current domain with this code across all perimeters,
            // and the result is true only for a count of exactly 1. For example, 0 matches give
            // false, 1 gives true and 2 give false. So this overload answers "exists exactly
            // once", which differs from the perimeter overload.
            BusinessResult<bool> br = new BusinessResult<bool>();
         
            int? count = null;

            //sortie
            br.Value = false;

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                //requête pour obtenir le nombre de fournisseurs passés en paramètre et dont le code est contenu dans la liste
                string select = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.DbDescription.CFGIP.VueFournisseur.Code);

                //description du filtre sur le fournisseur (code)
                string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId);
                where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.DbDescription.CFGIP.VueFournisseur.Code);

                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(select+where))
                {

                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.Code, code);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessScalarResult result = cmd.ExecuteScalar())
                    {
                        // count stays null if the scalar result gives no integer. The test after
                        // the session then yields false.
                        count = result.CommandResultAsInt;
                    }
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }

            //traitement du résultat
            if (count.HasValue && count.Value == 1)
                br.Value = true;
            else br.Value = false;


            return br;
        }


        /// <summary>
        /// Recodifier un fournisseur.
        /// </summary>
        /// <param name="idFournisseur">Identifiant du fournisseur à recodifier.</param>
        /// <param name="nouveauCode">Nouveau code du fournisseur.</param>
        /// <param name="connexion">Connexion à la base</param>
        /// <param name="br">Résultat métier</param>
        internal static void RecodifierFournisseur(Guid idFournisseur, string nouveauCode, ConnectBase connexion, BusinessResult br)
        {
            // An id that GuidHelper.IsNullOrEmpty rejects makes the method return at once. No
            // procedure is called, and br is left exactly as the caller passed it.
            if (GuidHelper.IsNullOrEmpty(idFournisseur))
                return;

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                // Only the new code, the supplier id and the domain are sent to
                // CFGIP.FournisseurRecodifier. The caller's br is shared, so the caller sees any
                // failure right after the call.
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurRecodifier"))
                {
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.Code.Name, nouveauCode);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.TiersId.Name, idFournisseur);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Fournisseur.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }
        }

        /// <summary>
        /// Test si un fournisseur existe en base on se base sur l'identifiant unique TIERSID.
        /// </summary>
        /// <param name="connexion">connexion.</param>
        /// <param name="idFournisseur">Identifiant du fournisseur</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Existe ou non</returns>
        private static bool FournisseurExiste(ConnectBase connexion, Guid idFournisseur, BusinessResult br)
        {
            // The method returns true only for exactly one row with this TiersId in the current
            // domain. The caller's br is given to the session, and the return value is false
            // whenever no count was read.
            int? count = null;
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(connexion, br))
            {
                string select = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId);
                // The WHERE is built in two nested steps, domain first and then TiersId appended.
                // Both are bound by the same field descriptions below.
                select = select + WhereQueryHelper.AddParamConditionToWhereClause(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId), DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId);

                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(select))
                {
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId, idFournisseur);
                    using (DataAccessScalarResult result = cmd.ExecuteScalar())
                    {
                        count = result.CommandResultAsInt;
                    }
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }

            return ((count.HasValue) && (count.Value == 1));
        }

        #endregion


        #region Gestion des comptes

        /// <summary>
        /// Ajoute le numéro de compte du fournisseur
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <param name="numeroCompte">Numéro de compte</param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult AjouterFournisseurCompte(Guid fournisseurId, string numeroCompte)
        {
            BusinessResult br = new BusinessResult();
            // TransactionScopeOption.Required is the System.Transactions option that joins an
            // ambient transaction when one exists and starts one otherwise. Here it is handed to
            // the session in place of a ConnectBase.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurCompteAjouter"))
                {
                    // Parameter names come from the account-view field Names. They must match
                    // those of CFGIP.FournisseurCompteAjouter.
                    SetParamEnregistrerFournisseurCompte(cmd, fournisseurId, numeroCompte);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
                return br;
            }
        }

        #endregion

        #region Gestion des commentaires


        /// <summary>
        /// Renvoie le commentaire du fournisseur a partir de son identifiant
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <returns>Le commentaire du fournisseur</returns>
        public static BusinessResult<string> LireFournisseurCommentaire(Guid fournisseurId)
        {
            // The method reads at most one comment row. When none exists Value stays unassigned
            // and br can still report success.
            BusinessResult<string> br = new BusinessResult<string>();
            string commandText = GetSqlLireFournisseurCommentaire();

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(commandText))
                {
                    SetParamLireFournisseurCommentaire(command, fournisseurId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first row is mapped, through
                        // ObtenirFournisseurCommentaireDepuisDataReader, which reads the
                        // Commentaire column by its Name.
                        if (reader.Read())
                            br.Value = ObtenirFournisseurCommentaireDepuisDataReader(reader);
                    }

                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }


            return br;
        }

        /// <summary>
        /// Ajoute le commentaire du fournisseur
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <param name="commentaire">Le commentaire</param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult AjouterFournisseurCommentaire(Guid fournisseurId, string commentaire)
        {
            BusinessResult br = new BusinessResult();
            // The add, modify and delete comment methods share this pattern: a session with
            // TransactionScopeOption.Required, one stored procedure, and Complete only on success.
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurCommentaireAjouter"))
                {
                    SetParamEnregistrerFournisseurCommentaire(cmd, fournisseurId, commentaire);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
                return br;
            }
        }

        /// <summary>
        /// Modifie le commentaire du fournisseur
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <param name="commentaire">Le commentaire</param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult ModifierFournisseurCommentaire(Guid fournisseurId, string commentaire)
        {
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurCommentaireModifier"))
                {
                    SetParamEnregistrerFournisseurCommentaire(cmd, fournisseurId, commentaire);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
                return br;
            }
        }

        /// <summary>
        /// Supprime le commentaire du fournisseur
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult SupprimerFournisseurCommentaire(Guid fournisseurId)
        {
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurCommentaireSupprimer"))
                {
                    SetParamSupprimerFournisseurCommentaire(cmd, fournisseurId);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
                return br;
            }
        }

        /// <summary>
        /// Supprime le numéro de compte du fournisseur
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult SupprimerFournisseurCompte(Guid fournisseurId, string numeroCompte)
        {
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(TransactionScopeOption.Required, br))
            {
                using (DataAccessCommand cmd = cnxAndTran.CreateStoredProcCommand("CFGIP.FournisseurCompteSupprimer"))
                {
                    // A null or empty numeroCompte leaves the account parameter unbound, so the
                    // procedure receives only the domain and the supplier id.
                    SetParamSupprimerFournisseurCompte(cmd, fournisseurId, numeroCompte);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cnxAndTran.Complete();
                return br;
            }
        }

        /// <summary>
        /// Existe un commentaire pout le fournisseur
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <returns>Existence ou non d'un commentaire pour le fournisseur</returns>
        public static BusinessResult<bool> ExisteFournisseurCommentaire(Guid fournisseurId)
        {
            // The method reuses the comment SELECT and its binder. br.Value is simply whether the
            // reader yields a row, so true means a comment row exists even when its Commentaire is
            // empty.
            BusinessResult<bool> br = new BusinessResult<bool>();
            string commandText = GetSqlLireFournisseurCommentaire();

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(commandText))
                {
                    SetParamLireFournisseurCommentaire(command, fournisseurId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        br.Value = reader.Read();
                    }
                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();
            }

            return br;
        }

        /// <summary>
        /// Liste des numéros de compte des fournisseurs liés au dossier
        /// </summary>
        /// <param name="fournisseurId">Identifiant du fournisseur</param>
        /// <returns>Liste des numéros de compte liés au fournisseur</returns>
        public static BusinessResult<List<string>> LireListeFournisseurCompte(Guid fournisseurId)
        {
            // A new list is built and assigned after reading. On success a supplier with no
            // account rows gets an empty list rather than null.
            BusinessResult<List<string>> br = new BusinessResult<List<string>>();
            string commandText = GetSqlLireListeFournisseurCompte();

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand command = cnxAndTran.CreateSqlCommand(commandText))
                {
                    SetParamLireListeFournisseurCompte(command, fournisseurId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        List<string> listeRetour = new List<string>();
                        // Each row adds one account number, read by column Name. The order is
                        // whatever the query returns, since no ORDER BY is applied.
                        while (reader.Read())
                            listeRetour.Add(ObtenirFournisseurCompteDepuisDataReader(reader));
                        br.Value = listeRetour;
                    }
                }

                if (br.IsSuccess)
                    cnxAndTran.Complete();

                return br;
            }
        }

        /// <summary>
        /// Retourne la description du code sql qui permet d'obtenir le commentaire d'un fournisseur
        /// </summary>
        /// <returns>La description du code SQL</returns>
        private static string GetSqlLireFournisseurCommentaire()
        {
            // The query selects the supplier id and the comment text. Only Commentaire is read
            // back; the supplier id is already known from the parameter.
            string selectClause = SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire,
                new[] { DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.FournisseurTiersId, DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire });
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.DomaineId,
                DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.FournisseurTiersId);
            return selectClause + whereClause;
        }

        /// <summary>
        /// Retourne la description du code sql qui permet d'obtenir les numéros de compte d'un fournisseur
        /// </summary>
        /// <returns>La description du code SQL</returns>
        private static string GetSqlLireListeFournisseurCompte()
        {
            // The query selects the supplier id and the account number. Each returned row is one
            // account link of the supplier.
            string selectClause = SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueFournisseurCompte,
                new[] { DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId, DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte });

            // The WHERE has domain and supplier id, bound by SetParamLireListeFournisseurCompte
            // through the same two account-view descriptions.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId,
                DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId);

            return selectClause + whereClause;
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. GetSqlLireListeFournisseurCompte
        /// </summary>
        /// <param name="command">Commande SQL.</param>
        /// <param name="fournisseurId">Identifiant du fournisseur.</param>
        private static void SetParamLireListeFournisseurCompte(DataAccessCommand command, Guid fournisseurId)
        {
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId, fournisseurId);
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. GetSqlLireFournisseurCommentaire
        /// </summary>
        /// <param name="command">Commande SQL.</param>
        /// <param name="fournisseurId">Identifiant du fournisseur.</param>
        private static void SetParamLireFournisseurCommentaire(DataAccessCommand command, Guid fournisseurId)
        {
            // These are the same two descriptions as in GetSqlLireFournisseurCommentaire, so both
            // LireFournisseurCommentaire and ExisteFournisseurCommentaire can use this binder.
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.FournisseurTiersId, fournisseurId);
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. AjouterFournisseurCommentaire
        /// </summary>
        /// <param name="command">Commande SQL.</param>
        /// <param name="fournisseurId">Identifiant du fournisseur.</param>
        /// <param name="commentaire">Le commentaire</param>
        private static void SetParamEnregistrerFournisseurCommentaire(DataAccessCommand command, Guid fournisseurId, string commentaire)
        {
            // Names come from the FournisseurCommentaire table description's Name. They are shared
            // by the add and modify procedures, which must both accept these three parameters.
            command.SetParam(DbDescription.DbDescription.CFGIP.FournisseurCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.DbDescription.CFGIP.FournisseurCommentaire.FournisseurTiersId.Name, fournisseurId);
            command.SetParam(DbDescription.DbDescription.CFGIP.FournisseurCommentaire.Commentaire.Name, commentaire);
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. AjouterFournisseurCompte
        /// </summary>
        /// <param name="command">Commande SQL.</param>
        /// <param name="fournisseurId">Identifiant du fournisseur.</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        private static void SetParamEnregistrerFournisseurCompte(DataAccessCommand command, Guid fournisseurId, string numeroCompte)
        {
            // Names come from the account-view description's Name.
            // SetParamSupprimerFournisseurCompte uses the same names for the delete procedure.
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name, fournisseurId);
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name, numeroCompte);
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. SupprimerFournisseurCommentaire
        /// </summary>
        /// <param name="command">Commande SQL.</param>
        /// <param name="fournisseurId">Identifiant du fournisseur.</param>
        private static void SetParamSupprimerFournisseurCommentaire(DataAccessCommand command, Guid fournisseurId)
        {
            command.SetParam(DbDescription.DbDescription.CFGIP.FournisseurCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.DbDescription.CFGIP.FournisseurCommentaire.FournisseurTiersId.Name, fournisseurId);
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. SupprimerFournisseurCompte
        /// </summary>
        /// <param name="command">Commande SQL.</param>
        /// <param name="fournisseurId">Identifiant du fournisseur.</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        private static void SetParamSupprimerFournisseurCompte(DataAccessCommand command, Guid fournisseurId, string numeroCompte)
        {
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name, fournisseurId);
            // An empty or null account number is not bound at all. SupprimerFournisseurCompte(id,
            // null) therefore sends only domain and supplier id, which EnregistreFournisseurs and
            // SupprimeFournisseurEnBase use when clearing a supplier's links.
            if (!numeroCompte.IsNullOrEmpty())
                command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name, numeroCompte);
        }

        /// <summary>
        /// Extrait le numéro de compte du fournisseur à partir du datareader
        /// </summary>
        /// <param name="reader">Résultat du Select.</param>
        /// <returns>Numéro de compte</returns>
        private static string ObtenirFournisseurCompteDepuisDataReader(DataAccessReaderResult reader)
        {
            return reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name);
        }

        /// <summary>
        /// Extrait les informations du commentaire du fournisseur à partir du datareader
        /// </summary>
        /// <param name="reader">Résultat du Select</param>
        /// <returns>Commentaire</returns>
        private static string ObtenirFournisseurCommentaireDepuisDataReader(DataAccessReaderResult reader)
        {
            return reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire.Name);
        }



        #endregion

        #region Gestion des listes de tiers

        /// <summary>
        /// Permet de récupérer la liste des fournisseurs
        /// </summary>
        /// <param name="filtres">Filtre.</param>
        /// <param name="listePerimetreId">Liste des périmètre du dossier</param>
        /// <returns>Liste des fournisseurs</returns>
        public static BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(Parametres.Tiers.FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            // Two queries run on one session: company suppliers first, then natural-person
            // suppliers, appended to the same list. The result is grouped by kind, with companies
            // first. The second query runs only if the first succeeded.
            BusinessResult<List<TiersInfosListe>> br = new BusinessResult<List<TiersInfosListe>>();

            using (CFGIPDataAccessSession cnxAndTran = new CFGIPDataAccessSession(br))
            {
                string commandText = GetSqlLireListeTiersInfosListeEntreprise(filtres);

                using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(commandText))
                {
                    // Each command gets its full parameter set from the same binder. Both
                    // generated queries use the same parameter names and add the same optional
                    // conditions.
                    SetParamLireListeTiersInfosListe(cmd, filtres, listePerimetreId);
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        List<TiersInfosListe> listeClientEntreprise = new List<TiersInfosListe>();
                        while (reader.Read())
                            listeClientEntreprise.Add(ObtenirTiersInfosListeEntrepriseDepuisDataReader(reader));
                        br.Value = listeClientEntreprise;
                    }
                }
                if (br.IsSuccess)
                {
                    commandText = GetSqlLireListeTiersInfosListePersonnePhysique(filtres);

                    using (DataAccessCommand cmd = cnxAndTran.CreateSqlCommand(commandText))
                    {
                        SetParamLireListeTiersInfosListe(cmd, filtres, listePerimetreId);
                        using (DataAccessReaderResult reader = cmd.ExecuteReader())
                        {
                            List<TiersInfosListe> listeClientPersonnePhysique = new List<TiersInfosListe>();
                            while (reader.Read())
                                listeClientPersonnePhysique.Add(ObtenirTiersInfosListePersonnePhysiqueDepuisDataReader(reader));
                            // AddRange on br.Value relies on the first query having assigned the
                            // list. This branch runs only when br still succeeds.
                            br.Value.AddRange(listeClientPersonnePhysique);
                        }
                    }
                    if (br.IsSuccess)
                        cnxAndTran.Complete();
                }
                return br;
            }
        }

        /// <summary>
        /// Extrait les informations d'un fournisseur personne physique à partir du datareader
        /// </summary>
        /// <param name="reader">Résultat du Select</param>
        /// <returns>Un fournisseur contenant les informations</returns>
        private static TiersInfosListe ObtenirTiersInfosListePersonnePhysiqueDepuisDataReader(DataAccessReaderResult reader)
        {
            // Columns are read by field description. In the SELECT, alias prefixes such as F. or
            // PP. are not part of the result column names, so each column comes back under its
            // bare Name.
            TiersInfosListe fournisseur = new TiersInfosListe();
            fournisseur.Id = reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId);
            fournisseur.CodeTiers = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseur.Code);
            fournisseur.Titre = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueTitre.LibelleListe);
            fournisseur.NomDenomination = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance);
            // The birth name falls back to the usage name when it is blank or whitespace. The Nom
            // filter in the SQL tests only the birth name, so searching for a usage name does not
            // find a supplier displayed under it.
            if (string.IsNullOrWhiteSpace(fournisseur.NomDenomination))
            {
                fournisseur.NomDenomination = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage);
            }
            // The role is fixed because this query only reads suppliers, whichever kind of person
            // they are.
            fournisseur.RoleTiers = Parametres.Tiers.EnumRoleTiers.Fournisseur;
            fournisseur.CodePostal = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal);
            fournisseur.Commune = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueAdresse.Commune);
            fournisseur.Commentaire = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire);
            fournisseur.EstVisibleDansListes = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes);

            return fournisseur;
        }

        /// <summary>
        /// Prépare une requête spécifique retourner les l'ensemble des fournisseurs personne physique
        /// </summary>
        /// <param name="filtres">Filtre.</param>
        /// <returns>Un SELECT SQL.</returns>
        private static string GetSqlLireListeTiersInfosListePersonnePhysique(Parametres.Tiers.FiltreTiersListe filtres)
        {
            // Requête
            string requeteLigne = "SELECT " + 
                               "F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name + ", " + 
                               "F." + DbDescription.DbDescription.CFGIP.VueFournisseur.Code.Name + ", " + 
                               "T." + DbDescription.DbDescription.CFGIP.VueTitre.LibelleListe.Name + ", " + 
                               "PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + ", " + 
                               "PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name + ", " +
                               "A." + DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal.Name + ", " +
                               "A." + DbDescription.DbDescription.CFGIP.VueAdresse.Commune.Name + ", " +
                               "FC." + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire.Name + ", " + 
                               "F." + DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes.Name +
                               " FROM " + DbDescription.DbDescription.CFGIP.VueFournisseur.SqlName + " F " +
                               " INNER JOIN " + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName + " PP " +
                               // Jointure sur le domaine
                               " ON PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name +
                               // Jointure sur le TiersId
                               " AND PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name +
                               " INNER JOIN " + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SqlName + " PPD " + 
                               " ON PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name + " = PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name +
                               " AND PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.Name + " = PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name +
                               " AND PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name + " = PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name +
                               " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueAdresse.SqlName + " A " +
                               " ON A." + DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name +
                               " AND A." + DbDescription.DbDescription.CFGIP.VueAdresse.Id.Name + " = PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId.Name +
                               " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueTitre.SqlName + " T " +
                               " ON T." + DbDescription.DbDescription.CFGIP.VueTitre.DomaineId.Name + " = PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name +
                               " AND T." + DbDescription.DbDescription.CFGIP.VueTitre.Id.Name + " = PPD." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name +
                               " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.SqlName + " FC " + 
                               " ON FC." + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name +
                               " AND FC." + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.FournisseurTiersId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name
                              ;
            // On rajoute la jointure avec VueTiers que s'il y à un numéro de téléphone dans le filtre.
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                // This join is added only with a phone filter, because only that filter refers to
                // alias C. VueTiers links the supplier to its coordinates row. The same Telephone
                // test guards both the join and the condition below and must stay identical, or
                // the SQL would name a missing alias.
                requeteLigne = requeteLigne + " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueTiers.SqlName + " TIERS " +
                                              " ON TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name + 
                                              " AND TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.Id.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name +
                                              " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueCoordonnees.SqlName + " C " +
                                              " ON C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.Name +
                                              " AND C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.Id.Name + " = TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.CoordonneesId.Name;
            }
            // Filtre que sur le domaineId
            requeteLigne = requeteLigne + " WHERE F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name + " = @CFGIP_VueFournisseur_DomaineId";
            // Filtre Code
            if (!filtres.Code.IsNullOrEmpty())
            {
                // Code uses LIKE with a value bound as %text%. For example, "AB" matches "XAB1",
                // and any % or _ typed by the user acts as a wildcard.
                requeteLigne = requeteLigne + " AND (F." + DbDescription.DbDescription.CFGIP.VueFournisseur.Code.Name + " like @Code)";
            }
            // Filtre nom
            if (!filtres.Nom.IsNullOrEmpty())
            {
                // The name test is on PP's birth name only, never on PPD's usage name, even though
                // the mapper displays the usage name when the birth name is blank.
                requeteLigne = requeteLigne + " AND (PP." + DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name + " like @Nom)";
            }
            // Filtre CP
            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                // Postal code uses LIKE with only a trailing % (see
                // SetParamLireListeTiersInfosListe). "75" matches "75001" but not "10075".
                requeteLigne = requeteLigne + " AND (A." + DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal.Name + " like @CodePostal)";
            }
            // Filtre Commune
            if (!filtres.Commune.IsNullOrEmpty())
            {
                // Commune is bound as %text%, so a fragment anywhere in the name matches.
                // Suppliers with no address row drop out once this filter applies.
                requeteLigne = requeteLigne + " AND (A." + DbDescription.DbDescription.CFGIP.VueAdresse.Commune.Name + " like @Commune)";
            }
            // Filtre Téléphone
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                // The phone value matches either the landline or the mobile column. Suppliers with
                // no coordinates row have nulls there and are excluded once this filter applies.
                requeteLigne = requeteLigne + " AND ((C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " like @Telephone)" + " OR (C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " like @Telephone))";
            }
            // filtre Compte
            if (!filtres.Compte.IsNullOrEmpty())
            {
                // The account filter is an exact match, written as a correlated IN subquery on the
                // account view. A supplier is kept when any of its links carries the account
                // number, and it is never duplicated by several links.
                requeteLigne = requeteLigne + " AND (F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name + " IN (" +
                                              "SELECT FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name + 
                                              " FROM " + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.SqlName + " FCOMPTE" +
                                              " WHERE FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name +
                                              " AND FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name + 
                                              " AND FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name + " = @Compte))";
            }


            // The perimeter condition is always appended, whatever the filters. The table
            // parameter must be present on every command run with this SQL.
            requeteLigne = requeteLigne + " AND (F." + DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))";

            // The inner joins keep only suppliers that are natural persons and have a description
            // row. ADate = DerniereDescriptionADate picks the latest description. Address, title
            // and comment are left joins, so suppliers lacking them still appear, with empty
            // values.
            return requeteLigne;
        }

        /// <summary>
        /// Ajoute les parametres à une commande cf. GetSqlLireListeTiersInfosListe
        /// </summary>
        /// <param name="command">La commande.</param>
        /// <param name="filtres">La liste des filtres.</param>
        /// <param name="listePerimetreId">Liste des périmètres du dossier</param>
        private static void SetParamLireListeTiersInfosListe(DataAccessCommand command, Parametres.Tiers.FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            // Each optional parameter is bound only under the same non-empty test the builders use
            // to add its condition. Binding one without the other would leave a condition without
            // a value, or send a parameter the SQL never uses.
            command.SetParam(DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId, ServiceContext.Current.DomainId);
            if (!filtres.Code.IsNullOrEmpty())
            {
                // Code, Nom, Commune and Telephone are wrapped as %text% for contains matching.
                // For example, Nom "Mar" matches both "Martin" and "Lamar".
                command.SetParam("@Code", "%" + filtres.Code + "%");
            }
            if (!filtres.Nom.IsNullOrEmpty())
            {
                command.SetParam("@Nom", "%" + filtres.Nom + "%");
            }
            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                // The postal code gets only a trailing %, making it a prefix match, unlike the
                // other text filters.
                command.SetParam("@CodePostal", filtres.CodePostal + "%");
            }
            if (!filtres.Commune.IsNullOrEmpty())
            {
                command.SetParam("@Commune", "%" + filtres.Commune + "%");
            }
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                command.SetParam("@Telephone", "%" + filtres.Telephone + "%");
            }
            if (!filtres.Compte.IsNullOrEmpty())
            {
                // The account number is bound as given, with no wildcard, for the equality inside
                // the account subquery.
                command.SetParam("@Compte", filtres.Compte);
            }

            // The perimeter table is always added, because both generated queries always end with
            // the IN (SELECT Value FROM @ListePerimetreId) condition.
            SetParamListePerimetreId(command, listePerimetreId);
        }

        /// <summary>
        /// Ajoute le paramètre table contenant la liste des périmètres
        /// </summary>
        /// <param name="command">comande.</param>
        /// <param name="listePerimetreId">liste des périmètre auquel le dossier à accès</param>
        private static void SetParamListePerimetreId(DataAccessCommand command, List<Guid> listePerimetreId)
        {
            // The method builds a table-valued parameter: one SqlDataRecord per perimeter id. Each
            // record has the single uniqueidentifier column Value that the queries read. Duplicate
            // ids in the input give duplicate rows.
            List<SqlDataRecord> list = new List<SqlDataRecord>();

            SqlMetaData[] metaData = new SqlMetaData[] {
               new SqlMetaData("Value", SqlDbType.UniqueIdentifier)
            };

            foreach (Guid perimetreId in listePerimetreId)
            {
                SqlDataRecord record = new SqlDataRecord(metaData);
                // Ordinal 0 is the only column declared in metaData, the Value column.
                record.SetGuid(0, perimetreId);
                list.Add(record);
            }

            SqlParameter param = new SqlParameter("ListePerimetreId", SqlDbType.Structured);
            param.Direction = ParameterDirection.Input;
            // TypeName must name a table type declared in the database whose only column is a
            // uniqueidentifier matching Value.
            param.TypeName = "IW.TypeTableGuid";
            // An empty list is sent as null instead of an empty record list. SqlClient rejects a
            // SqlDataRecord sequence with no records for a structured parameter and expects null
            // to send a table with no rows.
            param.Value = list.Count > 0 ? list : null;
            // The parameter is added directly as a SqlParameter rather than through SetParam,
            // because it needs the structured type and a type name.
            command.Parameters.Add(param);
        }

        /// <summary>
        /// Extrait les informations d'un fournisseur entreprise à partir du datareader
        /// </summary>
        /// <param name="reader">Résultat du Select</param>
        /// <returns>Un fournisseur contenant les informations</returns>
        private static TiersInfosListe ObtenirTiersInfosListeEntrepriseDepuisDataReader(DataAccessReaderResult reader)
        {
            // This mapper has the same shape as the natural-person one, but the name is the
            // company description's Denomination, with no fallback when it is blank.
            TiersInfosListe fournisseur = new TiersInfosListe();
            fournisseur.Id = reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId);
            fournisseur.CodeTiers = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseur.Code);
            fournisseur.Titre = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueTitre.LibelleListe);
            fournisseur.NomDenomination = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
            fournisseur.RoleTiers = Parametres.Tiers.EnumRoleTiers.Fournisseur;
            fournisseur.CodePostal = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal);
            fournisseur.Commune = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueAdresse.Commune);
            fournisseur.Commentaire = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire);
            fournisseur.EstVisibleDansListes = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes);
            return fournisseur;
        }

        /// <summary>
        /// Prépare une requête spécifique retourner les l'ensemble des fournisseur d'entreprise
        /// </summary>
        /// <param name="filtres">La liste des filtres.</param>
        /// <returns>Renvoi du SQL</returns>
        private static string GetSqlLireListeTiersInfosListeEntreprise(Parametres.Tiers.FiltreTiersListe filtres)
        {
            // Requête
            string requeteLigne = "SELECT " + 
                               "F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name + ", " +
                               "F." + DbDescription.DbDescription.CFGIP.VueFournisseur.Code.Name + ", " +
                               "T." + DbDescription.DbDescription.CFGIP.VueTitre.LibelleListe.Name + ", " +
                               "ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + ", " +
                               "A." + DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal.Name + ", " +
                               "A." + DbDescription.DbDescription.CFGIP.VueAdresse.Commune.Name + ", " +
                               "FC." + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.Commentaire.Name + ", " +
                               "F." + DbDescription.DbDescription.CFGIP.VueFournisseur.VisibleDansLesListes.Name +
                               " FROM " + DbDescription.DbDescription.CFGIP.VueFournisseur.SqlName + " F " +
                               " INNER JOIN " + DbDescription.DbDescription.CFGIP.VueEntrepriseV2.SqlName + " E " +
                               // Jointure sur le domaine
                               " ON E." + DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name +
                               // Jointure sur le TiersId
                               " AND E." + DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name +
                               " INNER JOIN " + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.SqlName + " ED " +
                               " ON ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name + " = E." + DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name +
                               " AND ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.Name + " = E." + DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name +
                               " AND ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name + " = E." + DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate.Name +
                               " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueAdresse.SqlName + " A " +
                               " ON A." + DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId.Name + " = ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name +
                               " AND A." + DbDescription.DbDescription.CFGIP.VueAdresse.Id.Name + " = ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId.Name +
                               " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueTitre.SqlName + " T " +
                               " ON T." + DbDescription.DbDescription.CFGIP.VueTitre.DomaineId.Name + " = ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name +
                               " AND T." + DbDescription.DbDescription.CFGIP.VueTitre.Id.Name + " = ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TitreId.Name +
                               " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.SqlName + " FC " + 
                               " ON FC." + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name +
                               " AND FC." + DbDescription.DbDescription.CFGIP.VueFournisseurCommentaire.FournisseurTiersId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name
                              ;
            // On rajoute la jointure avec VueTiers que s'il y à un numéro de téléphone dans le filtre.
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                // This join is added only with a phone filter, because only that filter refers to
                // alias C. The guard must stay identical to the one on the phone condition below.
                requeteLigne = requeteLigne + " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueTiers.SqlName + " TIERS " +
                                              " ON TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name + 
                                              " AND TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.Id.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name +
                                              " LEFT JOIN " + DbDescription.DbDescription.CFGIP.VueCoordonnees.SqlName + " C " +
                                              " ON C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.DomaineId.Name + " = TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.Name +
                                              " AND C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.Id.Name + " = TIERS." + DbDescription.DbDescription.CFGIP.VueTiers.CoordonneesId.Name;
            }
            // Filtre que sur le domaineId
            requeteLigne = requeteLigne + " WHERE F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name + " = @CFGIP_VueFournisseur_DomaineId";
            // Filtre Code
            if (!filtres.Code.IsNullOrEmpty())
            {
                // Code uses the same contains match as in the natural-person query, bound as
                // %text%.
                requeteLigne = requeteLigne + " AND (F." + DbDescription.DbDescription.CFGIP.VueFournisseur.Code.Name + " like @Code)";
            }
            // Filtre nom
            if (!filtres.Nom.IsNullOrEmpty())
            {
                // The name filter tests the company's Denomination from its latest description
                // row, the same column that the mapper displays.
                requeteLigne = requeteLigne + " AND (ED." + DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + " like @Nom)";
            }
            // Filtre CP
            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                requeteLigne = requeteLigne + " AND (A." + DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal.Name + " like @CodePostal)";
            }
            // Filtre Commune
            if (!filtres.Commune.IsNullOrEmpty())
            {
                requeteLigne = requeteLigne + " AND (A." + DbDescription.DbDescription.CFGIP.VueAdresse.Commune.Name + " like @Commune)";
            }
            // Filtre Téléphone
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                requeteLigne = requeteLigne + " AND ((C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " like @Telephone)" + " OR (C." + DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " like @Telephone))";
            }
            // filtre Compte
            if (!filtres.Compte.IsNullOrEmpty())
            {
                // The account filter is an exact match in a correlated subquery, so a supplier
                // with several links to the account still appears once.
                requeteLigne = requeteLigne + " AND (F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name + " IN (" +
                                              "SELECT FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name + 
                                              " FROM " + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.SqlName + " FCOMPTE" +
                                              " WHERE FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.DomaineId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.DomaineId.Name + 
                                              " AND FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.FournisseurTiersId.Name + " = F." + DbDescription.DbDescription.CFGIP.VueFournisseur.TiersId.Name + 
                                              " AND FCOMPTE." + DbDescription.DbDescription.CFGIP.VueFournisseurCompte.NumeroCompte.Name + " = @Compte))";
            }

            // This is the same mandatory perimeter condition as in the natural-person query. Both
            // commands receive the table parameter from SetParamLireListeTiersInfosListe.
            requeteLigne = requeteLigne + " AND (F." + DbDescription.DbDescription.CFGIP.VueFournisseur.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))";

            // The inner joins keep only suppliers that are companies and have a description row,
            // picking the row dated at DerniereDescriptionADate. The address is the one referenced
            // by SiegeSocialId. Address, title and comment are left joins that may yield empty
            // values.
            return requeteLigne;
        }

        #endregion
    }
}
