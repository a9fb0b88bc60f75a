using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Classe reserve à l'usage interne
    /// </summary>
    internal abstract partial class ChoixEntrepriseDataProviderBase : BusinessDataProviderBase, IChoixEntrepriseDataProvider
    {
        #region variables
        private static CacheDescription<Guid, EntiteChoixEntreprise> ChoixEntrepriseCacheDescription = new CacheDescription<Guid, EntiteChoixEntreprise>(ObjectScope.Application);
        /// <summary>
        /// Counts nested or concurrent list loads so that only the outermost one shows and stops
        /// the wait dialog.
        /// </summary>
        private int _waitCount;
        #endregion
        #region cache
        protected Cache<Guid, EntiteChoixEntreprise> CacheChoixEntreprise => InstanceFor<Cache<Guid, EntiteChoixEntreprise>>(ChoixEntrepriseCacheDescription);
        #endregion
        #region methodes
        public BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntreprise(Guid cle)
        {
            // Guid.Empty and the current time stand for no specific user entry.
            return LireEntiteChoixEntreprise(cle, DateTime.Now, Guid.Empty);
        }
        /// <summary>
        /// The list is filtered in place and returned. With both flags set, an entry with a
        /// PartiePrestataire survives only if its state is both None and Prestataire, so only
        /// entries without a PartiePrestataire remain.
        /// </summary>
        protected static List<EntiteChoixEntreprise> AppliquerFiltreComptaChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre, List<EntiteChoixEntreprise> listeEntreprises)
        {
            if (!listeEntreprises.IsNullOrEmpty())
            {
                if (choixEntrepriseFiltre.AfficherUniquementOriginal)
                {
                    listeEntreprises.RemoveWhere(e => e.PartiePrestataire != null && e.PartiePrestataire.EtatDossier != TypeDossierTransfert.Original);
                }
                if (choixEntrepriseFiltre.AfficherUniquementCopie)
                {
                    listeEntreprises.RemoveWhere(e => e.PartiePrestataire != null && e.PartiePrestataire.EtatDossier != TypeDossierTransfert.Copie);
                }
            }
            return listeEntreprises;
        }
        public BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntreprise(Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree)
        {
            var result = new BusinessResult<EntiteChoixEntreprise>();
            //si l'entité choix entreprise est dans le cache on la renvoi
            if (CacheChoixEntreprise.TryGetByTechnicalKey(cle, out EntiteChoixEntreprise choix))
            {
                result.Value = choix;
            }
            else
            {
                //on recupere les infos EntiteEntreprise sur le serveur
                BusinessResult<EntiteChoixEntreprise> choixEntrepriseResult = LireEntiteChoixEntrepriseService(cle, dateEntreeAppli, idCollaborateurEntree, false);
                //on merge pour recuperer les infos d'erreurs
                result.Merge(choixEntrepriseResult);
                //si le service s'est bien passé on peut renvoyer le resultat de l'appel du service
                if (choixEntrepriseResult.IsSuccess)
                {
                    result.Value = choixEntrepriseResult.Value;
                    //pas de complément à faire
                }
            }
            return result;
        }
        public BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntrepriseSansGestionDroits(Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree)
        {
            var result = new BusinessResult<EntiteChoixEntreprise>();
            //si l'entité choix entreprise est dans le cache on la renvoi
            if (CacheChoixEntreprise.TryGetByTechnicalKey(cle, out EntiteChoixEntreprise choix))
            {
                result.Value = choix;
            }
            else
            {
                //on recupere les infos EntiteEntreprise sur le serveur
                BusinessResult<EntiteChoixEntreprise> choixEntrepriseResult = LireEntiteChoixEntrepriseService(cle, dateEntreeAppli, idCollaborateurEntree, true);
                //on merge pour recuperer les infos d'erreurs
                result.Merge(choixEntrepriseResult);
                //si le service s'est bien passé on peut renvoyer le resultat de l'appel du service
                if (choixEntrepriseResult.IsSuccess)
                {
                    result.Value = choixEntrepriseResult.Value;
                }
            }
            return result;
        }
        /// <summary>
        /// Récupère les informations de l'entité d'entreprise correspondante à l'entreprise passé en parametre
        /// </summary>
        public BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntreprise(string code, DateTime dateEntreeAppli, Guid? idCollaborateurEntree)
        {
            var result = new BusinessResult<EntiteChoixEntreprise>();
            //Si l'entreprise n'est pas dans le cache, on déclenche une opération de récupération de la liste des entreprises
            if (!CacheChoixEntreprise.Values.Any(e => string.Equals(e.Code, code)))
            {
                // The broadest filter is used so that any company can be found by code afterwards,
                // including hidden ones.
                var filtre = new ChoixEntrepriseFiltre
                {
                    TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise | TypeDossierChoixEntreprise.Etalon | TypeDossierChoixEntreprise.Standard,
                    VisibiliteEntreprises = ChoixEntrepriseVisible.TousDossier,
                    VoirEntreprisesMasquees = true
                };
                result.Merge(LireListeEntiteChoixEntreprise(filtre, dateEntreeAppli, idCollaborateurEntree));
            }

            // Rempli systématiquement le résultat car il est mis en cache côté client
            result.Value = CacheChoixEntreprise.Values.FirstOrDefault(e => string.Equals(e.Code, code));
            return result;
        }
        /// <summary>
        /// Obtient la liste des informations sur les entités entreprises correspondant au filtre fourni
        /// </summary>
        /// <param name="choixEntrepriseFiltre">filtre</param>
        /// <returns>Liste des informations du filtre</returns>
        public BusinessResult<List<EntiteChoixEntreprise>> LireListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre)
        {
            return LireListeEntiteChoixEntreprise(choixEntrepriseFiltre, DateTime.Now, Guid.Empty);
        }
        /// <summary>
        /// Obtient la liste des informations sur les entités entreprises correspondant au filtre fourni
        /// </summary>
        /// <param name="choixEntrepriseFiltre">filtre</param>
        /// <returns>Liste des informations du filtre</returns>
        public BusinessResult<List<EntiteChoixEntreprise>> LireListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre, DateTime dateEntreeAppli, Guid? idCollaborateurEntree)
        {
            Lanlavik.Wait.ShowWaitStatus();
            Wait attente = null;
            // Only the call that takes the counter from zero to one creates the dialog, and it is
            // the only call holding a non-null attente, so only that call can stop it.
            if (Interlocked.Increment(ref _waitCount) == 1)
            {
                attente = new Wait();
                attente.Start(WaitDialogMode.Animate, WaitOptions.None, 1, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.LibelleChgtEnCours"), ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.LibelleChgtEnCours"));
            }
            try
            {
                BusinessResult<List<EntiteChoixEntreprise>> result = LireListeEntiteChoixEntrepriseService(choixEntrepriseFiltre, dateEntreeAppli, idCollaborateurEntree);

                if (result.IsSuccess && result.Value != null)
                {
                    // Errors from the completion step are merged, but the list is still cached and
                    // returned.
                    result.Merge(CompleterListeEntreprise(result.Value));

                    // Mise à jour du cache
                    foreach (var entreprise in result.Value)
                    {
                        // Entries already cached are kept as they are, so a reload never refreshes
                        // data for a known Id; clear the cache first for that.
                        if (!CacheChoixEntreprise.ContainsByTechnicalKey(entreprise.Id))
                        {
                            CacheChoixEntreprise.Add(entreprise.Id, entreprise);
                        }
                    }
                }
                return result;
            }
            finally
            {
                // The decrement always runs, even when the service throws, so the counter cannot
                // stay raised and block later dialogs.
                Interlocked.Decrement(ref _waitCount);
                if (attente != null)
                {
                    attente.Stop();
                }
            }
        }
        /// <summary>
        /// Hook for derived providers to enrich loaded entries before they are cached; the base
        /// adds nothing.
        /// </summary>
        protected virtual BusinessResult CompleterListeEntreprise(List<EntiteChoixEntreprise> listeEntiteEntreprise)
        {
            return new BusinessResult();
        }
        /// <summary>
        /// Charge un enregistrement auprès du service propre au type de choix.
        /// </summary>
        protected abstract BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntrepriseService(Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree, bool outrepasserLesDroits);
        /// <summary>
        /// Charge la liste des enregistrements auprès du service propre au type de choix.
        /// </summary>
        protected abstract BusinessResult<List<EntiteChoixEntreprise>> LireListeEntiteChoixEntrepriseService(ChoixEntrepriseFiltre choixEntrepriseFiltre, DateTime dateEntreeAppli, Guid? idCollaborateurEntree);
        public void ViderCacheEntreprise()
        {
            CacheChoixEntreprise.Clear();
        }
        #endregion

    }
}
