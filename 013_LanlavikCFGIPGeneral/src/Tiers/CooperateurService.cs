using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Représente le service associé à l'entité Coopérateur.
    /// 
    /// La classe CooperateurService fournit tous les contrats associés aux coopérateurs.
    /// </summary>    
    [ServiceProfiling]    
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceKnownType("GetKnownTypes", typeof(KnownTypeProvider))]
    [ConfigurationModeAttribute(ConfigurationMode.Multi)]
    public class CooperateurService : ServiceBase, ICooperateurService
    {

        /// <summary>
        /// Retourne le coopérateur en fonction d'un Id
        /// </summary>
        /// <param name="cooperateurId">Id du coopérateur</param>
        public BusinessResult<Cooperateur> LireCooperateur(Guid cooperateurId)
        {
            // Returns whatever the data layer gives, so a missing id is reported through the
            // BusinessResult rather than by an exception thrown here.
            return CooperateurDalSql.LireCooperateur(cooperateurId);
        }

        /// <summary>
        /// Retourne le coopérateur en fonction d'un code cooperateur et d'un périmetre.
        /// </summary>
        /// <param name="codeCooperateur">Code cooperateur.</param>
        /// <param name="perimetreId">Périmetre de recherche du coopérateur.</param>
        public BusinessResult<Cooperateur> LireCooperateurSurPerimetre(string codeCooperateur, Guid perimetreId)
        {
            // The code is looked up only within the given perimeter, so the same code may belong
            // to different members in other perimeters.
            return CooperateurDalSql.LireCooperateur(codeCooperateur, perimetreId);
        }

        /// <summary>
        /// Retourne la liste des ids cooperateurs pour un numéro de compte donnée.
        /// </summary>
        /// <param name="numeroCompte">Numéro de compte</param>
        /// <returns>Liste des ids cooperateurs pour un numéro de compte donnée</returns>
        public BusinessResult<List<Guid>> LireListeIdCooperateurPourNumeroCompte(string numeroCompte)
        {
            // No perimeter or domain is passed here, unlike ObtenirListeCooperateurPourUnCompte,
            // so the lookup covers every member linked to this account number.
            return CooperateurDalSql.LireListeIdCooperateurPourNumeroCompte(numeroCompte);
            
        }

        /// <summary>
        /// Ajoute un coopérateur
        /// </summary>
        /// <param name="cooperateur">Cooperateur à ajouter</param>
        public BusinessResult AjouterCooperateur(Cooperateur cooperateur)
        {
            return CooperateurDalSql.AjouterCooperateur(cooperateur);
            
        }

        /// <summary>
        /// Met à jour le lien entre un ou plusieurs coopérateurs et un numéro de compte
        /// </summary>
        /// <param name="listeCooperateurIdEtPerimetreId">Dictionnaire <code>Guid</code>,<code>Guid</code> des ids de dossier/coopérateur</param>
        /// <param name="noCpte">Numéro de compte</param>
        public BusinessResult MettreAJourCooperateurCompte(Dictionary<Guid, Guid> listeCooperateurIdEtPerimetreId, string noCpte)
        {
            // Each dictionary key is unique, so a member can appear only once in a call, paired
            // with a single perimeter id.
            return CooperateurDalSql.MettreAJourCooperateurCompte(listeCooperateurIdEtPerimetreId, noCpte);
        }

        /// <summary>
        /// Supprime le lien coopérateur compte
        /// </summary>
        /// <param name="perimetreId">Id du périmètre</param>
        /// <param name="numeroCompte">Numéro de compte bancaire</param>
        public BusinessResult SupprimerLienCooperateurCompte(Guid perimetreId, string numeroCompte)
        {
            // Removes the link for the whole perimeter and account pair, not for one member.
            return CooperateurDalSql.SupprimerLienCooperateurCompte(perimetreId, numeroCompte);
        }

        /// <summary>
        /// Ajoute le lien entre une liste de coopérateurs et un numéro de compte
        /// </summary>
        /// <param name="noCpte">Numéro de compte auquel il faut ajouter le lien</param>
        /// <param name="listeCooperateurId">Liste des coopérateur dont il faut ajouter le lien</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult AjouterListeCooperateurCompte(string noCpte, List<Guid> listeCooperateurId)
        {
            // An empty list skips the loop and returns this fresh result unchanged.
            BusinessResult result = new BusinessResult();

            // Each link goes through its own data-layer call. Nothing shared ties the calls
            // together, so links added before a failure are not undone by this method.
            foreach (Guid cooperateurId in listeCooperateurId)
            {
                result.Merge(AjouterCooperateurCompte(cooperateurId, noCpte));

                // Stops at the first failing member. Later members in the list are not attempted,
                // and the merged result carries that failure.
                if (!result.IsSuccess)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Ajoute le lien entre un coopérateur et un numéro de compte
        /// </summary>
        /// <param name="cooperateurId">Id du coopérateur</param>
        /// <param name="noCpte">Numéro de compte auquel il faut ajouter le lien</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult AjouterCooperateurCompte(Guid cooperateurId, string noCpte)
        {
            return CooperateurDalSql.AjouterCooperateurCompte(cooperateurId, noCpte);
        }

        /// <summary>
        /// Met à jour un coopérateur existant
        /// </summary>
        /// <param name="cooperateur">Coopérateur à modifier</param>
        public BusinessResult ModifierCooperateur(Cooperateur cooperateur)
        {
            return CooperateurDalSql.ModifierCooperateur(cooperateur);
        }

        /// <summary>
        /// Supprime un coopérateur en fonction de son Id
        /// </summary>
        /// <param name="cooperateurId">Id du coopérateur</param>
        public BusinessResult SupprimerCooperateur(Guid cooperateurId)
        {
            return CooperateurDalSql.SupprimerCooperateur(cooperateurId);
        }

        /// <summary>
        /// Vérifie si un coopérateur ayant pour code le code passé en paramètre existe sur le périmetre défini.        
        /// </summary>
        /// <param name="perimetreId">Perimetre où l'on doit effectuer la verification.</param>
        /// <param name="codeCooperateur">Code du coopérateur à rechercher.</param>
        ///<returns>Retourne vrai si le coopérateur est existant sur le domaine sinon false.</returns>
        public BusinessResult<bool> ExisteCooperateurCode(Guid perimetreId, string codeCooperateur)
        {
            return CooperateurDalSql.ExisteCooperateurCode(perimetreId, codeCooperateur);
        }

        /// <summary>
        /// Liste résumée des tiers stockés dans le répertoire de tiers Lanlavik.
        /// Attention données dénormalisées dans TiersInfosListe.
        /// </summary>
        public BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres,List<Guid> listePerimetreId)
        {
            return CooperateurDalSql.LireListeTiersInfosListe(filtres, listePerimetreId);
        }

        /// <summary>
        /// Retourne le premier cooperatur rattaché à un compte
        /// </summary>
        public BusinessResult<Guid?> ObtenirCooperateurPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            // Value stays null when the read fails or no member is linked, so callers must check
            // for null as well as IsSuccess.
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            BusinessResult<List<Guid>> listResult = CooperateurDalSql.ObtenirListeCooperateurPourUnCompte(domaineId, numeroCompte, listePerimetreId);
            result.Merge(listResult);

            // IsNullOrEmpty also covers a null list, so Value is never indexed when nothing came
            // back.
            if (result.IsSuccess && !listResult.Value.IsNullOrEmpty())
            {
                // Takes the first element in the order the data layer returns. For example, with
                // ids [A, B] the result is A; no other ordering is applied here.
                result.Value = listResult.Value[0];
            }
            
            return result;
        }

        /// <summary>
        /// Retourne la liste des id des coopérateurs rattachés au compte
        /// </summary>
        public BusinessResult<List<Guid>> ObtenirListeCooperateurPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            return CooperateurDalSql.ObtenirListeCooperateurPourUnCompte(domaineId, numeroCompte, listePerimetreId);
        }

        /// <summary>
        /// Recodification du numéro de compte pour obtenir un compte d'attente dans tous les coopérateurs du dossier
        /// </summary>
        public BusinessResult RecodifierNumeroCompteListeCooperateur(Guid dossierId, string ancienCompte, string nouveauCompte)
        {
            BusinessResult result = new BusinessResult();

            // The perimeter is resolved from the caller's current domain, so the same dossier id
            // read under another domain gives a different result or none.
            BusinessResult<Perimetre> resultPerimetre = new PerimetreService().LirePerimetreDossier(ServiceContext.Current.DomainId, dossierId);
            result.Merge(resultPerimetre);

            if (result.IsSuccess && resultPerimetre.IsSuccess)
            {
                // Only members of the dossier's perimeter that hold the old account are loaded;
                // members in other perimeters keep it.
                BusinessResult<List<Cooperateur>> resultCooperateurListe = LireListeCooperateurPrNumeroCompte(resultPerimetre.Value.Id, ancienCompte);
                result.Merge(resultCooperateurListe);

                if (result.IsSuccess && !resultCooperateurListe.Value.IsNullOrEmpty())
                {
                    foreach (Cooperateur cooperateur in resultCooperateurListe.Value)
                    {
                        // Replaces every occurrence, so a list holding the old account twice ends
                        // with the new account twice. string.Equals here is ordinal and
                        // case-sensitive.
                        for (int i = 0; i < cooperateur.ListeNumeroCompte.Count; i++)
                        {
                            if (string.Equals(cooperateur.ListeNumeroCompte[i], ancienCompte))
                            {
                                cooperateur.ListeNumeroCompte[i] = nouveauCompte;
                            }
                        }

                        // Each member is saved on its own and the loop goes on after a failed
                        // save. Members saved earlier stay saved, and all failures are merged into
                        // the result.
                        result.Merge(ModifierCooperateur(cooperateur));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Obtient une liste de coopérateur pour un numéro de compte définit pour un périmètre
        /// </summary>
        /// <param name="perimetreId">périmètre </param>
        /// <param name="noCompte">numéro de compte</param>
        [MWContractMethod(MWContract.BUSINESS_SESSION)]
        public static BusinessResult<List<Cooperateur>> LireListeCooperateurPrNumeroCompte(Guid perimetreId, string noCompte)
        {
            // Static, so RecodifierNumeroCompteListeCooperateur can call it without an instance;
            // the MWContractMethod attribute applies to this entry point.
            return CooperateurDalSql.LireListeCooperateurPrNumeroCompte(perimetreId, noCompte);
        }

        /// <summary>
        /// Permet d'enregistrer une liste de coopérateur
        /// </summary>
        /// <param name="cooperateurs">Liste de coopérateurs</param>
        public BusinessResult EnregistreCooperateurs(IList<Cooperateur> cooperateurs)
        {
            // Passes no connection, so the data layer handles the connection itself. Use the other
            // overload to join a caller's open connection.
            return EnregistreCooperateurs(null, cooperateurs);
        }

        /// <summary>
        /// Permet d'enregistrer une liste de coopérateur
        /// </summary>
        /// <param name="connexion">Connexion ouverte .</param>
        /// <param name="cooperateurs">Liste de coopérateurs</param>
        public BusinessResult EnregistreCooperateurs(ConnectBase connexion, IList<Cooperateur> cooperateurs)
        {
            // The connection, null or open, is handed on as is; the whole list is saved by one
            // data-layer call.
            return CooperateurDalSql.EnregistreCooperateurs(connexion, cooperateurs);
        }
    }
}
