using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Linq;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Service facade for partners, agreements and tax-visa registers. Most methods forward to
    /// PartenaireDalSql. The overloads without a connexion pass null down to the data layer.
    /// </summary>
    public class PartenaireService : ServiceBase, IPartenaireService
    {
        #region Public methods

        /// <summary>
        /// Lire un partenaire depuis la base de données
        /// </summary>
        /// <param name="idPartenaire">Id du partenaire à lire</param>
        /// <returns>Le partenaire, null si partenaire non trouvé.</returns>
        public BusinessResult<PartenaireCFGIP> LirePartenaire(Guid idPartenaire)
        {
            return LirePartenaire(null, idPartenaire);
        }

        /// <summary>
        /// Récupérer la liste des partenaires trouvés
        /// </summary>
        /// <returns>La liste des partenaires</returns>
        public BusinessResult<List<PartenaireCFGIP>> LireListePartenaires(CriteresPartenaire criteres)
        {
            return LireListePartenaires(null, criteres);
        }

        /// <summary>
        ///  enregistrer dans la base de données
        /// </summary>
        /// <param name="partenaires">liste des partenaires</param>
        /// <returns></returns>
        public BusinessResult EnregistrerPartenaire(List<PartenaireCFGIP> partenaires)
        {
            return EnregistrerPartenaire(null, partenaires);
        }

        /// <summary>
        /// Supprimer dans la base de données
        /// </summary>
        /// <param name="idPartenaire">identifiant du partenaire</param>
        /// <returns></returns>
        public BusinessResult SupprimerPartenaire(Guid idPartenaire)
        {
            return SupprimerPartenaire(null, idPartenaire);
        }

        /// <summary>
        ///  vérifier  si le code du partenaire existe dans la base de données
        /// </summary>
        /// <param name="codePartenaire">le code du partenaire</param>
        /// <returns>true si le code esxite, false sinon</returns>
        public BusinessResult<bool> VerifieCodePartenaireUtilisee(string codePartenaire)
        {
            return VerifieCodePartenaireUtilisee(null, codePartenaire);
        }

        /// <summary>
        /// Lit en base la liste des clients qui concernent le Partenaire.
        /// </summary>
        /// <param name="idPartenaire">L'identifiant du Partenaire.</param>
        /// <returns>Retourne la liste des Clients lus en base.</returns>
        public BusinessResult<List<ClientConcernePartenaire>> LireListeClientsConcernes(Guid idPartenaire)
        {
            return LireListeClientsConcernes(null, idPartenaire);
        }

        /// <summary>
        /// Enregistrer dans la base de données une liste de lien partenaire tiers
        /// </summary>
        /// <param name="partenairesTiersModifies">la liste de partenaire tiers à enregistrer</param>
        /// <param name="partenairesTiersSupprimes">la liste de partenaire tiers à supprimer</param>
        /// <returns>result de l'operation</returns>
        /// <remarks>
        /// La modification sert à faire le lien entre partenaire et tiers(client).
        /// La suppression sert à supprimer le lien s'il existe entre un partenaire et un tiers.
        /// </remarks>
        public BusinessResult EnregistrerLienPartenaireTiers(List<PartenaireTiers> partenairesTiersModifies,
                                                       List<PartenaireTiers> partenairesTiersSupprimes)
        {
            return EnregistrerLienPartenaireTiers(null, partenairesTiersModifies, partenairesTiersSupprimes);
        }

        /// <summary>
        /// Récupérer la liste des partenaires trouvés
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <returns>La liste des partenaires</returns>
        public BusinessResult<List<PartenaireCFGIP>> LireListePartenaires(ConnectBase connexion, CriteresPartenaire criteres)
        {
            return PartenaireDalSql.LireListePartenaires(connexion, criteres);
        }

        /// <summary>
        /// Lire un partenaire depuis la base de données
        /// </summary>
        /// <param name="connexion">connection</param>
        /// <param name="idPartenaire">Id du partenaire à lire</param>
        /// <returns>Le partenaire, null si partenaire non trouvé.</returns>
        public BusinessResult<PartenaireCFGIP> LirePartenaire(ConnectBase connexion, Guid idPartenaire)
        {
            return PartenaireDalSql.LirePartenaire(connexion, idPartenaire);
        }

        /// <summary>
        ///  enregistrer dans la base de données
        /// </summary>
        /// <param name="partenaires">liste des partenaires</param>
        /// <param name="connexion">connection</param>
        /// <returns></returns>
        public BusinessResult EnregistrerPartenaire(ConnectBase connexion, List<PartenaireCFGIP> partenaires)
        {
            return PartenaireDalSql.EnregistrerPartenaires(connexion, partenaires);
        }

        /// <summary>
        /// Supprimer dans la base de données
        /// </summary>
        /// <param name="idPartenaire">identifiant du partenaire</param>
        /// <param name="connexion">connection</param>
        /// <returns></returns>
        public BusinessResult SupprimerPartenaire(ConnectBase connexion, Guid idPartenaire)
        {
            // The partner row is deleted first. The company is deleted only if that step
            // succeeded. Linked clients are left in place because they may belong to another
            // partner.
            BusinessResult result = new BusinessResult();

            result.Merge(PartenaireDalSql.SupprimerPartenaire(connexion, idPartenaire));

            //ATTENTION ne pas supprimer les clients car il peuvent être partenaire d'un autre

            if (result.IsSuccess)
            {
                //supprimer l'entreprise transféré
                result.Merge(new EntrepriseService().SupprimeEntreprise(idPartenaire, connexion, Lanlavik.CFGIP.Common.Application.CFGIP));
            }

            return result;
        }

        /// <summary>
        ///  vérifier  si le code du partenaire existe dans la base de données
        /// </summary>
        /// <param name="connexion">connection</param>
        /// <param name="codePartenaire">le code du partenaire</param>
        /// <returns>true si le code esxite, false sinon</returns>
        public BusinessResult<bool> VerifieCodePartenaireUtilisee(ConnectBase connexion, string codePartenaire)
        {
            return PartenaireDalSql.VerifieCodePartenaireUtilisee(connexion, codePartenaire);
        }

        /// <summary>
        /// Vérifie grâce à la base de données si l'utilisation d'un partenaire est possible.
        /// </summary>
        /// <param name="partenaires">Les partenaires que l'on veut supprimer grâce à la liste de clients concernés.</param>
        /// <returns>
        /// Retourne une liste qui s'il n'y a pas d'erreur contient la liste des partenaires qui ne peuvent pas être supprimés.
        /// </returns>
        public BusinessResult<List<PartenaireNonSupprimable>> VerificationUtilisationPartenaire(IEnumerable<PartenaireCFGIP> partenaires)
        {
            // Value is created up front so callers get an empty list, never null, when no partner
            // is blocked.
            BusinessResult<List<PartenaireNonSupprimable>> result = new BusinessResult<List<PartenaireNonSupprimable>>();
            result.Value = new List<PartenaireNonSupprimable>();

            // All reads share one session, which is completed only if every read for every partner
            // succeeded.
            using (CFGIPDataAccessSession connexionSession = new CFGIPDataAccessSession(result))
            {
                foreach (var partenaire in partenaires)
                {
                    // All three reads run for every partner before any check. Their errors are
                    // merged into result.
                    BusinessResult<List<ClientConcernePartenaire>> listePartenaireConcerne = LireListeClientsConcernes(connexionSession.Connection, partenaire.Id);
                    BusinessResult<bool> listeClientSuppressionPossible = PartenaireDalSql.SuppressionPossiblePartenaire(connexionSession.Connection, partenaire.Id);
                    BusinessResult<bool> possedeLiaisonTiers = PartenaireDalSql.PossedePartenaireTiers(connexionSession.Connection, partenaire.Id);
                    result.Merge(listePartenaireConcerne);
                    result.Merge(listeClientSuppressionPossible);
                    result.Merge(possedeLiaisonTiers);

                    // Once a read has failed, result stays failed, so no later partner is
                    // classified, although the reads still run.
                    if (result.IsSuccess)
                    {
                        // A partner with no concerned client but with a tiers link gets Tiers.
                        // This check stands on its own, so the same partner can also get a second
                        // entry from the checks below.
                        if (listePartenaireConcerne.Value != null && listePartenaireConcerne.Value.Count == 0 && possedeLiaisonTiers.Value)
                        {
                            result.Value.Add(new PartenaireNonSupprimable(partenaire.Id, PartenaireNonSupprimableRaison.Tiers));
                        }

                        // With no concerned client, a true flag gives Commentaire. With concerned
                        // clients, a false flag gives Client. No clients with a false flag, or
                        // clients with a true flag, add nothing here.
                        if (listePartenaireConcerne.Value != null && listePartenaireConcerne.Value.Count == 0 && listeClientSuppressionPossible.Value)
                        {
                            result.Value.Add(new PartenaireNonSupprimable(partenaire.Id, PartenaireNonSupprimableRaison.Commentaire));
                        }
                        else if (listePartenaireConcerne.Value != null &&
                                 listePartenaireConcerne.Value.Count > 0 &&
                                 !listeClientSuppressionPossible.Value)
                        {
                            result.Value.Add(new PartenaireNonSupprimable(partenaire.Id, PartenaireNonSupprimableRaison.Client));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    connexionSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer dans la base de données une liste de lien partenaire tiers
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="partenairesTiersModifies">la liste de partenaire tiers à enregistrer</param>
        /// <param name="partenairesTiersSupprimes">la liste de partenaire tiers à supprimer</param>
        /// <returns>result de l'operation</returns>
        public BusinessResult EnregistrerLienPartenaireTiers(ConnectBase connexion, List<PartenaireTiers> partenairesTiersModifies,
                                                             List<PartenaireTiers> partenairesTiersSupprimes)
        {
            BusinessResult result = new BusinessResult();

            // Uses the given connexion when there is one. All changes are committed together
            // through Complete, only on success.
            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                // Modified links are saved before deletions, and deletions are skipped if saving
                // failed.
                if (partenairesTiersModifies != null && partenairesTiersModifies.Count() > 0)
                {
                    result.Merge(PartenaireDalSql.ModifieLienPartenaireTiers(session.Connection, partenairesTiersModifies));
                }

                if (result.IsSuccess)
                {
                    //supprimer les liens et les conventions associées
                    if (partenairesTiersSupprimes != null && partenairesTiersSupprimes.Count() > 0)
                    {
                        foreach (PartenaireTiers partenaire in partenairesTiersSupprimes)
                        {
                            // Agreements are looked up by tiers only, and each one is deleted
                            // using its own partner id. So every agreement of that tiers goes,
                            // whichever partner the link named.
                            BusinessResult<List<Convention>> conventions = PartenaireDalSql.DonnerConventionPourEntreprise(partenaire.TiersId);
                            result.Merge(conventions);

                            if (result.IsSuccess && conventions.Value != null)
                            {
                                foreach (Convention convention in conventions.Value)
                                {
                                    // Agreements are removed before the links that carry them.
                                    result.Merge(PartenaireDalSql.SupprimerConvention(
                                        session.Connection,
                                        convention.TypeConventionId,
                                        convention.PartenaireEntrepriseTiersId,
                                        convention.TiersId
                                    ));
                                }
                            }
                        }
                        // Link deletion runs after the loop even if an agreement step failed. The
                        // failure stays in result, so the session is not completed.
                        result.Merge(PartenaireDalSql.SupprimeLienPartenaireTiers(session.Connection, partenairesTiersSupprimes));
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Lit en base la liste des clients qui concernent le Partenaire.
        /// </summary>
        /// <param name="connexion">La connexion à la base de données.</param>
        /// <param name="idPartenaire">L'identifiant du Partenaire.</param>
        /// <returns>Retourne la liste des Clients lus en base.</returns>
        public BusinessResult<List<ClientConcernePartenaire>> LireListeClientsConcernes(ConnectBase connexion, Guid idPartenaire)
        {
            return PartenaireDalSql.LireListeClientsConcernes(connexion, idPartenaire);
        }

        /// <summary>
        /// Supprimer les liens dans la base de données
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="partenairesTiers">liste de partenaire tiers à supprimer</param>
        /// <returns>result de l'operation</returns>
        public BusinessResult SupprimeLienPartenaireTiers(ConnectBase connexion, List<PartenaireTiers> partenairesTiers)
        {
            return PartenaireDalSql.SupprimeLienPartenaireTiers(connexion, partenairesTiers);
        }

        /// <summary>
        /// Enregistrer les partenaires dans la base de données
        /// </summary>
        /// <param name="listePartenaireAjout">les partenaires à ajouter</param>
        /// <param name="listePartenaireModif">les partenaires à modifier</param>
        /// <param name="listeIdPartenaireSuppr">les partenaires à supprimer</param>
        /// <returns>result de l'operation</returns>
        public BusinessResult EnregistrerListePartenaire(IEnumerable<PartenaireCFGIP> listePartenaireAjout, IEnumerable<PartenaireCFGIP> listePartenaireModif, IEnumerable<Guid> listeIdPartenaireSuppr)
        {
            BusinessResult result = new BusinessResult();
            // One session covers the saves and the deletions, and it is completed only if all of
            // them succeed.
            using (var connexionSession = new CFGIPDataAccessSession(result))
            {
                //Insertion/modification partenaire
                if (!listePartenaireAjout.IsNullOrEmpty() || !listePartenaireModif.IsNullOrEmpty())
                {
                    //regroupement liste à ajouter et à modifier en une seule liste
                    List<PartenaireCFGIP> lstPartenaireAjoutModif = new List<PartenaireCFGIP>();
                    if (listePartenaireAjout != null)
                    {
                        lstPartenaireAjoutModif.AddRange(listePartenaireAjout);
                    }
                    if (listePartenaireModif != null)
                    {
                        lstPartenaireAjoutModif.AddRange(listePartenaireModif);
                    }

                    // Additions and modifications are saved in one call, additions first in the
                    // list.
                    result.Merge(EnregistrerPartenaire(lstPartenaireAjoutModif));
                }

                // Deletions run only after a successful save. Each failure is merged, and the
                // remaining deletions are still attempted.
                if (result.IsSuccess && !listeIdPartenaireSuppr.IsNullOrEmpty())
                {
                    foreach (Guid idPartenaire in listeIdPartenaireSuppr)
                    {
                        result.Merge(SupprimerPartenaire(idPartenaire));
                    }
                }

                if (result.IsSuccess)
                {
                    connexionSession.Complete();
                }
            }

            return result;
        }

        public BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Guid tiersId)
        {
            return LireListeAdhesionVisaFiscalPourTiers(null, tiersId);
        }

        public BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(ConnectBase connexion, Guid tiersId)
        {
            return PartenaireDalSql.LireListeAdhesionVisaFiscalPourTiers(connexion, tiersId);
        }

        public BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(ConnectBase connexion, IList<Guid> listeTiersId, bool derniereAdhesion = false)
        {
            return PartenaireDalSql.LireListeAdhesionVisaFiscalPourTiers(connexion, listeTiersId, derniereAdhesion);
        }

        /// <summary>
        /// Vérifier si le numéro de registre est déjà utilisé ou pas
        /// </summary>
        /// <param name="partenaireId">l'identifiant du partenaire</param>
        /// <param name="numeroRegistre">le numero de registre à vérifier</param>
        /// <returns>le numéro temporaire si le numéro de registre est déjà utilisé</returns>
        public BusinessResult<string> EstNumeroRegistreUtilise(Guid partenaireId, int numeroRegistre)
        {
            return PartenaireDalSql.EstNumeroRegistreUtilise(partenaireId, numeroRegistre);
        }

        /// <summary>
        /// Vérifier si le numéro de registre existe et est supérieur au numéro de registre enregistré
        /// </summary>
        /// <param name="partenaireId">le partenaire</param>
        /// <param name="numeroRegistre">le numéro de registre</param>
        /// <returns>le résultat de la vérification</returns>
        public BusinessResult<ResultatVerificationNumeroRegistreSuperieur> ExisteNumeroRegistreSuperieur(Guid partenaireId, int numeroRegistre)
        {
            return PartenaireDalSql.ExisteNumeroRegistreSuperieur(partenaireId, numeroRegistre);
        }

        /// <summary>
        /// Vérifier la chronologie du numéro de registre pour une adhésion
        /// </summary>
        /// <param name="adhesionAVerifier">l'AdhésionVisaFiscal à analyser</param>
        /// <returns>le résultat de la vérification</returns>
        public BusinessResult VerifierChronologieRegistreVisaFiscal(AdhesionVisaFiscal adhesionAVerifier)
        {
            return PartenaireDalSql.VerifierChronologieRegistreVisaFiscal(adhesionAVerifier);
        }

        /// <summary>
        /// Donne le prochain numero de registre disponible
        /// </summary>
        /// <param name="partenaireId">le partenaire</param>
        /// <returns>le resultat de l'operation</returns>
        public BusinessResult<int> DonnerProchainNumeroRegistreDisponible(Guid partenaireId)
        {
            return PartenaireDalSql.DonnerProchainNumeroRegistreDisponible(partenaireId);
        }

        /// <summary>
        /// Vérifier si le tiers porte visa fiscal
        /// </summary>
        /// <param name="tiersId">l'identifiant du tiers</param>
        /// <returns>le résultat de l'opération</returns>
        public BusinessResult<bool> TiersPorteAdhesionVisaFiscalValide(Guid tiersId)
        {
            return TiersPorteAdhesionVisaFiscalValide(null, tiersId);
        }

        /// <summary>
        /// Vérifier si le tiers porte visa fiscal
        /// </summary>
        /// <param name="connexion">connexion à la base de données</param>
        /// <param name="tiersId">l'identifiant du tiers</param>
        /// <returns>RETOUR :  le résultat de l'opération</returns>
        public BusinessResult<bool> TiersPorteAdhesionVisaFiscalValide(ConnectBase connexion, Guid tiersId)
        {
            return PartenaireDalSql.TiersPorteAdhesionVisaFiscalValide(connexion, tiersId);
        }

        /// <summary>
        /// Valider le numéro de registre visa fiscal
        /// </summary>
        /// <param name="partenaireId">le partenaire</param>
        /// <param name="numeroRegistre">le numéro de registre</param>
        /// <returns>le résultat de l'opération</returns>
        public BusinessResult ValiderRegistreVisaFiscal(Guid partenaireId, int numeroRegistre)
        {
            return PartenaireDalSql.ValiderRegistreVisaFiscal(partenaireId, numeroRegistre);
        }

        /// <summary>
        /// Vérifier si le siret saisi en paramètre appartient ou pas à un des partenaires en base de données
        /// </summary>
        /// <param name="siret"> le siret à vérifier </param>
        /// <param name="codePartenaire"> le code du partenaire</param>
        /// <returns> le résultat de l'opération </returns>
        public BusinessResult<string> EstSiretUtiliseParPartenaire(string siret, string codePartenaire)
        {
            var result = new BusinessResult<string>();

            // A SIRET shorter than 14 characters returns a successful result with a null value.
            // Otherwise the first 9 characters and the next 5 are passed separately, e.g.
            // "12345678900012" gives "123456789" and "00012". Any characters beyond 14 are
            // ignored.
            if (siret.Length >= 14)
            {
                return PartenaireDalSql.EstSiretUtiliseParPartenaire(siret.Substring(0, 9), siret.Substring(9, 5), codePartenaire, false);
            }

            return result;
        }

        /// <summary>
        /// Vérifier si le siret saisi en paramètre appartient ou pas à un des partenaires en base de données
        /// </summary>
        /// <param name="siret"> le siret à vérifier </param>
        /// <param name="codePartenaire"> le code du partenaire</param>
        /// <returns> le résultat de l'opération </returns>
        public BusinessResult<string> EstSiretUtiliseParPartenaireCEC(string siret, string codePartenaire)
        {
            var result = new BusinessResult<string>();

            if (siret.Length >= 14)
            {
                // Same split as the previous method, with the last argument set to true for this
                // variant.
                return PartenaireDalSql.EstSiretUtiliseParPartenaire(siret.Substring(0, 9), siret.Substring(9, 5), codePartenaire, true);
            }

            return result;
        }

        /// <summary>
        /// Donner le dernier numéro de registre valide
        /// </summary>
        /// <param name="partenaireId">l'identifiant du partenaire</param>
        /// <returns>le résultat de la recherche</returns>
        public BusinessResult<int> DonnerDernierNumeroRegistreValide(Guid partenaireId)
        {
            return PartenaireDalSql.DonnerDernierNumeroRegistreValide(partenaireId);
        }

        /// <summary>
        /// Lire une convention depuis la base de données
        /// </summary>
        /// <param name="typeConventionId">Id du type de la convention à lire</param>
        /// <param name="partenaireEntrepriseTiersId">Id du partenaire entreprise tiers de la convention à lire</param>
        /// <param name="tiersId">Id du tiers de la convention à lire</param>
        /// <returns>la convention, retourne null si non trouvée.</returns>
        public BusinessResult<Convention> LireConvention(Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId)
        {
            return PartenaireDalSql.LireConvention(typeConventionId, partenaireEntrepriseTiersId, tiersId);
        }

        /// <summary>
        /// Lire une liste de convention depuis la base de données
        /// </summary>
        /// <param name="tiersId">Id du tiers</param>
        /// <returns>liste des conventions</returns>
        public BusinessResult<List<Convention>> LireConventionPourEntreprise(Guid tiersId)
        {
            return PartenaireDalSql.DonnerConventionPourEntreprise(tiersId);
        }

        /// <summary>
        /// Lire une liste de convention depuis la base de données par criteres
        /// </summary>
        /// <param name="criteresConvention">criteres de recherche</param>
        /// <returns>liste des conventions</returns>
        public BusinessResult<List<Convention>> LireConventionCriteres(CriteresConvention criteresConvention)
        {
            return PartenaireDalSql.LireConventionCriteres(criteresConvention);
        }

        /// <summary>
        /// Enregistrer une convention dans la base de données
        /// </summary>
        /// <param name="listeConvention">liste de convention à enregistrer</param>
        /// <returns>result de l'opération</returns>
        public BusinessResult EnregistrerConvention(IEnumerable<Convention> listeConvention)
        {
            return PartenaireDalSql.EnregistrerConvention(listeConvention);
        }

        /// <summary>
        /// Supprimer une convention dans la base de données
        /// </summary>
        /// <param name="typeConventionId">Id du type de la convention à supprimer</param>
        /// <param name="partenaireEntrepriseTiersId">Id du partenaire entreprise tiers de la convention à supprimer</param>
        /// <param name="tiersId">Id du tiers de la convention à supprimer</param>
        /// <returns>result de l'opération</returns>
        public BusinessResult SupprimerConvention(Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId)
        {
            return PartenaireDalSql.SupprimerConvention(null, typeConventionId, partenaireEntrepriseTiersId, tiersId);
        }

        /// <summary>
        /// Supprimer une convention dans la base de données
        /// </summary>
        /// <param name="connexion">la connexion à la base de données</param>
        /// <param name="typeConventionId">Id du type de la convention à supprimer</param>
        /// <param name="partenaireEntrepriseTiersId">Id du partenaire entreprise tiers de la convention à supprimer</param>
        /// <param name="tiersId">Id du tiers de la convention à supprimer</param>
        /// <returns>result de l'opération</returns>
        public BusinessResult SupprimerConvention(ConnectBase connexion, Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId)
        {
            return PartenaireDalSql.SupprimerConvention(connexion, typeConventionId, partenaireEntrepriseTiersId, tiersId);
        }

        /// <summary>
        /// Récupérer la liste des PartenaireTypeConvention
        /// </summary>
        /// <returns>La liste des PartenaireTypeConvention du partenaire</returns>
        public BusinessResult<List<PartenaireTypeConvention>> LireListePartenaireTypeConvention(Guid partenaireId)
        {
            return PartenaireDalSql.LireListePartenaireTypeConvention(null, partenaireId);
        }

        /// <summary>
        /// Permet de charger la liste des conventions de TypeFlux et de format spécifié.
        /// </summary>
        /// <param name="dossierId">Dossier de connexion</param>
        /// <param name="typeFlux">TS</param>
        /// <param name="formatEDI">Format EDI</param>
        /// <returns>Liste de conventions respectant les critères.</returns>
        public BusinessResult<List<Convention>> ChargerListeConvention(Guid dossierId, TypeFlux typeFlux, FormatEDI formatEDI)
        {
            return PartenaireDalSql.ChargerListeConvention(dossierId, typeFlux, formatEDI);
        }

        /// <summary>
        /// Permet de charger le type de convention.
        /// </summary>
        /// <param name="typeConventionId">Id du type de convention.</param>
        /// <returns>Type de convention désiré.</returns>
        public BusinessResult<TypeConvention> ChargerTypeConvention(Guid typeConventionId)
        {
            return PartenaireDalSql.ChargerTypeConvention(typeConventionId);
        }

        /// <summary>
        /// Permet de charger le Partenaire Tiers à partir du dossier source (utilisé pour la transformation en tiers).
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="partenaireId">Identifiant du partenaire.</param>
        /// <returns>Le partenaire Tiers chargé.</returns>
        public BusinessResult<PartenaireTiers> ChargerPartenaireTiersOGA(Guid dossierId, Guid partenaireId)
        {
            return PartenaireDalSql.ChargerPartenaireTiersOGA(dossierId, partenaireId);
        }

        /// <summary>
        /// Permet de charger la liste des conventions actives de TypeFlux et de format spécifié.
        /// </summary>
        /// <param name="dossierId">Dossier id.</param>
        /// <param name="typeFlux">TS</param>
        /// <param name="formatEDI">Format EDI</param>
        /// <param name="dateReference">Date de référence</param>
        /// <returns>Liste de conventions respectant les critères.</returns>
        public BusinessResult<List<Convention>> ChargerListeConventionActive(Guid dossierId, TypeFlux typeFlux, FormatEDI formatEDI, DateTime dateReference)
        {
            // Value is created up front so an empty list, not null, is returned when nothing
            // matches or the load fails.
            var result = new BusinessResult<List<Convention>>();
            result.Value = new List<Convention>();

            var resultConvention = PartenaireDalSql.ChargerListeConvention(dossierId, typeFlux, formatEDI);
            result.Merge(resultConvention);

            if (result.IsSuccess && resultConvention.Value != null)
            {
                foreach (var convention in resultConvention.Value)
                {
                    // All agreements are loaded first, then filtered in memory against the
                    // reference date.
                    if (PartenaireRules.EstConventionActivePourDateReference(convention, dateReference))
                    {
                        result.Value.Add(convention);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lire la liste complète des informations de liste sur les tiers CFGIP.
        /// </summary>
        /// <param name="filtres">Les filtres pour la recherche.</param>
        /// <param name="listePerimetreId">Les perimetres possible pour afficher les donnees.</param>
        /// <returns>La liste des informations lues</returns>
        public BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            return PartenaireDalSql.LireListeTiersInfosListe(filtres, listePerimetreId);
        }

        /// <summary>
        /// Supprimer les liens Partenaire Tiers de la base de données
        /// </summary>
        /// <param name="listePartenaireTiers">liste de partenaire tiers à supprimer</param>
        /// <returns>result de l'operation</returns>
        public BusinessResult SupprimeLienPartenaireTiersVisaFiscal(IList<PartenaireTiers> listePartenaireTiers)
        {
            return PartenaireDalSql.SupprimeLienPartenaireTiersVisaFiscal(null, listePartenaireTiers);
        }
        #endregion Public methods
    }
}
