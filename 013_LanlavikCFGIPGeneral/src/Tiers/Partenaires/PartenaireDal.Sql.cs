/*
 * Reads and writes partner data in SQL: private helpers build the queries on the type-convention,
 * OGA partner-tier and partner-type-convention views and turn reader rows into objects, while
 * public methods call stored procedures to add, change or remove comments and accounts and run
 * queries for comments, accounts, fiscal-visa memberships and attestation counters. Every public
 * method follows one pattern: create a BusinessResult, open a CFGIPDataAccessSession bound to that
 * result, run a single command, call Complete only when the result reports success, then return
 * the result. Query scoping comes from ServiceContext.Current.DomainId where it is bound here.
 * Some list reads send the partner ids to the database as a table parameter, while others read
 * every row the query returns and keep only the ids the caller asked for, in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>DAL des partenaires en Sql</summary>
    internal static partial class PartenaireDalSql
    {
        #region Fonctions privées

        #region TypeConvention

        /// <summary>Obtenir la requete select avec le where pour obtenir les infos des type convention</summary>
        /// <returns>La requete Sql</returns>
        private static string GetSqlTypeConvention()
        {
            // Selects the nine type-convention columns that RemplirTypeConvention reads back, so a
            // column added to the mapping must also be added here or the reader lookup will have
            // nothing to find.
            string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueTypeConvention,
                                                             DbDescription.CFGIP.VueTypeConvention.Id,
                                                             DbDescription.CFGIP.VueTypeConvention.DateDebut,
                                                             DbDescription.CFGIP.VueTypeConvention.DateFin,
                                                             DbDescription.CFGIP.VueTypeConvention.TypeFluxId,
                                                             DbDescription.CFGIP.VueTypeConvention.PartenaireEDIId,
                                                             DbDescription.CFGIP.VueTypeConvention.TiersDeclarantId,
                                                             DbDescription.CFGIP.VueTypeConvention.EmetteurId,
                                                             DbDescription.CFGIP.VueTypeConvention.Code,
                                                             DbDescription.CFGIP.VueTypeConvention.Libelle);

            // The condition part is built from Id and DomaineId, so a command running this SQL has
            // to supply a value for both of those conditions before it executes.
            string queryWhere = WhereQueryHelper.CreateParamConditionWhereClause(
                                                         DbDescription.CFGIP.VueTypeConvention.Id,
                                                         DbDescription.CFGIP.VueTypeConvention.DomaineId);

            // The select and the condition clause are built separately and simply concatenated, so
            // the where helper output must be usable directly after the select text.
            return sql + queryWhere;
        }

        /// <summary>Remplit un type convention avec les infos du reader</summary>
        /// <param name="reader">Le reader des infos du type convention</param>
        /// <returns>Le type convention</returns>
        private static TypeConvention RemplirTypeConvention(DataAccessReaderResult reader)
        {
            // Id and TypeFlux are read as non-nullable values, so a row with NULL in either column
            // cannot be mapped. The three linked ids and both dates use nullable reads, so a NULL
            // there becomes null on the object rather than Guid.Empty or DateTime.MinValue.
            return new TypeConvention
            {
                  Id                    = reader.GetGuidValue(DbDescription.CFGIP.VueTypeConvention.Id)
                , TypeFlux              = reader.GetEnumValue<TypeFlux>(DbDescription.CFGIP.VueTypeConvention.TypeFluxId)
                , PartenaireEDIId       = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTypeConvention.PartenaireEDIId)
                , TiersDeclarantId      = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTypeConvention.TiersDeclarantId)
                , EmetteurId            = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueTypeConvention.EmetteurId)
                , Code                  = reader.GetStringValue(DbDescription.CFGIP.VueTypeConvention.Code)
                , Libelle               = reader.GetStringValue(DbDescription.CFGIP.VueTypeConvention.Libelle)
                , DateDebut             = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VueTypeConvention.DateDebut)
                , DateFin               = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VueTypeConvention.DateFin)
            };
        }

        #endregion

        #region Partenaire Tiers OGA

        /// <summary>Obtenir la requete select avec le where pour obtenir les infos des partenaires tiers OGA</summary>
        /// <returns>La requete Sql</returns>
        private static string GetSqlPartenaireTiersOGA()
        {
            // Selects the five OGA partner-tier columns that RemplirPartenaireTiersOGA maps. The
            // view's DomaineId is used only in the condition below and is not returned.
            string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VuePartenaireTiersOGA,
                                                             DbDescription.CFGIP.VuePartenaireTiersOGA.PartenaireEntrepriseTiersId,
                                                             DbDescription.CFGIP.VuePartenaireTiersOGA.TiersId,
                                                             DbDescription.CFGIP.VuePartenaireTiersOGA.DateDebutAdhesion,
                                                             DbDescription.CFGIP.VuePartenaireTiersOGA.DateFinAdhesion,
                                                             DbDescription.CFGIP.VuePartenaireTiersOGA.NumeroAdherent);

            // Filters on DomaineId, the partner id and the tiers id together, so all three values
            // must be bound on the command that runs this SQL.
            string queryWhere = WhereQueryHelper.CreateParamConditionWhereClause(
                                                         DbDescription.CFGIP.VuePartenaireTiersOGA.DomaineId,
                                                         DbDescription.CFGIP.VuePartenaireTiersOGA.PartenaireEntrepriseTiersId,
                                                         DbDescription.CFGIP.VuePartenaireTiersOGA.TiersId);

            // As for type conventions, the final SQL is the select followed directly by the
            // generated condition clause.
            return sql + queryWhere;
        }

        /// <summary>Remplit un partenaire tiers OGA avec les infos du reader</summary>
        /// <param name="reader">Le reader des infos du partenaire tiers OGA</param>
        /// <returns>Le partenaire tiers OGA</returns>
        private static PartenaireTiers RemplirPartenaireTiersOGA(DataAccessReaderResult reader)
        {
            // The partner and tiers ids are required values, while both membership dates may be
            // NULL. The view's NumeroAdherent column is stored in the NumeroAgrement property, so
            // the names differ between the view and the object.
            return new PartenaireTiers
            {
                  PartenaireId          = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersOGA.PartenaireEntrepriseTiersId)
                , TiersId               = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersOGA.TiersId)
                , DateDebutAdhesion     = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersOGA.DateDebutAdhesion)
                , DateFinAdhesion       = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersOGA.DateFinAdhesion)
                , NumeroAgrement        = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireTiersOGA.NumeroAdherent)
            };
        }

        #endregion

        #region Lire Liste Partenaire Type Convention

        /// <summary>Obtenir la requete Sql de la liste des partenaire type convention</summary>
        /// <returns>La requete Sql</returns>
        private static string GetSqlLireListePartenaireTypeConvention()
        {
            // Selects the link between a convention type and a partner together with its validity
            // dates. There is no WHERE clause, because the filtering is done by the join appended
            // below.
            string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VuePartenaireTypeConvention,
                                                             DbDescription.CFGIP.VuePartenaireTypeConvention.TypeConventionId,
                                                             DbDescription.CFGIP.VuePartenaireTypeConvention.PartenaireId,
                                                             DbDescription.CFGIP.VuePartenaireTypeConvention.DateDebut,
                                                             DbDescription.CFGIP.VuePartenaireTypeConvention.DateFin);

            // Restricts rows with an INNER JOIN on the @ListePartenaireId table parameter rather
            // than a WHERE list, so only rows whose PartenaireId is one of the supplied ids
            // survive. The domain test is placed in the same ON clause, which for an inner join
            // filters the same way a WHERE would. For example, with ids A and B sent, rows for
            // partner C in the same domain are dropped. InvariantCulture keeps the formatting
            // independent of the server locale.
            string queryWhereList = string.Format(CultureInfo.InvariantCulture,
                                                   " INNER JOIN @ListePartenaireId AS partenaireId ON {0} = partenaireId.Id" +
                                                                                  " AND {1} = " + DbDescription.CFGIP.VuePartenaireTypeConvention.DomaineId.ParameterName,
                                                   DbDescription.CFGIP.VuePartenaireTypeConvention.PartenaireId.Name,
                                                   DbDescription.CFGIP.VuePartenaireTypeConvention.DomaineId.Name);

            // Orders the rows by PartenaireId, so a caller reading sequentially gets all rows for
            // one partner together before the next partner's rows.
            string queryOrder = string.Format(CultureInfo.InvariantCulture,
                                              " ORDER BY {0}",
                                              DbDescription.CFGIP.VuePartenaireTypeConvention.PartenaireId.SqlName);

            // The three pieces must stay in this order (select, join, then ORDER BY) for the SQL
            // to be valid.
            return sql + queryWhereList + queryOrder;
        }

        /// <summary>Définir les paramètres à utiliser pour lire plusieurs
        /// types de convention depuis la base de données</summary>
        /// <param name="commande">Commande devant être exécutée</param>
        /// <param name="listePartenaireId">Liste des partenaires</param>
        private static void SetParamLireListePartenaireTypeConvention(DataAccessCommand commande,
                                                                      List<Guid> listePartenaireId)
        {
            // The domain always comes from the current service context rather than from the
            // caller, so the query only sees rows for the active domain.
            commande.SetParam(DbDescription.CFGIP.VuePartenaireTypeConvention.DomaineId,
                              ServiceContext.Current.DomainId);

            // The parameter name must match "@ListePartenaireId" in the join text built by
            // GetSqlLireListePartenaireTypeConvention exactly, or the table parameter will not
            // bind to the query.
            DalHelper.AffecteParametre(listePartenaireId, "@ListePartenaireId", commande);
        }


        #endregion

        #endregion

        #region fonctions internes

        #region Ajouter compte

        /// <summary>Ajoute un compte pour un tiers</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <param name="numeroCompte">Le compte</param>
        /// <returns>Le resultat de la méthode</returns>
        public static BusinessResult AjouterPartenaireCompte(Guid partenaireId, string numeroCompte)
        {
            // The result is handed to the session below so that errors raised during execution can
            // be recorded on it. That recorded outcome is what the IsSuccess check later relies
            // on.
            BusinessResult result = new BusinessResult();

            // TransactionScopeOption.Required makes the session join a caller's ambient
            // transaction if one exists, so a surrounding unit of work also decides whether the
            // insert is kept.
            using (var session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, result))
            {
                // The stored procedure is called by name, and SetParamEnregistrerPartenaireCompte
                // must provide exactly the parameters that procedure expects.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.PartenaireCompteAjouter"))
                {
                    PartenaireDalSql.SetParamEnregistrerPartenaireCompte(command, partenaireId, numeroCompte);

                    //appel du sp
                    command.ExecuteNonQuery();
                }

                // Complete is reached only on success. If it is skipped, the session is disposed
                // without completing, so the Required transaction does not commit the insert.
                if (result.IsSuccess)
                {
                    // on valide les modifications
                    session.Complete();
                }

                // The result is returned from inside the using block, so the session is disposed
                // after the return value has been decided.
                return result;
            }
        }

        #endregion

        #region Ajouter un commentaire

        /// <summary>Ajoute le commentaire d'un partenaire</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <param name="commentaire">Le commentaire</param>
        /// <returns>Le résultat de la méthode</returns>
        public static BusinessResult AjouterPartenaireCommentaire(Guid partenaireId, string commentaire)
        {
            // Same transactional pattern as account creation, applied to the partner's comment.
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, result))
            {
                // Adding and modifying a comment share one parameter setter and differ only in the
                // stored procedure they call.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.PartenaireCommentaireAjouter"))
                {
                    PartenaireDalSql.SetParamEnregistrerPartenaireCommentaire(command, partenaireId, commentaire);

                    //appel du sp
                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    // on valide les modifications
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Modifier un commentaire

        /// <summary>Modifie le commentaire d'un partenaire</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <param name="commentaire">Le commentaire</param>
        /// <returns>Le resultat de la methode</returns>
        public static BusinessResult ModifierPartenaireCommentaire(Guid partenaireId, string commentaire)
        {
            // Updates the existing comment inside a Required transaction. Whether a comment
            // already exists is not checked here; ExistePartenaireCommentaire can be used to test
            // that first.
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, result))
            {
                // Calls the modify procedure with the same partner id and text parameters as the
                // add procedure, through SetParamEnregistrerPartenaireCommentaire.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.PartenaireCommentaireModifier"))
                {
                    PartenaireDalSql.SetParamEnregistrerPartenaireCommentaire(command, partenaireId, commentaire);

                    //appel du sp
                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    // on valide les modifications
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Supprimer un commentaire

        /// <summary>Supprime le commentaire d'un partenaire</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <returns>Le resultat de la methode</returns>
        public static BusinessResult SupprimerPartenaireCommentaire(Guid partenaireId)
        {
            // Deletion needs only the partner id, so it uses its own parameter setter that takes
            // no comment text.
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, result))
            {
                // The outcome of the delete is reported only through result. No row count is read
                // from ExecuteNonQuery.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.PartenaireCommentaireSupprimer"))
                {
                    PartenaireDalSql.SetParamSupprimerPartenaireCommentaire(command, partenaireId);

                    //appel du sp
                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    // on valide les modifications
                    session.Complete();
                }

                return result;
            }

        }

        #endregion

        #region Supprimer un compte

        /// <summary>Supprime un compte pour un tiers</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <param name="numeroCompte">Le compte</param>
        /// <returns>Le resultat de la méthode</returns>
        public static BusinessResult SupprimerPartenaireCompte(Guid partenaireId, string numeroCompte)
        {
            // Removes one account for the partner. Both the partner id and the account number are
            // passed, so only that pairing is targeted.
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, result))
            {
                // Mirrors AjouterPartenaireCompte with the delete procedure and the
                // SetParamSupprimerPartenaireCompte parameter setter.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.PartenaireCompteSupprimer"))
                {
                    PartenaireDalSql.SetParamSupprimerPartenaireCompte(command, partenaireId, numeroCompte);

                    //appel du sp
                    command.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    // on valide les modifications
                    session.Complete();
                }

                return result;
            }

        }

        #endregion

        #region Lire un commentaire

        /// <summary>Lire le commentaire associé au partenaire</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <returns>Le résultat de la méthode</returns>
        public static BusinessResult<string> LirePartenaireCommentaire(Guid partenaireId)
        {
            // Value keeps its default, null for a string, when the partner has no comment row.
            BusinessResult<string> result = new BusinessResult<string>();
            string sql = PartenaireDalSql.GetSqlLirePartenaireCommentaire();

            // This read-only session is opened without a transaction option but still follows the
            // same Complete-on-success rule as the write methods.
            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    PartenaireDalSql.SetParamLirePartenaireCommentaire(cmd, partenaireId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Only the first row is used, so if the query returned several rows for
                        // the partner, the rest would be ignored.
                        if (reader.Read())
                        {
                            result.Value = PartenaireDalSql.ObtenirPartenaireCommentaireDepuisDataReader(reader);
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Lire liste commentaire

        /// <summary>Lire la liste de commentaire pour une liste de partenaire</summary>
        /// <param name="listePartenaireId">La liste des partenaires</param>
        /// <returns>Le résultat de la méthode</returns>
        public static BusinessResult<Dictionary<Guid, string>> LireListePartenaireCommentaire(HashSet<Guid> listePartenaireId)
        {
            // Value starts as an empty dictionary, so callers get an empty map rather than null
            // when no partner in the set has a comment, including when the set itself is empty.
            BusinessResult<Dictionary<Guid, string>> result = new BusinessResult<Dictionary<Guid, string>>();
            result.Value = new Dictionary<Guid, string>();

            string sql = PartenaireDalSql.GetSqlLireListePartenaireCommentaire();
            // Declared outside the loop and overwritten on every row. It only holds the id of the
            // row currently being read.
            Guid partenaireId = Guid.Empty;

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    // The command receives no partner ids, so the database returns comment rows
                    // regardless of the requested set, and the set is applied in memory below.
                    PartenaireDalSql.SetParamLireListePartenaireCommentaire(cmd);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The id is read by column name so it can be tested against the
                            // caller's HashSet, where Contains is a constant-time lookup per row.
                            partenaireId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireCommentaire.PartenaireEntrepriseTiersId.Name);
                            if (listePartenaireId.Contains(partenaireId))
                            {
                                // Dictionary.Add throws ArgumentException on a repeated key, so
                                // this relies on there being at most one comment row per partner
                                // among the matching rows.
                                result.Value.Add(partenaireId, reader.GetStringValue(DbDescription.CFGIP.VuePartenaireCommentaire.Commentaire.Name));
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Lire la liste de visa fiscal

        /// <summary>Lire la liste des adhésions des visa fiscales pour une liste de partenaire</summary>
        /// <param name="listePartenaireId">La liste de partenaire</param>
        /// <param name="idEntreprise">L'Id du dossier</param>
        /// <returns>Le resultat de la méthode</returns>
        public static BusinessResult<Dictionary<Guid, List<AdhesionVisaFiscal>>> LireListeAdhesionVisaFiscal(List<Guid> listePartenaireId, Guid? idEntreprise)
        {
            // Value starts empty, so a partner without any membership simply has no key in the
            // result rather than an empty list.
            BusinessResult<Dictionary<Guid, List<AdhesionVisaFiscal>>> result = new BusinessResult<Dictionary<Guid, List<AdhesionVisaFiscal>>>();
            result.Value = new Dictionary<Guid, List<AdhesionVisaFiscal>>();

            // The SQL text is built from idEntreprise as well, so the parameter binding below must
            // stay consistent with the query that value produces.
            string sql = PartenaireDalSql.GetSqlLireListeAdhesionVisaFiscal(idEntreprise);
            Guid partenaireEntrepriseTiersId = Guid.Empty;

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    // The domain from the service context is bound on every call, whatever
                    // idEntreprise is.
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId, ServiceContext.Current.DomainId);
                    // The TiersId parameter is bound only when idEntreprise passes IsNullOrEmpty,
                    // which limits the rows to that dossier. Otherwise memberships are read for
                    // all tiers.
                    if (!idEntreprise.IsNullOrEmpty())
                    {
                        cmd.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId, idEntreprise.Value);
                    }

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows are read for every partner the query returns. listePartenaireId
                            // is a List, so each Contains check below scans it from the start.
                            partenaireEntrepriseTiersId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name);

                            // Rows for partners the caller did not ask for are skipped without
                            // being mapped.
                            if (listePartenaireId.Contains(partenaireEntrepriseTiersId))
                            {
                                // Creates the partner's list on the first matching row, so the Add
                                // below always finds an entry. For example, three rows for partner
                                // A give one key A with three memberships.
                                if (!result.Value.ContainsKey(partenaireEntrepriseTiersId))
                                {
                                    result.Value.Add(partenaireEntrepriseTiersId, new List<AdhesionVisaFiscal>());
                                }

                                // PartenaireCECTiersId is read from the same column as the
                                // dictionary key. Register number, signature date and effective
                                // signature date are read as non-nullable values, while the two
                                // termination dates may be NULL.
                                result.Value[partenaireEntrepriseTiersId].Add(new AdhesionVisaFiscal
                                {
                                    PartenaireCECTiersId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name),
                                    TiersId              = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId.Name),
                                    NumeroRegistre       = reader.GetValue<Int32>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.Name),
                                    DateResiliation      = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation.Name),
                                    DateSignature        = reader.GetValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature.Name),
                                    DateEffetResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation.Name),
                                    DateEffetSignature   = reader.GetValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature.Name),
                                });
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Lire la liste de compteur d'attestation

        /// <summary>Lire la liste des partenaires tiers compteur attestations</summary>
        /// <param name="listePartenaireId">La liste des partenaires</param>
        /// <returns>Le résultat de lecture</returns>
        public static BusinessResult<Dictionary<Guid, List<CompteurAttestationVisaFiscal>>> LireListeCompteurAttestationPartenaire(List<Guid> listePartenaireId)
        {
            // Groups attestation counters by partner. The partner ids are sent as a table
            // parameter rather than being filtered in memory.
            BusinessResult<Dictionary<Guid, List<CompteurAttestationVisaFiscal>>> result = new BusinessResult<Dictionary<Guid, List<CompteurAttestationVisaFiscal>>>();
            result.Value = new Dictionary<Guid, List<CompteurAttestationVisaFiscal>>();

            // The SQL comes from GetSqlLireListePartenaireListeCompteurAttestation. Its parameter
            // names must match "ListeIdParternaire" and the DomaineId parameter bound here.
            string sql = PartenaireDalSql.GetSqlLireListePartenaireListeCompteurAttestation();

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    // Ajoute la table param
                    DalHelper.AffecteParametre(listePartenaireId, "ListeIdParternaire", cmd);

                    // The domain is bound after the table parameter. Both must be set before
                    // ExecuteReader.
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The id is read fresh for each row. Every row is kept under its
                            // partner, with no membership test against the input list.
                            Guid idPartenaire = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId.Name);

                            // Lazily creates the partner's list so the count check below always
                            // has a list to read.
                            if (!result.Value.ContainsKey(idPartenaire))
                            {
                                result.Value.Add(idPartenaire, new List<CompteurAttestationVisaFiscal>());
                            }

                            // Keeps at most four counters per partner, taking them in the order
                            // the reader returns them. For example, six rows for partner A keep
                            // only the first four, so which years survive depends on the query's
                            // ordering.
                            if (result.Value[idPartenaire].Count < 4)
                            {
                                result.Value[idPartenaire].Add(
                                        new CompteurAttestationVisaFiscal
                                        {
                                            AnneeCloture = reader.GetValue<Int32>(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.AnneeCloture.Name),
                                            DernierNumeroAttestationUtilise = reader.GetValue<Int32>(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DernierNumeroAttestation.Name)
                                        }
                                    );
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        /// <summary>Lire la liste des partenaires tiers compteur attestations</summary>
        /// <param name="partenaireId">L'id du partenaire</param>
        /// <returns>Le résultat de lecture</returns>
        public static BusinessResult<List<CompteurAttestationVisaFiscal>> LireListeCompteurAttestationPartenaire(Guid partenaireId)
        {
            // Single-partner counterpart of the list version, but with no four-row cap: every
            // counter row returned is kept.
            BusinessResult<List<CompteurAttestationVisaFiscal>> result = new BusinessResult<List<CompteurAttestationVisaFiscal>>();
            result.Value = new List<CompteurAttestationVisaFiscal>();

            // Uses a separate SQL builder filtered on one partner id, rather than the
            // table-parameter query used for the list version.
            string sql = PartenaireDalSql.GetSqlLirePartenaireListeCompteurAttestation();

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    // Domain and partner id are both bound as plain parameters taken from the view
                    // description.
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId, partenaireId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row becomes one counter holding its closing year and the last
                            // attestation number used, appended in reader order.
                            result.Value.Add(
                                    new CompteurAttestationVisaFiscal
                                    {
                                        AnneeCloture = reader.GetValue<Int32>(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.AnneeCloture.Name),
                                        DernierNumeroAttestationUtilise = reader.GetValue<Int32>(DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DernierNumeroAttestation.Name)
                                    }
                                );
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Lire liste compte

        /// <summary>Lire la liste des comptes associés aux partenaires</summary>
        /// <param name="listePartenaireId">Liste des partenaires</param>
        /// <returns>Le résultat de la lecture</returns>
        public static BusinessResult<Dictionary<Guid, List<string>>> LireListePartenaireCompte(HashSet<Guid> listePartenaireId)
        {
            // Value starts as an empty dictionary, so partners without any account are absent from
            // the result rather than mapped to an empty list.
            BusinessResult<Dictionary<Guid, List<string>>> result = new BusinessResult<Dictionary<Guid, List<string>>>();
            result.Value = new Dictionary<Guid, List<string>>();

            // As with comments, the query takes no partner ids, and the requested set is applied
            // in memory.
            string sql = PartenaireDalSql.GetSqlLireListePartenaireListeCompte();
            Guid partenaireId = Guid.Empty;

            // The session is bound to result so read errors surface through IsSuccess instead of
            // leaving a half-filled value marked as successful.
            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    // Only shared parameters are set here. Restricting to the requested partners
                    // happens in the loop below.
                    PartenaireDalSql.SetParamLireListePartenaireListeCompte(cmd);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The partner id of each row is tested against the caller's HashSet
                            // before anything else is read from that row.
                            partenaireId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId.Name);
                            if (listePartenaireId.Contains(partenaireId))
                            {
                                // Creates the list on a partner's first account. Later rows for
                                // that partner append to it, so a partner with two accounts ends
                                // up with two numbers in one list.
                                if (!result.Value.ContainsKey(partenaireId))
                                {
                                    result.Value.Add(partenaireId, new List<string>());
                                }

                                // Account numbers are appended as strings in reader order, without
                                // any de-duplication.
                                result.Value[partenaireId].Add(reader.GetStringValue(DbDescription.CFGIP.VuePartenaireCompte.NumeroCompte.Name));
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #endregion

        #region Lire un partenaire commentaire

        /// <summary>Permet de savoir si un partenaire possède un commentaire</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <returns>Le résulat de la méthode </returns>
        public static BusinessResult<bool> ExistePartenaireCommentaire(Guid partenaireId)
        {
            // Reuses the SQL and parameters of LirePartenaireCommentaire but only tests for the
            // presence of a row, without reading its content.
            BusinessResult<bool> result = new BusinessResult<bool>();
            string sql = PartenaireDalSql.GetSqlLirePartenaireCommentaire();

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    PartenaireDalSql.SetParamLirePartenaireCommentaire(cmd, partenaireId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Value is true when the query returns at least one row and false when it
                        // returns none. The comment text itself is never read.
                        result.Value = reader.Read();
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #region Lire la liste des comptes d'un partenaire

        /// <summary>Lire la liste des comptes associés a un partenaire</summary>
        /// <param name="partenaireId">Le partenaire</param>
        /// <returns>Le résultat de la lecture</returns>
        public static BusinessResult<List<string>> LireListePartenaireCompte(Guid partenaireId)
        {
            // Single-partner account read. The partner id is bound as a parameter instead of
            // filtering rows in memory.
            BusinessResult<List<string>> result = new BusinessResult<List<string>>();
            string sql = PartenaireDalSql.GetSqlLireListePartenaireCompte();

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand cmd = session.CreateSqlCommand(sql))
                {
                    PartenaireDalSql.SetParamLireListePartenaireCompte(cmd, partenaireId);
                    
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // The list is created before the loop, so a partner with no accounts gets
                        // an empty list rather than null.
                        List<string> resultat = new List<string>();

                        while (reader.Read())
                        {
                            resultat.Add(PartenaireDalSql.ObtenirPartenaireCompteDepuisDataReader(reader));
                        }

                        // Value is assigned only after the loop ends, so it is never set to a
                        // partly filled list.
                        result.Value = resultat;
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }

                return result;
            }
        }

        #endregion
        #endregion

        #endregion
    }
}
