/*
 * Deletes a partner together with its dependent rows, checks whether a partner code or partner id
 * is referenced in the current domain, and adds, updates or removes partner/third-party links
 * along with their visa fiscal adhesions. Apart from the one-link overload, which delegates to the
 * list overload, each method opens a CFGIPDataAccessSession around the given connection, bound to
 * its own BusinessResult. Each method calls Complete only while that result still reports success.
 * Every statement issued here is keyed or filtered on ServiceContext.Current.DomainId as well as
 * on partner or third-party ids. Link updates flow from ModifieLienPartenaireTiers, which picks
 * the add or the modify procedure for each link, to ModifieLienPartenaireTiersEnBase. That method
 * writes the link, then replaces its visa fiscal adhesions by deleting them and recording the
 * supplied list again.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using CFGIP = global::Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP;

    internal static partial class PartenaireDalSql
    {
        /// <summary>
        /// Suppression d'un partenaire
        /// </summary>
        /// <param name="connexion">The connection.</param>
        /// <param name="idPartenaire">The id partenaire.</param>
        /// <returns>A BusinessResult</returns>
        internal static BusinessResult SupprimerPartenaire(ConnectBase connexion, Guid idPartenaire)
        {
            // Collects the outcome of every step, including nested helper calls merged into it,
            // and its IsSuccess decides whether each later step runs.
            BusinessResult result = new BusinessResult();

            // Each delete query is keyed on the partner id column and the domain column of its
            // table. The same field descriptions are reused below to bind the parameters. Note
            // that queryType targets the PartenaireBanque table.
            var queryType = DeleteQueryHelper.CreateDeleteQuery(CFGIP.PartenaireBanque, CFGIP.PartenaireBanque.PartenaireEntrepriseTiersId, CFGIP.PartenaireBanque.DomaineId);
            var queryCEC = DeleteQueryHelper.CreateDeleteQuery(CFGIP.PartenaireCEC, CFGIP.PartenaireCEC.PartenaireEntrepriseTiersId, CFGIP.PartenaireCEC.DomaineId);
            var queryEDI = DeleteQueryHelper.CreateDeleteQuery(CFGIP.PartenaireEDI, CFGIP.PartenaireEDI.PartenaireEntrepriseTiersId, CFGIP.PartenaireEDI.DomaineId);
            var queryOGA = DeleteQueryHelper.CreateDeleteQuery(CFGIP.PartenaireOGA, CFGIP.PartenaireOGA.PartenaireEntrepriseTiersId, CFGIP.PartenaireOGA.DomaineId);
            var queryPartenaire = DeleteQueryHelper.CreateDeleteQuery(CFGIP.Partenaire, CFGIP.Partenaire.EntrepriseTiersId, CFGIP.Partenaire.DomaineId);

            // Type convention links are removed first, before the session below is opened. On
            // failure the method returns at once, so none of the deletes below are issued.
            result.Merge(SupprimerPartenaireTypeConvention(connexion, idPartenaire));
            if (!result.IsSuccess)
                return result;

            // The session receives result, and Complete is reached only if no step has failed. If
            // a later step fails, the deletes already issued in this block are left without
            // Complete.
            using (CFGIPDataAccessSession dac = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand command = dac.CreateSqlCommand(queryType))
                {
                    // Binding the domain from ServiceContext limits each delete to rows of the
                    // current domain. A partner with no row in one of these tables simply deletes
                    // nothing there.
                    command.SetParam(CFGIP.PartenaireBanque.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(CFGIP.PartenaireBanque.PartenaireEntrepriseTiersId, idPartenaire);
                    command.ExecuteNonQuery();
                }

                using (DataAccessCommand command = dac.CreateSqlCommand(queryCEC))
                {
                    command.SetParam(CFGIP.PartenaireCEC.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(CFGIP.PartenaireCEC.PartenaireEntrepriseTiersId, idPartenaire);
                    command.ExecuteNonQuery();
                }

                using (DataAccessCommand command = dac.CreateSqlCommand(queryEDI))
                {
                    command.SetParam(CFGIP.PartenaireEDI.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(CFGIP.PartenaireEDI.PartenaireEntrepriseTiersId, idPartenaire);
                    command.ExecuteNonQuery();
                }

                using (DataAccessCommand command = dac.CreateSqlCommand(queryOGA))
                {
                    command.SetParam(CFGIP.PartenaireOGA.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(CFGIP.PartenaireOGA.PartenaireEntrepriseTiersId, idPartenaire);
                    command.ExecuteNonQuery();
                }

                // The comment and account helpers receive only the partner id, with null as the
                // second argument to the account helper, and their results are merged into result.
                var resultCommentaire = SupprimerPartenaireCommentaire(idPartenaire);
                result.Merge(resultCommentaire);

                if (result.IsSuccess)
                {
                    var resultCompte = SupprimerPartenaireCompte(idPartenaire, null);
                    result.Merge(resultCompte);

                    if (result.IsSuccess)
                    {
                        // The Partenaire row itself is removed last, after its banque, CEC, EDI
                        // and OGA rows, comments and accounts. It is removed only if the comment
                        // and account removals both succeeded.
                        using (DataAccessCommand command = dac.CreateSqlCommand(queryPartenaire))
                        {
                            command.SetParam(CFGIP.Partenaire.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(CFGIP.Partenaire.EntrepriseTiersId, idPartenaire);
                            command.ExecuteNonQuery();
                        }
                    }
                }

                // Any failure merged above skips Complete for all deletes issued in this session.
                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }
            
            return result;
        }

        /// <summary>
        /// Verifie si un code partenaire existe dans le domaine
        /// </summary>
        /// <param name="connexion">The connection.</param>
        /// <param name="codePartenaire">Code du partenaire</param>
        /// <returns>
        /// A BusinessResult
        /// </returns>
        internal static BusinessResult<bool> VerifieCodePartenaireUtilisee(ConnectBase connexion, string codePartenaire)
        {
            // Defaults to false, so a null count or a failed query still yields false.
            var result = new BusinessResult<bool>();
            result.Value = false;

            // Creation de la partie SELECT et Where de la requete 
            string sqlSelectQuery = SelectQueryHelper.CreeRequeteSelectCountSimple(CFGIP.VuePartenaire.Code);
            // The code condition comes first and the domain condition is appended with AND, so a
            // code used only in another domain does not count as used here.
            string sqlWhereClause = WhereQueryHelper.CreateParamConditionWhereClause(CFGIP.VuePartenaire.Code);
            sqlWhereClause = WhereQueryHelper.AddParamConditionToWhereClause(sqlWhereClause, CFGIP.VuePartenaire.DomaineId);

            // Execution de la requete
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand command = dac.CreateSqlCommand(sqlSelectQuery + sqlWhereClause))
                {
                    command.SetParam(CFGIP.VuePartenaire.Code, codePartenaire);
                    command.SetParam(CFGIP.VuePartenaire.DomaineId, ServiceContext.Current.DomainId);

                    using (var dcr = command.ExecuteScalar())
                    {
                        // Example: a count of 0 or null leaves Value false; a count of 2 sets it
                        // true. Any positive count is treated the same way.
                        var partenairesFiltres = dcr.CommandResultAsInt;

                        // Le resultat est normal : Il retourne 1 si le partenaire est dans le domaine
                        if (partenairesFiltres.HasValue && partenairesFiltres.Value > 0)
                        {
                            result.Value = true;
                        }
                    }
                }

                // Complete is called only on success, even though this method only reads.
                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Ajoute ou modifie les liens entre un partenaire et des tiers
        /// </summary>
        /// <param name="connexion">The connection.</param>
        /// <param name="partenairesTiers">Liste des partenaire/tiers à ajouter/modifier</param>
        /// <returns>A BusinessResult</returns>
        internal static BusinessResult ModifieLienPartenaireTiers(ConnectBase connexion, List<PartenaireTiers> partenairesTiers)
        {
            // Shared by every link in the list, so one failing link marks the whole call as
            // failed.
            var result = new BusinessResult();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                // With an empty list nothing is written, Complete is still called and the result
                // is a success.
                foreach (var partenaireTiers in partenairesTiers)
                {
                    // The existence check and both writes use dac.Connection, so they run on this
                    // session's connection. The check also receives result, so its errors land in
                    // the same result checked just below.
                    if (ExisteLienPartenaireTiers(dac.Connection, partenaireTiers, result))
                    {
                        if (result.IsSuccess)
                        {
                            // An existing link goes to the modify procedure and a new one to the
                            // add procedure. Both use the same helper; only the procedure name
                            // differs.
                            result.Merge(ModifieLienPartenaireTiersEnBase(dac.Connection, "CFGIP.PartenaireTiersModifier", partenaireTiers));
                        }
                    }
                    else
                    {
                        if (result.IsSuccess)
                        {
                            result.Merge(ModifieLienPartenaireTiersEnBase(dac.Connection, "CFGIP.PartenaireTiersAjouter", partenaireTiers));
                        }
                    }

                    // Processing stops at the first failing link. The remaining links are not
                    // touched and Complete is skipped for the links already written.
                    if (!result.IsSuccess)
                    {
                        break;
                    }
                }

                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Supprime les liens entre un partenaire et des tiers donnés
        /// </summary>
        /// <param name="connexion">The connection.</param>
        /// <param name="partenairesTiers">Liste des Partenaires/Tiers à supprimer</param>
        /// <returns>A BusinessResult</returns>
        internal static BusinessResult SupprimeLienPartenaireTiers(ConnectBase connexion, List<PartenaireTiers> partenairesTiers)
        {
            var result = new BusinessResult();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                // A single stored procedure command is reused for every link in the list.
                using (var storedProc = dac.CreateStoredProcCommand("CFGIP.PartenaireTiersSupprimer"))
                {
                    foreach (var partenaireTiers in partenairesTiers)
                    {
                        // Clearing first keeps the previous link's parameters from staying on the
                        // reused command.
                        storedProc.ClearParams();
                        // Stored procedure parameters are bound by column Name, not by the field
                        // description used for the SQL text queries.
                        storedProc.SetParam(CFGIP.PartenaireTiers.DomaineId.Name, ServiceContext.Current.DomainId);
                        storedProc.SetParam(CFGIP.PartenaireTiers.PartenaireEntrepriseTiersId.Name, partenaireTiers.PartenaireId);
                        storedProc.SetParam(CFGIP.PartenaireTiers.TiersId.Name, partenaireTiers.TiersId);
                        storedProc.ExecuteNonQuery();
                    }
                }

                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Suppression d'un partenaire possible ?
        /// </summary>
        /// <param name="connexion">The connection.</param>
        /// <param name="idPartenaire">The id partenaire.</param>
        /// <returns>A BusinessResult</returns>
        internal static BusinessResult<bool> SuppressionPossiblePartenaire(ConnectBase connexion, Guid idPartenaire)
        {
            // Value becomes true when at least one type convention row in the domain references
            // the partner.
            var result = new BusinessResult<bool>();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                //requete de base pour le comptage
                string fromClause = "SELECT COUNT(1) FROM " + CFGIP.VueTypeConvention.SqlName;

                //creation de la clause where (domaine + toutes lesFK sur cette entité)
                var whereClause = new System.Text.StringBuilder();
                // The helper supplies the domain condition. The three role columns are then joined
                // in a parenthesised OR group after AND.
                whereClause.Append(WhereQueryHelper.CreateParamConditionWhereClause(CFGIP.VueTypeConvention.DomaineId));
                // The parentheses matter because AND binds tighter than OR in SQL. Without them
                // only the first role would be filtered by domain, and rows from other domains
                // matching the other two roles would be counted.
                whereClause.Append(" AND (");
                whereClause.Append(CFGIP.VueTypeConvention.PartenaireEDIId.SqlName);

                whereClause.Append(" = ");
                whereClause.Append(CFGIP.VueTypeConvention.PartenaireEDIId.ParameterName);
                whereClause.Append(" OR ");

                whereClause.Append(CFGIP.VueTypeConvention.TiersDeclarantId.SqlName);
                whereClause.Append(" = ");
                whereClause.Append(CFGIP.VueTypeConvention.TiersDeclarantId.ParameterName);
                whereClause.Append(" OR ");

                whereClause.Append(CFGIP.VueTypeConvention.EmetteurId.SqlName);
                whereClause.Append(" = ");
                whereClause.Append(CFGIP.VueTypeConvention.EmetteurId.ParameterName);
                whereClause.Append(")");

                // Resulting shape: SELECT COUNT(1) FROM the view, the domain condition, then AND
                // (EDI partner = p OR declarant = p OR emitter = p).
                string query = fromClause + whereClause.ToString();

                //execution de la requete
                using (DataAccessCommand command = dac.CreateSqlCommand(query))
                {
                    // All three role parameters receive the same partner id, and a row is counted
                    // once even if the partner fills several roles. Example: emitter on two
                    // conventions, one of which also names it as EDI partner, gives 2, so Value is
                    // true.
                    command.SetParam(CFGIP.VueTypeConvention.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(CFGIP.VueTypeConvention.EmetteurId, idPartenaire);
                    command.SetParam(CFGIP.VueTypeConvention.PartenaireEDIId, idPartenaire);
                    command.SetParam(CFGIP.VueTypeConvention.TiersDeclarantId, idPartenaire);

                    // A null count gives false.
                    using (var r = command.ExecuteScalar())
                    {
                        //resultat = true si au moins une reference trouvée
                        result.Value = r.CommandResultAsInt.HasValue && r.CommandResultAsInt.Value > 0;
                    }
                }

                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Determine si un partenaire possede des partenaire/tiers ou se reference lui-meme
        /// </summary>
        /// <param name="connexion">The connexion.</param>
        /// <param name="idPartenaire">The id partenaire.</param>
        /// <returns>
        /// A BusinessResult
        /// </returns>
        internal static BusinessResult<bool> PossedePartenaireTiers(ConnectBase connexion, Guid idPartenaire)
        {
            // Value ends true if either of the two counts below finds a row.
            var result = new BusinessResult<bool>();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                //requetes de comptage sur les partenaires sans tiers
                string fromClause = "SELECT COUNT(1) FROM " + CFGIP.VuePartenaireTiers.SqlName;
                // The first count covers VuePartenaireTiers rows matching both the domain and the
                // partner id.
                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[] { CFGIP.VuePartenaireTiers.DomaineId, CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId });
                string query = fromClause + whereClause;

                using (DataAccessCommand command = dac.CreateSqlCommand(query))
                {
                    command.SetParam(CFGIP.VuePartenaireTiers.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId, idPartenaire);

                    using (var r = command.ExecuteScalar())
                    {
                        //resultat true si au moins une reference trouvée
                        result.Value = r.CommandResultAsInt.HasValue && r.CommandResultAsInt.Value > 0;
                    }
                }

                //requete de comptage pour le partenaires avec tiers si le résultat précédent est négatif (aucune référence)
                if (result.IsSuccess && !result.Value)
                {
                    // The second count runs only when the first succeeded and found nothing. It
                    // looks for VueAssociationEntrepriseV2 rows naming the partner as
                    // PartenaireMSAId and overwrites Value. Example: first count 0 and second
                    // count 1 gives true; a first count of 3 skips this query and stays true.
                    fromClause = "SELECT COUNT(1) FROM " + CFGIP.VueAssociationEntrepriseV2.SqlName;
                    whereClause = WhereQueryHelper.CreateParamConditionWhereClause(CFGIP.VueAssociationEntrepriseV2.DomaineId);
                    whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, CFGIP.VueAssociationEntrepriseV2.PartenaireMSAId);
                    query = fromClause + " " + whereClause;

                    using (DataAccessCommand command = dac.CreateSqlCommand(query))
                    {
                        command.SetParam(CFGIP.VueAssociationEntrepriseV2.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(CFGIP.VueAssociationEntrepriseV2.PartenaireMSAId, idPartenaire);

                        using (var r = command.ExecuteScalar())
                        {
                            //resultat true si au moins une reference trouvée
                            result.Value = r.CommandResultAsInt.HasValue && r.CommandResultAsInt.Value > 0;
                        }
                    }
                }

                // Complete is called only on success, even though this method only reads.
                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Ajout ou modification d'un lien partenaires/tiers en base
        /// </summary>
        /// <param name="connexion">The connexion.</param>
        /// <param name="procedureStockee">Nom de la procédure stockée à appeler.</param>
        /// <param name="partenaireTiers">Le lien à ajouter ou modifier</param>
        /// <returns>A BusinessResult</returns>
        private static BusinessResult ModifieLienPartenaireTiersEnBase(ConnectBase connexion, string procedureStockee, PartenaireTiers partenaireTiers)
        {
            // This method opens its own session on the connection passed in, which for
            // ModifieLienPartenaireTiers is that caller's session connection.
            var result = new BusinessResult();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                // procedureStockee decides between add and modify. Both procedures receive exactly
                // the same parameter set.
                using (DataAccessCommand command = dac.CreateStoredProcCommand(procedureStockee))
                {
                    command.ClearParams();
                    command.SetParam(CFGIP.PartenaireTiers.PartenaireEntrepriseTiersId.Name, partenaireTiers.PartenaireId);
                    command.SetParam(CFGIP.PartenaireTiers.TiersId.Name, partenaireTiers.TiersId);
                    command.SetParam(CFGIP.PartenaireTiers.DomaineId.Name, ServiceContext.Current.DomainId);
                    // CEC fields (profession, place of practice, observations, membership type)
                    // and OGA fields (membership dates, number) are sent in the same call for
                    // every link. TypeAdhesion is converted with GetDataValue before binding.
                    command.SetParam(CFGIP.PartenaireTiersCEC.Profession.Name, partenaireTiers.Profession);
                    command.SetParam(CFGIP.PartenaireTiersCEC.LieuExercice.Name, partenaireTiers.LieuExercice);
                    command.SetParam(CFGIP.PartenaireTiersCEC.Observations.Name, partenaireTiers.Observations);
                    command.SetParam(CFGIP.PartenaireTiersCEC.TypeAdhesion.Name, partenaireTiers.TypeAdhesion.GetDataValue());
                    command.SetParam(CFGIP.PartenaireTiersOGA.DateDebutAdhesion.Name, partenaireTiers.DateDebutAdhesion);
                    command.SetParam(CFGIP.PartenaireTiersOGA.DateFinAdhesion.Name, partenaireTiers.DateFinAdhesion);
                    command.SetParam(CFGIP.PartenaireTiersOGA.NumeroAdherent.Name, partenaireTiers.NumeroAgrement);

                    command.ExecuteNonQuery();
                }

                // The link's visa fiscal adhesions are cleared by partner id and third-party id
                // before recording. As a result, the stored set follows ListeAdhesionVisaFiscal; a
                // null or empty list leaves none recorded.
                result.Merge(SupprimeLienPartenaireTiersVisaFiscal(connexion, partenaireTiers));

                // Enregistrer les adhésions visa fiscal
                if (result.IsSuccess && !partenaireTiers.ListeAdhesionVisaFiscal.IsNullOrEmpty())
                {
                    // One command is reused for all adhesions, with its parameters cleared before
                    // each one.
                    using (DataAccessCommand storedProc = dac.CreateStoredProcCommand("CFGIP.PartenaireTiersCECVisaFiscalEnregistrer"))
                    {                      
                        foreach (var adhesion in partenaireTiers.ListeAdhesionVisaFiscal)
                        {
                            // Checked at the top of each pass, so recording stops before the next
                            // adhesion once result reports a failure.
                            if (!result.IsSuccess)
                            {
                                break;
                            }

                            storedProc.ClearParams();
                            // Keys come from each adhesion's own PartenaireCECTiersId and TiersId,
                            // not from the link being written.
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name, adhesion.PartenaireCECTiersId);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.TiersId.Name, adhesion.TiersId);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.DomaineId.Name, ServiceContext.Current.DomainId);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.DateSignature.Name, adhesion.DateSignature);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.DateResiliation.Name, adhesion.DateResiliation);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.DateEffetSignature.Name, adhesion.DateEffetSignature);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.DateEffetResiliation.Name, adhesion.DateEffetResiliation);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.NumeroRegistre.Name, adhesion.NumeroRegistre);
                            storedProc.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.Valide.Name, adhesion.Valide);

                            storedProc.ExecuteNonQuery();
                        }
                    }
                }

                // A failure in the link write, the deletion or any adhesion skips Complete for
                // everything done in this session.
                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Supprime les liens tiers/partenaire visa fiscal.
        /// </summary>
        /// <param name="connexion">The connexion.</param>
        /// <param name="partenaireTiers">The partenaire tiers.</param>
        /// <returns>A BusinessResult</returns>
        private static BusinessResult SupprimeLienPartenaireTiersVisaFiscal(ConnectBase connexion, PartenaireTiers partenaireTiers)
        {
            // Wraps the single link in a one-element list so that both overloads share the same
            // deletion loop.
            return SupprimeLienPartenaireTiersVisaFiscal(connexion, new List<PartenaireTiers> { partenaireTiers });
        }

        /// <summary>
        /// Supprimes the lien partenaire tiers visa fiscal.
        /// </summary>
        /// <param name="connexion">The connexion.</param>
        /// <param name="listePartenaireTiers">The liste partenaire.</param>
        /// <returns>A BusinessResult</returns>
        internal static BusinessResult SupprimeLienPartenaireTiersVisaFiscal(ConnectBase connexion, IList<PartenaireTiers> listePartenaireTiers)
        {
            // Used both directly by callers and through the one-link overload from
            // ModifieLienPartenaireTiersEnBase.
            var result = new BusinessResult();
            using (var dac = new CFGIPDataAccessSession(connexion, result))
            {
                // One stored procedure command is reused for the whole list.
                using (DataAccessCommand command = dac.CreateStoredProcCommand("CFGIP.PartenaireTiersCECVisaFiscalSupprimer"))
                {
                    foreach (var partenaireTiers in listePartenaireTiers)
                    {
                        // Clearing first keeps the previous pair's parameters from staying on the
                        // reused command.
                        command.ClearParams();
                        command.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.DomaineId.Name, ServiceContext.Current.DomainId);
                        command.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name, partenaireTiers.PartenaireId);
                        command.SetParam(CFGIP.PartenaireTiersCECVisaFiscal.TiersId.Name, partenaireTiers.TiersId);

                        // The procedure receives only the domain, partner id and third-party id,
                        // with no adhesion-level key.
                        command.ExecuteNonQuery();

                        // Returning here leaves the using block without calling Complete, and the
                        // pairs after the failing one are not processed.
                        if (!result.IsSuccess)
                        {
                            return result;
                        }
                    }
                }

                // With an empty list no procedure runs and Complete is still called.
                if (result.IsSuccess)
                {
                    dac.Complete();
                }
            }

            return result;
        }
    }
}
