using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Service facade over FournisseurDalSql; overloads without a connection pass null, and the
    /// code-based reads resolve the perimeter of the current domain before querying.
    /// </summary>
    public class FournisseurService : ServiceBase, IFournisseurService
    {

        #region Public Methods

        /// <summary>
        /// Ajoute à la table de liaison le couple : fournisseurId / numCompte pour tous les fournisseurs de la liste passée en paramètre
        /// </summary>
        /// <param name="noCpte"></param>
        /// <param name="listeFournisseurId"></param>
        /// <returns>BusinessResult</returns>
        public BusinessResult AjouterListeFournisseurCompte(string noCpte, List<Guid> listeFournisseurId)
        {
            // Results accumulate here, so the caller sees every message merged up to and including
            // the first failing link.
            BusinessResult _brAjoutFournisseursCompte = new BusinessResult();
            foreach (Guid idFournisseur in listeFournisseurId)
            {
                // Links are added one call at a time; links created before a failure are not
                // undone by this loop.
                _brAjoutFournisseursCompte.Merge(this.AjouterFournisseurCompte(idFournisseur, noCpte));
                if (!_brAjoutFournisseursCompte.IsSuccess)
                {
                    // Stops at the first failure, so later suppliers in the list are never
                    // attempted. An empty list returns a successful result with no work done.
                    break;
                }
            }
            return _brAjoutFournisseursCompte;
        }

        /// <summary>
        /// 07/2015 - CFGF-8353
        /// Méthode permettant de récupérer la liste de tous les fournisseurs du domaine du client
        /// </summary>
        /// <returns>La liste des fournisseurs CFGIP du domaine du client</returns>
        public BusinessResult<List<FournisseurCFGIP>> LireListeFournisseurs()
        {
            // A null connection is passed through to the data layer for it to handle.
            return this.LireListeFournisseurs(null);
        }
        /// <summary>
        /// 07/2015 - CFGF-8353
        /// Méthode permettant de récupérer la liste des Identifiants de tous les fournisseurs liés à un numéro de compte spécifique
        /// </summary>
        /// <returns>La liste les identifiants des fournisseurs liés à un numéro de compte spécifique</returns>
        public BusinessResult<List<Guid>> LireListeIdFournisseurPourNumeroCompte(string numeroCompte)
        {
            return FournisseurDalSql.LireListeIdFournisseurPourNumeroCompte(numeroCompte);
        }
        /// <summary>
        /// 07/2015 - CFGF-8332 & 8333
        /// Méthode permettant de récupérer la liste de tous les fournisseurs du domaine du client
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <returns>La liste des fournisseurs CFGIP</returns>
        public BusinessResult<List<FournisseurCFGIP>> LireListeFournisseurs(ConnectBase connexion)
        {
            return FournisseurDalSql.LireListeFournisseur(connexion);
        }

        /// <summary>
        /// 07/2015 - CFGF-8333
        /// Méthode permettant de récupérer la liste des fournisseurs correspondant à un périmètre et à un numéro de compte spécifiques
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <param name="perimetreId">Périmetre du client</param>
        /// <returns>La liste des fournisseurs CFGIP pour un périmètre et un numéro de compte</returns>
        public BusinessResult<List<FournisseurCFGIP>> LireListeFournisseurs(ConnectBase connexion, Guid perimetreId, string numeroCompte)
        {
            return FournisseurDalSql.LireListeFournisseur(connexion, perimetreId, numeroCompte);
        }

        /// <summary>
        /// Méthode permettant de récupérer un fournisseur à partir de son id
        /// </summary>
        /// <param name="idFournisseur">Guid du fournisseur à récupérer</param>
        /// <returns>Le fournisseur CFGIP ayant le Guid passé en paramètre</returns>
        public BusinessResult<FournisseurCFGIP> LireFournisseur(Guid idFournisseur)
        {
            // Delegates with a null connection, the same as the other single-argument overloads.
            return LireFournisseur(null, idFournisseur);
        }

        /// <summary>
        /// Méthode permettant de récupérer un fournisseur à partir de son id
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <param name="idFournisseur">Guid du fournisseur à récupérer</param>
        /// <returns>Le fournisseur CFGIP ayant le Guid passé en paramètre</returns>
        public BusinessResult<FournisseurCFGIP> LireFournisseur(ConnectBase connexion, Guid idFournisseur)
        {
            return FournisseurDalSql.LireFournisseur(connexion, idFournisseur);
        }

        /// <summary>
        /// Méthode permettant de récupérer le fournisseur ayant le Code passé en paramètres
        /// </summary>
        /// <param name="codeFournisseur"></param>
        /// <returns>Le fournisseur ayant le Code passé en paramètre</returns>
        public BusinessResult<FournisseurCFGIP> LireFournisseurSurPerimetre(string codeFournisseur, Guid perimetreId)
        {
            // The lookup is scoped to the given perimeter, so the same code may resolve to
            // different suppliers in different perimeters.
            return FournisseurDalSql.LireFournisseur(null, codeFournisseur, perimetreId);
        }

        /// <summary>
        /// Méthode permettant de récupérer un fournisseur à partir de son code
        /// </summary>
        /// <param name="codeFournisseur">Code du fournisseur à récupérer</param>
        /// <returns>Le fournisseur ayant le Code passé en paramètre</returns>
        public BusinessResult<FournisseurCFGIP> LireFournisseur(string codeFournisseur)
        {
            // Stays empty and successful-looking unless the perimeter lookup succeeds; a null
            // perimeter yields a result with no value.
            BusinessResult<FournisseurCFGIP> brFournisseur = new BusinessResult<FournisseurCFGIP>();

            PerimetreService perimetreService = new PerimetreService();
            // The perimeter comes from the ambient service context, so this overload only works
            // inside a call that has a current domain.
            BusinessResult<Perimetre> brPerimetre = perimetreService.LirePerimetreDomaine(ServiceContext.Current.DomainId);
            // Merged first so that a perimeter lookup error is reported even though no supplier is
            // read.
            brFournisseur.Merge(brPerimetre);

            if (brPerimetre.IsSuccess && brPerimetre.Value != null)
            {
                // Replaces the result object rather than merging into it, so messages from the
                // perimeter lookup are dropped on this path.
                brFournisseur = LireFournisseurSurPerimetre(codeFournisseur, brPerimetre.Value.Id);
            }

            return brFournisseur;
        }

        /// <summary>
        /// Méthode permettant de récupérer un fournisseur à partir de son code
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <param name="codeFournisseur">Code du fournisseur à récupérer</param>
        /// <returns>Le fournisseur ayant le Code passé en paramètre</returns>
        public BusinessResult<FournisseurCFGIP> LireFournisseur(ConnectBase connexion, string codeFournisseur)
        {
            BusinessResult<FournisseurCFGIP> brFournisseur = new BusinessResult<FournisseurCFGIP>();

            PerimetreService perimetreService = new PerimetreService();
            // Same perimeter resolution as the code-only overload, but the supplied connection is
            // handed to the data layer.
            BusinessResult<Perimetre> brPerimetre = perimetreService.LirePerimetreDomaine(ServiceContext.Current.DomainId);
            brFournisseur.Merge(brPerimetre);

            if (brPerimetre.IsSuccess && brPerimetre.Value != null)
            {
                // Here too the result is replaced, discarding the perimeter lookup messages when
                // the read runs.
                brFournisseur = FournisseurDalSql.LireFournisseur(connexion, codeFournisseur, brPerimetre.Value.Id);
            }

            return brFournisseur;
        }

        /// <summary>
        /// 08/2015 - CFGF-8645
        /// Retourne la liste des fournisseurs de la base avec leurs informations liées à la liste
        /// A noter, que si la liste de Périmetres est vide, on retournera les fournisseurs ayant un périmètre null. (Fournisseur globaux)
        /// </summary>
        /// <param name="filtres">Les filtres de la liste des fournisseurs</param>
        /// <param name="listePerimetreId">La liste des périmètres qui nous intéresse</param>
        /// <returns>La liste des tiersInfosListes correspondants aux fournisseurs concernés</returns>
        public BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            // An empty perimeter list selects suppliers whose perimeter is null, not all
            // suppliers.
            return FournisseurDalSql.LireListeTiersInfosListe(filtres, listePerimetreId);
        }

        /// <summary>
        /// 06/07/2015 - CFGF-8358
        /// Retourne l'id du fournisseur (NULL si aucun fournisseur trouvé)
        /// </summary>
        /// <param name="domaineId">Domaine ID</param>
        /// <param name="numeroCompte">Numéro de compte</param>
        /// <param name="listePerimetreId">Liste des périmètres concernés (peut être null/vide)</param>
        /// <returns>L'identifiant du fournisseur, null si pas trouvé</returns>
        public BusinessResult<Guid?> ObtenirFournisseurPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            BusinessResult<Guid?> brIdFournisseur = new BusinessResult<Guid?>();

            // May return several suppliers for one account number across the given perimeters.
            BusinessResult<List<Guid>> brListeIdFournisseurTrouvés = FournisseurDalSql.ObtenirListeFournisseurPourUnCompte(domaineId, numeroCompte, listePerimetreId);
            brIdFournisseur.Merge(brListeIdFournisseurTrouvés);

            // Value stays null when nothing is found, which callers use to mean no supplier for
            // this account.
            if (brIdFournisseur.IsSuccess && !brListeIdFournisseurTrouvés.Value.IsNullOrEmpty())
            {
                //Si plusieurs tiers trouvés, on alimente avec le premier)
                brIdFournisseur.Value = brListeIdFournisseurTrouvés.Value[0];
            }

            return brIdFournisseur;
        }

        /// <summary>
        /// 09/07/2015 - CFGF-8360
        /// Obtenir la liste des fournisseurs pour un numéro de compte dans un périmètre
        /// </summary>
        /// <param name="domaineId">Domaine ID</param>
        /// <param name="numeroCompte">Numéro de compte</param>
        /// <param name="listePerimetreId">Liste des périmètres concernés (peut être null/vide)</param>
        /// <returns>L'identifiant des fournisseurs</returns>
        public BusinessResult<List<Guid>> ObtenirListeFournisseurPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            BusinessResult<List<Guid>> brListeIdFournisseurTrouvés = FournisseurDalSql.ObtenirListeFournisseurPourUnCompte(domaineId, numeroCompte, listePerimetreId);
            return brListeIdFournisseurTrouvés;
        }

        /// <summary>
        /// 07/2015 - CFGF-8632
        /// Méthode permettant de mettre à jour la liste des numéros de comptes des fournisseurs lié à un compte spécifique
        /// </summary>
        /// <param name="listeFournisseurIdEtPerimetreId">Le dictionnaire des fourisseurs avec leurs périmètres correspondant</param>
        /// <param name="noCpte">Numéro de compte de l'employé</param>
        /// <returns></returns>
        public BusinessResult MettreAJourFournisseurCompte(Dictionary<Guid, Guid> listeFournisseurIdEtPerimetreId, string noCpte)
        {
            // Keys are supplier ids and values their perimeter ids, so each supplier can appear
            // only once.
            return FournisseurDalSql.MettreAJourFournisseurCompte(listeFournisseurIdEtPerimetreId, noCpte);
        }

        /// <summary>
        /// 08/2015 - CFGF-8356.
        /// Méthode permettant de supprimer des fournisseurs le lien vers un numéro de compte
        /// </summary>
        /// <param name="perimetreId">Id du périmètre des fournisseurs concernés</param>
        /// <param name="numeroCompte">Le numéro de compte contenu dans la table de liaison CFGIP.FournisseurCompte</param>
        public BusinessResult SupprimerLienFournisseurCompte(Guid perimetreId, string numeroCompte)
        {
            // Removes the link for every supplier of the perimeter that holds this account number,
            // not for a single supplier.
            return FournisseurDalSql.SupprimerLienFournisseurCompte(perimetreId, numeroCompte);
        }

        #endregion Public Methods

        #region Internal Methods
        /// <summary>
        /// Méthode permettant de créer un lien entre des fournisseurs et des comptes
        /// Crée un enregistrement dans la table de liaison CFGIP.FournisseurCompte, si la combinaison fournisseurId | noCpte n'existe pas déjà
        /// </summary>
        /// <param name="fournisseurId"></param>
        /// <param name="noCpte"></param>
        /// <returns></returns>
        public BusinessResult AjouterFournisseurCompte(Guid fournisseurId, string noCpte)
        {
            // Public despite sitting in the internal region; it is also the per-item step of
            // AjouterListeFournisseurCompte.
            return FournisseurDalSql.AjouterFournisseurCompte(fournisseurId, noCpte);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Méthode permettant d'enregistrer un fournisseur
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <param name="fournisseur">Le fournisseur CFGIP à enregistrer</param>
        public BusinessResult EnregistreFournisseur(ConnectBase connexion, FournisseurCFGIP fournisseur)
        {
            // Wraps the single supplier in a one-item list so single and batch saves share one
            // data layer path.
            List<FournisseurCFGIP> fou = new List<FournisseurCFGIP>();
            fou.Add(fournisseur);
            return this.EnregistreFournisseurs(connexion, fou);
        }

        /// <summary>
        /// Méthode permettant d'enregistrer une liste de fournisseurs en utilisant une connexion déjà ouverte
        /// </summary>
        /// <param name="fournisseurs">Liste de fournisseurs à enregistrer</param>
        /// <param name="connexion">Connexion optionnelle</param>
        public BusinessResult EnregistreFournisseurs(ConnectBase connexion, IList<FournisseurCFGIP> fournisseurs)
        {
            return FournisseurDalSql.EnregistreFournisseurs(connexion, fournisseurs);
        }

        /// <summary>
        /// Méthode permettant d'enregistrer un fournisseur
        /// </summary>
        public BusinessResult EnregistreFournisseur(FournisseurCFGIP fournisseur)
        {
            return this.EnregistreFournisseur(null, fournisseur);
        }

        /// <summary>
        /// Méthode permettant d'enregistrer une liste de fournisseurs
        /// </summary>
        /// <param name="fournisseurs">Liste de fournisseurs à enregistrer</param>
        public BusinessResult EnregistreFournisseurs(IList<FournisseurCFGIP> fournisseurs)
        {
            return this.EnregistreFournisseurs(null, fournisseurs);
        }


        /// <summary>
        /// Méthode permettant de supprimer le fournisseur ayant l'id passé en paramètre
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <param name="idFournisseur">Guid du fournisseur à supprimer</param>
        /// <returns></returns>
        public BusinessResult SupprimerFournisseur(ConnectBase connexion, Guid idFournisseur)
        {
            return FournisseurDalSql.SupprimeFournisseurEnBase(connexion, idFournisseur);
        }

        /// <summary>
        /// Méthode permettant de supprimer le fournisseur ayant l'id passé en paramètre
        /// </summary>
        /// <param name="idFournisseur">Guid du fournisseur à supprimer</param>
        /// <returns></returns>
        public BusinessResult SupprimerFournisseur(Guid idFournisseur)
        {
            return this.SupprimerFournisseur(null, idFournisseur);
        }

        /// <summary>
        /// Méthode permettant de vérifier si un code fournisseur est bien unique
        /// </summary>
        /// <param name="connexion">Connexion optionnelle</param>
        /// <param name="code">Code du fournisseur à vérifier</param>
        /// <returns>true si le code n'existe pas encore en base de données</returns>
        public BusinessResult<bool> VerifierUniciteCode(ConnectBase connexion, string code)
        {
            // Returns true when the code is not yet in the database; this overload is not scoped
            // to a perimeter.
            return FournisseurDalSql.VerifierUniciteCode(connexion, code);
        }

        /// <summary>
        /// Méthode permettant de vérifier si un code fournisseur est bien unique
        /// </summary>
        /// <param name="code">Code du fournisseur à vérifier</param>
        /// <returns>true si le code n'existe pas encore en base de données</returns>
        public BusinessResult<bool> VerifierUniciteCode(string code)
        {
            return this.VerifierUniciteCode(null, code);
        }

        /// <summary>
        /// 31/07/2015 - CFGF-8644 - Méthode permettant de vérifier l'unicité d'un code pour un périmètre donné
        /// </summary>
        /// <param name="perimetreId">Périmètre donné</param>
        /// <param name="code">Code à vérifier</param>
        /// <returns>true si le code est unique ou bien si le périmètre n'existe pas</returns>
        public BusinessResult<bool> VerifierUniciteCode(Guid perimetreId, string code)
        {
            // Per the documented contract, also returns true when the perimeter does not exist, so
            // true alone does not prove the perimeter is valid.
            return FournisseurDalSql.VerifierUniciteCode(perimetreId, code);
        }

        /// <summary>
        /// 14/06/2015 - CFGF-8180 - Méthode permettant de recodifier le compte fournisseur pour un tiers ayant TypeTiers.Fournisseurs
        /// </summary>
        /// <param name="connexion">Connexion</param>
        /// <param name="idFournisseur">Guid du fournisseur à recodifier</param>
        /// <param name="nouveauCode">Nouveau code</param>
        /// <param name="br">Object résultat</param>
        public void RecodifierFournisseur(Guid idFournisseur, string nouveauCode, ConnectBase connexion, BusinessResult br)
        {
            // Reports through the caller's result object instead of returning one, so callers must
            // check br afterwards.
            FournisseurDalSql.RecodifierFournisseur(idFournisseur, nouveauCode, connexion, br);
        }

        /// <summary>
        /// 16/06/2015 - CFGF-8180 - Méthode permettant de recodifier le compte fournisseur pour un tiers ayant TypeTiers.Fournisseurs
        /// </summary>
        /// <param name="idFournisseur">Guid du fournisseur à recodifier</param>
        /// <param name="nouveauCode">Nouveau code</param>
        /// <param name="br">Object résultat</param>
        public void RecodifierFournisseur(Guid idFournisseur, string nouveauCode, BusinessResult br)
        {
            this.RecodifierFournisseur(idFournisseur, nouveauCode, null, br);
        }

        /// <summary>
        /// 01/08/2017 - CFGP-15253 Fiche 1096453
        /// Méthode permettant de recodifier le numéro de compte pour tous les fournisseurs du domaine ayant vu leurs comptes fournisseurs mis à jour.
        /// </summary>
        /// <param name="dossierId">Dossier dont le domaine est parcouru</param>
        /// <param name="ancienCompte">Compte à mettre à jour</param>
        /// <param name="nouveauCompte">Nouveau numéro de compte</param>
        /// <returns></returns>
        public BusinessResult RecodifierNumeroCompteListeFournisseur(Guid dossierId, string ancienCompte, string nouveauCompte)
        {
            // Collects messages from the perimeter read, the supplier read and every save.
            BusinessResult brRecodificationNumeroCompte = new BusinessResult();
            
            //Récupération du périmètre du dossier.
            PerimetreService perimetreService = new PerimetreService();    
            // The perimeter is taken from the folder within the current domain; if none is found,
            // nothing is recoded and the result stays successful.
            BusinessResult<Perimetre> brPerimetre = perimetreService.LirePerimetreDossier(ServiceContext.Current.DomainId, dossierId);
            brRecodificationNumeroCompte.Merge(brPerimetre);

            // Only success is checked, so a successful lookup with a null perimeter silently does
            // nothing.
            if(brRecodificationNumeroCompte.IsSuccess && brPerimetre.Value != null)
            {
                //Récupération de la liste des fournisseurs possédant l'ancien numéro de compte .
                BusinessResult<List<FournisseurCFGIP>> brListeFounisseurs = LireListeFournisseurs(null, brPerimetre.Value.Id, ancienCompte);
                brRecodificationNumeroCompte.Merge(brListeFounisseurs);
                // Only suppliers linked to the old account in this perimeter are touched.
                if (brListeFounisseurs.IsSuccess && brListeFounisseurs.Value != null)
                {
                    //Pour chaque fournisseurs
                    foreach (FournisseurCFGIP fournisseur in brListeFounisseurs.Value)
                    {
                        //On remplace les numéros de comptes souhaités dans la liste des comptes du founisseur
                        if (fournisseur.ListeNumeroCompte != null)
                        {
                            // Replaces every occurrence of the old number, so a list with
                            // duplicates gets them all rewritten.
                            for (int i = 0; i < fournisseur.ListeNumeroCompte.Count; ++i)
                            {
                                string numeroIteration = fournisseur.ListeNumeroCompte[i];
                                // Ordinal, case-sensitive comparison; numbers differing only by
                                // case or spaces are not replaced.
                                if(string.Equals(numeroIteration, ancienCompte))
                                {
                                    // Modifies the list in place; nothing checks whether the new
                                    // number is already in the list, so duplicates can appear.
                                    fournisseur.ListeNumeroCompte[i] = nouveauCompte;
                                }
                            }
                        }
                        //On enregistre le fournisseur
                        brRecodificationNumeroCompte.Merge(EnregistreFournisseur(fournisseur));
                    }
                }

            }

            // Saves after a failed save still run, because the loop does not stop on error.
            return brRecodificationNumeroCompte;
        }

        #endregion Public Methods

    }
}
