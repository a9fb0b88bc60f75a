/*
 * Reads and writes the bank accounts of tiers, with their unique mandate references, and looks up
 * single bank values by bank and branch code. Reads build SQL text from the view descriptions with
 * SelectQueryHelper and WhereQueryHelper, while writes and deletes call stored procedures. Each
 * entry point opens a CFGIPDataAccessSession bound to the caller's BusinessResult, so errors land
 * on that result, and calls Complete only while the result still reports success. Loading accounts
 * runs two queries in one session: first the accounts, grouped by tiers id, then the mandates of
 * all those accounts, attached to their accounts by account id. Saving can first delete every
 * account of the tiers, then saves each account followed by its mandates, all in one session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Accès aux données SqlClient des comptes bancaires des tiers et de leurs références uniques de mandat
    /// </summary>
    internal static class CompteBancaireDalSQL
    {
        /// <summary>
        /// Lit les comptes bancaires des tiers (ou des établissements) des critères, rangés par tiers
        /// </summary>
        /// <param name="criteres">Critères de sélection</param>
        /// <param name="connexion">Connexion</param>
        /// <param name="businessResult">Résultat</param>
        /// <param name="clauseGroupBy">Regroupe les lignes identiques</param>
        /// <param name="clauseOrderBy">Trie les comptes, le compte par défaut en premier</param>
        internal static Dictionary<Guid, List<CompteBancaire>> LireComptesBancairesTiers(CriteresComptesBancaires criteres, ConnectBase connexion, BusinessResult businessResult, bool clauseGroupBy, bool clauseOrderBy)
        {
            // Keyed by tiers id; each list keeps that tiers' accounts in the order the reader
            // returns them.
            Dictionary<Guid, List<CompteBancaire>> retour = new Dictionary<Guid, List<CompteBancaire>>();
            CFGIPVueCompteBancaire vue = DbDescription.CFGIP.VueCompteBancaire;
            // This one array drives both the SELECT list and the GROUP BY clause, so the two
            // always name the same columns; a new column must be added here and also mapped in the
            // reader loop below.
            DataAccessFieldDescription[] champs = new[] { vue.Id, vue.TiersId, vue.Pays, vue.Iban, vue.CodeBic, vue.CodeBanque, vue.CodeGuichet, vue.Domiciliation, vue.NumeroCompte, vue.CleRib, vue.Titulaire, vue.Libelle, vue.DateCloture, vue.NumeroContrat, vue.NormeSEPA, vue.EstDefaut, vue.DateDesactivation };

            string requete = SelectQueryHelper.CreateSelectQuery(vue, champs);
            // The clause always starts with the domain condition, whose parameter is bound just
            // before the query runs.
            string clauseWhere = WhereQueryHelper.CreateParamConditionWhereClause(vue.DomaineId);
            // Unlike the establishment filter, this one applies whenever the list is non-null,
            // even if it is empty; Distinct drops duplicate ids before they enter the IN list.
            if (criteres != null && criteres.IdTiers != null)
            {
                clauseWhere = WhereQueryHelper.AjouteConditionInAClauseWhere(clauseWhere, vue.TiersId, criteres.IdTiers.Distinct().ToList());
            }
            // Establishments are matched through a subquery that selects the ids of accounts
            // linked to any of the given establishments in the domain; this filter is skipped when
            // the list is null or empty.
            if (criteres != null && criteres.IdEtablissement != null && criteres.IdEtablissement.Any())
            {
                CFGIPVueEtablissementCompteBancaire vueEtablissement = DbDescription.CFGIP.VueEtablissementCompteBancaire;
                string sousRequete = SelectQueryHelper.CreateSelectQuery(vueEtablissement, vueEtablissement.CompteBancaireId)
                    + WhereQueryHelper.AjouteConditionInAClauseWhere(WhereQueryHelper.CreateParamConditionWhereClause(vueEtablissement.DomaineId), vueEtablissement.EtablissementId, criteres.IdEtablissement.Distinct().ToList());
                // The subquery becomes a further condition on the account id, next to any tiers
                // filter built above.
                clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, vue.Id.SqlName + " IN (" + sousRequete + ")");
            }
            requete += clauseWhere;
            // Grouping on every selected column collapses rows that are identical in all of them.
            if (clauseGroupBy)
            {
                requete += " GROUP BY " + string.Join(", ", champs.Select(c => c.SqlName));
            }
            if (clauseOrderBy)
            {
                // Sorting EstDefaut descending puts default accounts first, then by label; for
                // example a default account labelled "Zeta" comes before a non-default "Alpha".
                requete += " ORDER BY " + vue.EstDefaut.SqlName + " DESC, " + vue.Libelle.SqlName;
            }

            // The session writes its errors to businessResult, which the loops below check.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(requete))
                {
                    command.SetParam(vue.DomaineId, ServiceContext.Current.DomainId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Success is checked before each Read, so a failure stops reading and
                        // keeps only the accounts already read.
                        while (businessResult.IsSuccess && reader.Read())
                        {
                            // The tiers id is not stored on the account; it serves only as the
                            // grouping key.
                            Guid tiersId = reader.GetValue<Guid>(vue.TiersId);
                            // Mandates start as an empty list, so an account with no mandate ends
                            // up with an empty list, not null.
                            CompteBancaire compte = new CompteBancaire
                            {
                                Id = reader.GetValue<Guid>(vue.Id),
                                Pays = reader.GetStringValue(vue.Pays),
                                Iban = reader.GetStringValue(vue.Iban),
                                CodeBic = reader.GetStringValue(vue.CodeBic),
                                CodeBanque = reader.GetStringValue(vue.CodeBanque),
                                CodeGuichet = reader.GetStringValue(vue.CodeGuichet),
                                Domiciliation = reader.GetStringValue(vue.Domiciliation),
                                NumeroCompte = reader.GetStringValue(vue.NumeroCompte),
                                CleRib = reader.GetStringValue(vue.CleRib),
                                Titulaire = reader.GetStringValue(vue.Titulaire),
                                Libelle = reader.GetStringValue(vue.Libelle),
                                DateCloture = reader.GetNullableValue<DateTime>(vue.DateCloture),
                                NumeroContrat = reader.GetStringValue(vue.NumeroContrat),
                                NormeSEPA = reader.GetEnumValue<NormeSEPA>(vue.NormeSEPA),
                                EstDefaut = reader.GetValue<bool>(vue.EstDefaut),
                                DateDesactivation = reader.GetNullableValue<DateTime>(vue.DateDesactivation),
                                ListeAutorisations = new List<ReferenceUniqueMandat>()
                            };
                            // The first account read for a tiers creates that tiers' list.
                            if (!retour.ContainsKey(tiersId))
                            {
                                retour.Add(tiersId, new List<CompteBancaire>());
                            }
                            retour[tiersId].Add(compte);
                        }
                    }
                }

                // The flattened list holds the same account objects as the dictionary, so the
                // mandate lists set below also appear in the returned dictionary.
                List<CompteBancaire> comptes = retour.Values.SelectMany(l => l).ToList();
                // The mandate query is skipped when no account was read or when reading failed.
                if (businessResult.IsSuccess && comptes.Any())
                {
                    // Mandates are read for all accounts at once, with one IN condition on the
                    // distinct account ids plus the domain condition.
                    string clauseMandats = WhereQueryHelper.AjouteConditionInAClauseWhere(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueReferenceUniqueMandat.DomaineId), DbDescription.CFGIP.VueReferenceUniqueMandat.CompteBancaireId, comptes.Select(c => c.Id).Distinct().ToList());
                    // No extra parameter callback is passed because the reader binds the domain
                    // parameter itself; reusing the open session keeps both reads in the same
                    // session.
                    Dictionary<Guid, List<ReferenceUniqueMandat>> mandats = LireReferencesUniquesMandat(session, clauseMandats, null, businessResult);
                    foreach (CompteBancaire compte in comptes)
                    {
                        // Accounts missing from the mandate dictionary keep the empty list set
                        // when they were read.
                        if (mandats.ContainsKey(compte.Id))
                        {
                            compte.ListeAutorisations = mandats[compte.Id];
                        }
                    }
                }

                if (businessResult.IsSuccess)
                {
                    // Complete is called only if both the account read and the mandate read
                    // succeeded.
                    session.Complete();
                }
            }

            // The dictionary is returned even after a failure and may then be partly filled, so
            // callers must check businessResult.
            return retour;
        }

        /// <summary>
        /// Enregistre les comptes bancaires d'un tiers et leurs références uniques de mandat
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers</param>
        /// <param name="listeCompteBancaire">Comptes bancaires du tiers</param>
        /// <param name="connexion">Connexion</param>
        /// <param name="businessResult">Résultat</param>
        /// <param name="estSuppression">Supprime d'abord les comptes existants du tiers</param>
        internal static void EnregistreComptesBancairesTiers(Guid tiersId, List<CompteBancaire> listeCompteBancaire, ConnectBase connexion, BusinessResult businessResult, bool estSuppression)
        {
            // The optional delete and every account and mandate save share this one session, and
            // it is completed once at the end.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // The delete procedure runs for the tiers before any account is written, inside
                // the same session as the saves that follow.
                if (estSuppression)
                {
                    SupprimerComptesBancaires(session, tiersId);
                }

                // A null list saves nothing; the optional delete still runs and the session is
                // still completed on success.
                if (listeCompteBancaire != null)
                {
                    foreach (CompteBancaire compte in listeCompteBancaire)
                    {
                        // Checked once per account, so after a failure no further account is
                        // written.
                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                        // A new id is written back onto the caller's object, so the caller sees it
                        // and the mandates below can refer to it.
                        if (compte.Id == Guid.Empty)
                        {
                            compte.Id = Guid.NewGuid();
                        }
                        // Each account gets its own stored procedure command.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CompteBancaireEnregistrer"))
                        {
                            CFGIPVueCompteBancaire vue = DbDescription.CFGIP.VueCompteBancaire;
                            command.SetParam(vue.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(vue.Id, compte.Id);
                            command.SetParam(vue.TiersId, tiersId);
                            command.SetParam(vue.Pays, compte.Pays);
                            command.SetParam(vue.Iban, compte.Iban);
                            command.SetParam(vue.CodeBic, compte.CodeBic);
                            command.SetParam(vue.CodeBanque, compte.CodeBanque);
                            command.SetParam(vue.CodeGuichet, compte.CodeGuichet);
                            command.SetParam(vue.Domiciliation, compte.Domiciliation);
                            command.SetParam(vue.NumeroCompte, compte.NumeroCompte);
                            command.SetParam(vue.CleRib, compte.CleRib);
                            command.SetParam(vue.Titulaire, compte.Titulaire);
                            command.SetParam(vue.Libelle, compte.Libelle);
                            command.SetParam(vue.DateCloture, compte.DateCloture);
                            command.SetParam(vue.NumeroContrat, compte.NumeroContrat);
                            // The SEPA norm is sent as its data value from EnumHelper, not as the
                            // enum itself.
                            command.SetParam(vue.NormeSEPA, EnumHelper.GetDataValue(compte.NormeSEPA));
                            command.SetParam(vue.EstDefaut, compte.EstDefaut);
                            command.SetParam(vue.DateDesactivation, compte.DateDesactivation);
                            command.ExecuteNonQuery();
                        }

                        // A null mandate list is treated as empty.
                        foreach (ReferenceUniqueMandat mandat in compte.ListeAutorisations ?? new List<ReferenceUniqueMandat>())
                        {
                            // Mandates without an id get a new one, written back onto the object
                            // in the same way as for accounts.
                            if (mandat.Id == Guid.Empty)
                            {
                                mandat.Id = Guid.NewGuid();
                            }
                            using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.ReferenceUniqueMandatEnregistrer"))
                            {
                                CFGIPVueReferenceUniqueMandat vue = DbDescription.CFGIP.VueReferenceUniqueMandat;
                                command.SetParam(DbDescription.CFGIP.VueCompteBancaire.DomaineId, ServiceContext.Current.DomainId);
                                command.SetParam(vue.Id, mandat.Id);
                                // The mandate is linked to the account id set above, which may
                                // have been generated in this call.
                                command.SetParam(vue.CompteBancaireId, compte.Id);
                                command.SetParam(vue.EntrepriseTiersId, mandat.IdEntreprise);
                                command.SetParam(vue.Numero, mandat.Numero);
                                command.SetParam(vue.DateSignature, mandat.DateSignature);
                                command.SetParam(vue.DateDebutAutorisation, mandat.DateDebutAutorisation);
                                command.SetParam(vue.DateFinAutorisation, mandat.DateFinAutorisation);
                                command.SetParam(vue.Etat, mandat.Etat);
                                command.SetParam(vue.Defaut, mandat.Defaut);
                                // Nullable amendment type and state are sent as null when they
                                // have no value; otherwise their data value is sent.
                                command.SetParam(vue.TypeAmendement, mandat.TypeAmendement.HasValue ? EnumHelper.GetDataValue(mandat.TypeAmendement.Value) : null);
                                command.SetParam(vue.IbanPrecedent, mandat.IBANAmendement);
                                command.SetParam(vue.EtatAmendement, mandat.EtatAmendement.HasValue ? EnumHelper.GetDataValue(mandat.EtatAmendement.Value) : null);
                                command.SetParam(vue.IcsPrecedent, mandat.ICSPrecedent);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }

                // The session is completed only if the delete and every save succeeded.
                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Supprime les comptes bancaires d'un tiers, avec leurs références uniques de mandat
        /// </summary>
        /// <param name="idTiers">Identifiant du tiers</param>
        /// <param name="connexion">Connexion</param>
        /// <param name="businessResult">Résultat</param>
        internal static void SupprimerComptesBancaires(Guid idTiers, ConnectBase connexion, BusinessResult businessResult)
        {
            // Public form that opens its own session around the delete and completes it on
            // success.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                SupprimerComptesBancaires(session, idTiers);
                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// This overload runs inside the caller's session and never completes it, so the delete is
        /// part of the caller's work, as in the save above.
        /// </summary>
        private static void SupprimerComptesBancaires(CFGIPDataAccessSession session, Guid idTiers)
        {
            using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CompteBancaireSupprimer"))
            {
                command.SetParam(DbDescription.CFGIP.VueCompteBancaire.DomaineId, ServiceContext.Current.DomainId);
                command.SetParam(DbDescription.CFGIP.VueCompteBancaire.TiersId, idTiers);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Lit les références uniques de mandat d'un compte bancaire
        /// </summary>
        /// <param name="connexion">Connexion</param>
        /// <param name="idCompteBancaire">Identifiant du compte bancaire</param>
        internal static BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandat(ConnectBase connexion, Guid idCompteBancaire)
        {
            CFGIPVueReferenceUniqueMandat vue = DbDescription.CFGIP.VueReferenceUniqueMandat;
            // The clause adds the account id to the domain condition, and the field with its value
            // is handed on so the shared reader can bind it.
            return LireReferencesUniquesMandat(connexion, WhereQueryHelper.CreateParamConditionWhereClause(vue.DomaineId, vue.CompteBancaireId), vue.CompteBancaireId, idCompteBancaire);
        }

        /// <summary>
        /// Lit les références uniques de mandat d'une entreprise
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        internal static BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(Guid idEntreprise)
        {
            CFGIPVueReferenceUniqueMandat vue = DbDescription.CFGIP.VueReferenceUniqueMandat;
            // Same read, filtered on the mandate's enterprise id instead of the account id, with
            // no connection given to the session.
            return LireReferencesUniquesMandat(null, WhereQueryHelper.CreateParamConditionWhereClause(vue.DomaineId, vue.EntrepriseTiersId), vue.EntrepriseTiersId, idEntreprise);
        }

        /// <summary>
        /// Runs the grouped mandate reader in its own session and flattens its groups into one list
        /// for the result.
        /// </summary>
        private static BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandat(ConnectBase connexion, string clauseWhere, DataAccessFieldDescription champ, Guid valeur)
        {
            BusinessResult<List<ReferenceUniqueMandat>> retour = new BusinessResult<List<ReferenceUniqueMandat>> { Value = new List<ReferenceUniqueMandat>() };
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, retour))
            {
                Dictionary<Guid, List<ReferenceUniqueMandat>> mandats = LireReferencesUniquesMandat(session, clauseWhere, command => command.SetParam(champ, valeur), retour);
                // Flattening drops the grouping by account.
                retour.Value = mandats.Values.SelectMany(l => l).ToList();
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }
            return retour;
        }

        /// <summary>
        /// Shared mandate reader: it always binds the domain parameter, and the optional callback
        /// binds any other parameter the where clause needs; results are grouped by account id.
        /// </summary>
        private static Dictionary<Guid, List<ReferenceUniqueMandat>> LireReferencesUniquesMandat(CFGIPDataAccessSession session, string clauseWhere, Action<DataAccessCommand> parametres, BusinessResult businessResult)
        {
            Dictionary<Guid, List<ReferenceUniqueMandat>> retour = new Dictionary<Guid, List<ReferenceUniqueMandat>>();
            CFGIPVueReferenceUniqueMandat vue = DbDescription.CFGIP.VueReferenceUniqueMandat;
            // The caller's where clause is appended as is, so it must start with its own WHERE and
            // use only parameters bound here or in the callback.
            string requete = SelectQueryHelper.CreateSelectQuery(vue, vue.Id, vue.CompteBancaireId, vue.EntrepriseTiersId, vue.Numero, vue.DateSignature, vue.DateDebutAutorisation, vue.DateFinAutorisation, vue.Etat, vue.Defaut, vue.TypeAmendement, vue.IbanPrecedent, vue.EtatAmendement, vue.IcsPrecedent) + clauseWhere;

            using (DataAccessCommand command = session.CreateSqlCommand(requete))
            {
                command.SetParam(vue.DomaineId, ServiceContext.Current.DomainId);
                if (parametres != null)
                {
                    parametres(command);
                }
                using (DataAccessReaderResult reader = command.ExecuteReader())
                {
                    // As with accounts, reading stops at the first recorded failure.
                    while (businessResult.IsSuccess && reader.Read())
                    {
                        Guid compteBancaireId = reader.GetValue<Guid>(vue.CompteBancaireId);
                        // The amendment type and state columns are tested for DB null first and
                        // only converted to their enum when a value is present.
                        ReferenceUniqueMandat mandat = new ReferenceUniqueMandat
                        {
                            Id = reader.GetValue<Guid>(vue.Id),
                            IdEntreprise = reader.GetValue<Guid>(vue.EntrepriseTiersId),
                            Numero = reader.GetStringValue(vue.Numero),
                            DateSignature = reader.GetNullableValue<DateTime>(vue.DateSignature),
                            DateDebutAutorisation = reader.GetNullableValue<DateTime>(vue.DateDebutAutorisation),
                            DateFinAutorisation = reader.GetNullableValue<DateTime>(vue.DateFinAutorisation),
                            Etat = reader.GetStringValue(vue.Etat),
                            Defaut = reader.GetValue<bool>(vue.Defaut),
                            TypeAmendement = reader.IsDBNull(vue.TypeAmendement.Name) ? (AmendementType?)null : reader.GetEnumValue<AmendementType>(vue.TypeAmendement),
                            IBANAmendement = reader.GetStringValue(vue.IbanPrecedent),
                            EtatAmendement = reader.IsDBNull(vue.EtatAmendement.Name) ? (AmendementEtat?)null : reader.GetEnumValue<AmendementEtat>(vue.EtatAmendement),
                            ICSPrecedent = reader.GetStringValue(vue.IcsPrecedent)
                        };
                        // The first mandate of an account creates that account's list.
                        if (!retour.ContainsKey(compteBancaireId))
                        {
                            retour.Add(compteBancaireId, new List<ReferenceUniqueMandat>());
                        }
                        retour[compteBancaireId].Add(mandat);
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Supprime des références uniques de mandat
        /// </summary>
        /// <param name="listeIdReferenceUniqueMandat">Identifiants des références à supprimer</param>
        internal static BusinessResult SupprimeReferenceUniqueMandat(List<Guid> listeIdReferenceUniqueMandat)
        {
            BusinessResult retour = new BusinessResult();
            // This session is built from the result alone, with no connection argument.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.ReferenceUniqueMandatSupprimer"))
                {
                    command.SetParam(DbDescription.CFGIP.VueReferenceUniqueMandat.DomaineId, ServiceContext.Current.DomainId);
                    // A null list is sent as an empty one; all ids go to the procedure in a single
                    // parameter, so one call deletes them all.
                    DalHelper.AffecteParametre(listeIdReferenceUniqueMandat ?? new List<Guid>(), "listeReferenceUniqueMandat", command);
                    command.ExecuteNonQuery();
                }
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }
            return retour;
        }

        /// <summary>
        /// Donne le code BIC du guichet bancaire
        /// </summary>
        /// <param name="codeBanque">Code banque</param>
        /// <param name="codeGuichet">Code guichet</param>
        internal static BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet)
        {
            // Returns the BIC column of the bank row for this bank and branch code pair.
            return LireValeurBanque(DbDescription.CFGIP.VueBanque.CodeBic, codeBanque, codeGuichet);
        }

        /// <summary>
        /// Donne le libellé de la banque du guichet bancaire
        /// </summary>
        /// <param name="codeBanque">Code banque</param>
        /// <param name="codeGuichet">Code guichet</param>
        internal static BusinessResult<string> DonnerLibelleBanque(string codeBanque, string codeGuichet)
        {
            // Returns the label column of the bank row for this bank and branch code pair.
            return LireValeurBanque(DbDescription.CFGIP.VueBanque.Libelle, codeBanque, codeGuichet);
        }

        /// <summary>
        /// The bank lookup filters only on bank code and branch code, with no domain condition, and
        /// runs with no connection given.
        /// </summary>
        private static BusinessResult<string> LireValeurBanque(DataAccessFieldDescription champ, string codeBanque, string codeGuichet)
        {
            CFGIPVueBanque vue = DbDescription.CFGIP.VueBanque;
            string requete = SelectQueryHelper.CreateSelectQuery(vue, champ) + WhereQueryHelper.CreateParamConditionWhereClause(vue.CodeBanque, vue.CodeGuichet);
            return LireValeur(null, requete, champ, command =>
            {
                command.SetParam(vue.CodeBanque, codeBanque);
                command.SetParam(vue.CodeGuichet, codeGuichet);
            });
        }

        /// <summary>
        /// Lit la domiciliation déjà saisie sur un compte bancaire du même guichet
        /// </summary>
        /// <param name="codeBanque">Code banque</param>
        /// <param name="codeGuichet">Code guichet</param>
        /// <param name="connexion">Connexion</param>
        internal static BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet, ConnectBase connexion)
        {
            // The domain, bank code and branch code are all bound as parameters in the callback
            // below.
            CFGIPVueCompteBancaire vue = DbDescription.CFGIP.VueCompteBancaire;
            string clauseWhere = WhereQueryHelper.CreateParamConditionWhereClause(vue.DomaineId, vue.CodeBanque, vue.CodeGuichet);
            // The <> '' condition skips empty domiciliations, and under SQL comparison rules rows
            // where it is NULL are skipped too.
            clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, vue.Domiciliation.SqlName + " <> ''");
            // The query has no ORDER BY, so the value returned is whichever matching row the
            // database yields first.
            string requete = SelectQueryHelper.CreateSelectQuery(vue, vue.Domiciliation) + clauseWhere;
            return LireValeur(connexion, requete, vue.Domiciliation, command =>
            {
                command.SetParam(vue.DomaineId, ServiceContext.Current.DomainId);
                command.SetParam(vue.CodeBanque, codeBanque);
                command.SetParam(vue.CodeGuichet, codeGuichet);
            });
        }

        /// <summary>
        /// Reads one string column from the first row only; with no row, Value is left unset. The
        /// callback is called without a null check, so every caller must supply one.
        /// </summary>
        private static BusinessResult<string> LireValeur(ConnectBase connexion, string requete, DataAccessFieldDescription champ, Action<DataAccessCommand> parametres)
        {
            BusinessResult<string> retour = new BusinessResult<string>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, retour))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(requete))
                {
                    parametres(command);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first row is read, even if the query matches several.
                        if (retour.IsSuccess && reader.Read())
                        {
                            retour.Value = reader.GetStringValue(champ);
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
    }
}
