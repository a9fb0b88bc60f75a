using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider
{
    /// <summary>
    /// Fournisseur de données pour VueUIDataProvider
    /// </summary>
    public class VueUIDataProvider : BusinessDataProviderBase
    {
        #region Attributs et Propriétés

        private static BusinessDataProviderDescription<VueUIDataProvider> _description = new BusinessDataProviderDescription<VueUIDataProvider>(ObjectScope.Context);

        /// <summary> Description du fournisseur de données </summary>
        public static BusinessDataProviderDescription<VueUIDataProvider> Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary> Description du cache associé au fournisseur de données </summary>
        private static CacheDescription<Guid, VueUI> _cacheDescription = new CacheDescription<Guid, VueUI>(ObjectScope.Context);

        /// <summary> Cache associé au fournisseur de données </summary>
        private Cache<Guid, VueUI> _cacheVueUI;
        private Cache<Guid, VueUI> CacheVueUI
        {
            get
            {
                if (_cacheVueUI == null)
                {
                    _cacheVueUI = InstanceFor<Cache<Guid, VueUI>>(_cacheDescription);
                }
                return _cacheVueUI;
            }
        }
        private VueDefautUtilisateurDataProvider _dataProviderVueDefaut;
        private VueDefautUtilisateurDataProvider DataProviderVueDefaut
        {
            get
            {
                if (_dataProviderVueDefaut == null)
                {
                    _dataProviderVueDefaut = InstanceFor<VueDefautUtilisateurDataProvider>(VueDefautUtilisateurDataProvider.Description);
                }
                return _dataProviderVueDefaut;
            }
        }
        #endregion

        /// <summary>
        /// Méthode permettant de charger les listes de vues en mémoire si cela n'a pas déjà été effectué, et permet de savoir pour les vues du dossier d'étalon, si ce sont les vues par défaut
        /// </summary>
        public BusinessResult ChargerCache()
        {
            BusinessResult businessResult = new BusinessResult();
            if (CacheVueUI.State == CacheState.Empty)
            {
                BusinessResult<List<Vue>> resultat;
                // One load covers the whole folder; the flag tells the service whether the current
                // folder is itself a template folder.
                resultat = ServiceProviderHelper<IVueService>.Instance.ChargerListeVues(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon);
                businessResult.Merge(resultat);


                // Each loaded view is cached under its Id; a duplicate Id depends on how Cache.Add
                // treats an existing key.
                foreach (var itemVue in resultat.Value ?? new List<Vue>())
                {
                    var vueUI = VueUITransformation.VueVersVueUI(itemVue);
                    // In a template folder the default flag comes from the stored template default
                    // for the current mode; in other folders it is set per user later by
                    // ValoriserCaractereDefautVues.
                    if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
                    {
                        if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
                        {
                            // The cast throws if EstDefautEtalon holds no value, so template views
                            // must carry it for the classic mode.
                            vueUI.EstDefaut = (bool)itemVue.EstDefautEtalon;
                        }
                        else
                        {
                            vueUI.EstDefautCollaboratif = (bool)itemVue.EstDefautEtalonCollaboratif;
                        }
                    }
                    CacheVueUI.Add(vueUI.Id, vueUI);
                }
                // Marks the cache as loaded so later calls skip the service; the state is set even
                // when the load reported an error.
                CacheVueUI.State = CacheState.Loaded;
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de determiner les vues par défaut d'un utilisateur parmi le cache des vues du dossier
        /// </summary>
        public BusinessResult ValoriserCaractereDefautVues(string codeFenetre)
        {
            BusinessResult businessResult = new BusinessResult();
            // Template folders keep the defaults set in ChargerCache; only ordinary folders look
            // up the user's own default.
            if (!InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                var resultVueDefaut = DataProviderVueDefaut.ChargerVueParDefaut(codeFenetre, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                businessResult.Merge(resultVueDefaut);
                if (businessResult.IsSuccess)
                {
                    // ToList takes a snapshot of the cached views before they are changed. Exactly
                    // one view of the window, the user's default, ends up true; with no default,
                    // all are false.
                    foreach (var vueUI in CacheVueUI.Values.ToList().Where(v => string.Equals(v.CodeFenetre, codeFenetre)))
                    {
                        if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
                        {
                            // Classic mode writes EstDefaut and collaborative modes write
                            // EstDefautCollaboratif, so each mode keeps its own default.
                            vueUI.EstDefaut = resultVueDefaut.Value != null && GuidHelper.IsEqual(resultVueDefaut.Value.Id, vueUI.Id);
                        }
                        else
                        {
                            vueUI.EstDefautCollaboratif = resultVueDefaut.Value != null && GuidHelper.IsEqual(resultVueDefaut.Value.Id, vueUI.Id);
                        }
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de retourner la liste des vues en fonction des filtres
        /// </summary>
        public BusinessResult<List<VueUI>> ChargerVuesUI(FiltreVue filtreVue)
        {
            BusinessResult<List<VueUI>> result = new BusinessResult<List<VueUI>>();
            List<VueUI> contenuCache;
            List<Guid?> listeIdEtalon = new List<Guid?>();

            // On récupère le dossier courant, s'il est étalon et s'il existe une ou plusieurs liaisons étalon parent
            if (!GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
            {
                result.Merge(ValoriserListeIdEtalon(listeIdEtalon));
            }

            // Chargement du cache des vues
            if (result.IsSuccess && CacheVueUI.State == CacheState.Empty)
            {
                result.Merge(ChargerCache());
            }
            // Defaults are refreshed on every call that has a window code, because the cached
            // flags can be from another user or window.
            if (result.IsSuccess && !string.IsNullOrWhiteSpace(filtreVue.CodeFenetre))
            {
                result.Merge(ValoriserCaractereDefautVues(filtreVue.CodeFenetre));
            }

            if (result.IsSuccess)
            {
                contenuCache = DonnerListeVuesSelonFiltre(filtreVue, listeIdEtalon);
                result.Value = contenuCache;
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de trouver les vues du dossier d'étalon parent des liens de dossier du dossier actuel
        /// </summary>
        private BusinessResult ValoriserListeIdEtalon(List<Guid?> listeIdEtalon)
        {
            BusinessResult<Dossier> result = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // Only links where the current folder has a template in the Parent role add ids; other
            // roles are ignored.
            if (result.IsSuccess && result.Value != null && result.Value.ListeLienDossierEtalon != null)
            {
                foreach (LienDossierEtalon lienDossierItem in result.Value.ListeLienDossierEtalon)
                {
                    // On récupère la liste des étalons dont le dossier sélectionné dépend (dans les lignes d'étalon qui le concerne, on récupère les étalons parents qui ont le rôle étalon)
                    if (lienDossierItem.ListeRoleAssocies != null && lienDossierItem.ListeRoleAssocies.Contains(RoleEtalon.Parent))
                    {
                        listeIdEtalon.Add(lienDossierItem.DossierEtalonId);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de définir quelle méthode d'affichage des lookups appeler en fonction de la volonté de l'utilisateur
        /// </summary>
        private List<VueUI> DonnerListeVuesSelonFiltre(FiltreVue filtreVue, List<Guid?> listeIdEtalon)
        {
            List<VueUI> result;
            // A window code means the picker, which uses sharing rules; without one it is the
            // management screen, which groups views by owner.
            if (!string.IsNullOrWhiteSpace(filtreVue.CodeFenetre))
            {
                result = RecupererVuesPourUtilisation(filtreVue, listeIdEtalon);
            }
            else
            {
                result = RecupererVuesPourGestion(filtreVue);
            }
            return result;
        }

        /// <summary>
        /// Sous-méthode du chargement cache des vues permettant de charger les lookups de sélection de vue (et non de gestion)
        /// </summary>
        private List<VueUI> RecupererVuesPourUtilisation(FiltreVue filtreVue, List<Guid?> listeIdEtalon)
        {
            var listeVues = new List<VueUI>();
            if (!string.IsNullOrWhiteSpace(filtreVue.LoginUtilisateur))
            {
                // In each mode the user's own views are always kept. Classic adds shared and
                // parent-template views. CollaboratifEtalon adds them only when they are also
                // collaborative. Collaboratif adds every shared view but only collaborative
                // parent-template views. Any other mode returns nothing.
                switch (ApplicationHelper.ModeFonctionnement)
                {
                    case ModeFonctionnementApplication.Individuel:
                        listeVues.AddRange(CacheVueUI.Values.Where(v => (String.Equals(v.CodeFenetre, filtreVue.CodeFenetre) && (String.Equals(v.LoginCreateur, filtreVue.LoginUtilisateur) || v.EstCommune || listeIdEtalon.Contains(v.DossierId)))));
                        break;
                    case ModeFonctionnementApplication.ClientCollaboratif:
                        listeVues.AddRange(CacheVueUI.Values.Where(v => (String.Equals(v.CodeFenetre, filtreVue.CodeFenetre) && (String.Equals(v.LoginCreateur, filtreVue.LoginUtilisateur) || (v.EstCollaboratif && (v.EstCommune || listeIdEtalon.Contains(v.DossierId)))))));
                        break;
                    case ModeFonctionnementApplication.Collaboratif:
                        listeVues.AddRange(CacheVueUI.Values.Where(v => (String.Equals(v.CodeFenetre, filtreVue.CodeFenetre) && (String.Equals(v.LoginCreateur, filtreVue.LoginUtilisateur) || v.EstCommune || (v.EstCollaboratif && listeIdEtalon.Contains(v.DossierId))))));
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With no login, only views of the window that belong to the current folder are
                // listed.
                listeVues.AddRange(CacheVueUI.Values.Where(v => String.Equals(v.CodeFenetre, filtreVue.CodeFenetre) && GuidHelper.IsEqual(v.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId)));

            }
            return listeVues;
        }

        /// <summary>
        /// Sous-méthode du chargement cache des vues permettant de charger les lookups de gestion de vue (et non de sélection)
        /// </summary>
        private List<VueUI> RecupererVuesPourGestion(FiltreVue filtreVue)
        {
            var listeVues = new List<VueUI>();
            ContextDossierCourant contexteDossier = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            if (contexteDossier.EstDossierEtalon)
            {
                // In a template folder, management lists all views stored in that folder for every
                // window and owner.
                listeVues.AddRange(CacheVueUI.Values.Where(v => GuidHelper.IsEqual(v.DossierId, contexteDossier.DossierCourant.Id)));
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(filtreVue.LoginUtilisateur))
                {
                    listeVues.AddRange(CacheVueUI.Values.Where(v => String.Equals(v.LoginCreateur, filtreVue.LoginUtilisateur)));
                }
                else //le cas ou l'on peut acceder à 2 gestions différentes de vues, on filtre que les collaboratifs dans un onglet et que les 'no commune/collaborative' dans un autre
                {
                    // With no login, every view that has a creator is listed, so folder-level
                    // views without a creator are left out.
                    listeVues.AddRange(CacheVueUI.Values.Where(v => !string.IsNullOrWhiteSpace(v.LoginCreateur)));
                }

                // Shared and collaborative views are added after the owner views. The Contains
                // check stops a view already listed from being added twice.
                if (filtreVue.EstCommune)
                {
                    listeVues.AddRange(CacheVueUI.Values.Where(v => (v.EstCommune && !string.IsNullOrWhiteSpace(v.LoginCreateur) && (!listeVues.Contains(v)))));
                }

                if (filtreVue.EstCollaboratif)
                {
                    listeVues.AddRange(CacheVueUI.Values.Where(v => (v.EstCollaboratif && !string.IsNullOrWhiteSpace(v.LoginCreateur) && (!listeVues.Contains(v)))));
                }
            }
            return listeVues;
        }

        /// <summary>
        /// Méthode permettant de charger une vue du cache à partir de son identifiant
        /// </summary>
        public VueUI ChargerVue(Guid vueId)
        {
            if (CacheVueUI.State == CacheState.Empty)
            {
                ChargerCache();
            }
            // An unknown id gives null.
            CacheVueUI.TryGetByTechnicalKey(vueId, out VueUI resultat);
            if (resultat == null)
            {
                return null;
            }
            return resultat;
        }

        /// <summary>
        /// Méthode permettant de vider le cache des vues
        /// </summary>
        public void ViderCache()
        {
            CacheVueUI.Clear();
        }

        /// <summary>
        /// Méthode permettant de supprimer une vue de la liste du cache 
        /// </summary>
        public void SupprimerVue(Guid vueId)
        {
            CacheVueUI.RemoveByTechnicalKey(vueId);
        }

        /// <summary>
        /// Méthode permettant d'ajouter une vueUI au cache
        /// </summary>
        public void AjouterVue(VueUI vueUi, Guid vueId)
        {
            CacheVueUI.Add(vueId, vueUi);
        }

        /// <summary>
        /// Méthode permettant d'ajouter une liste de vues au cache
        /// </summary>
        public void AjouterListeVues(System.Collections.ObjectModel.ReadOnlyCollection<VueUI> listevues)
        {
            foreach (VueUI item in listevues)
            {
                AjouterVue(item, item.Id);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à false le caractère par défaut de toutes des vues de la fenêtre donnée
        /// </summary>
        public void ValoriserFalseCaractereDefautVues(string codeFenetre)
        {
            foreach (var itemVueUI in CacheVueUI.Values.ToList().Where(v => String.Equals(codeFenetre, v.CodeFenetre)))
            {
                itemVueUI.EstDefaut = false;
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer si le code vue renseigné existe déjà dans les vues du dossier courant ou dans les vues utilisateur du dossier courant
        /// </summary>
        public bool CodeVueExiste(string code, string codeFenetre)
        {
            // A code counts as taken for a window if a view with it belongs to the current folder
            // (views with an empty folder id don't count) or was created by the current
            // collaborator.
            return CacheVueUI.Values.ToList().Find(v => (string.Equals(v.Code, code) && ((GuidHelper.IsNullOrEmpty(v.DossierId) ? false : GuidHelper.IsEqual(v.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId)) || string.Equals(v.LoginCreateur, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur)) && string.Equals(v.CodeFenetre, codeFenetre))) != null;
        }

        /// <summary>
        /// Méthode permettant de récupérer la vue utilisateur correspondant au code et à la fenêtre donnés
        /// </summary>
        public VueUI ChargerVueUtilisateurParCode(string codeVue, string codeFenetre)
        {
            // Returns the first matching view created by the current collaborator, or null; views
            // of other users with the same code are ignored.
            return CacheVueUI.Values.ToList().Find(v => (String.Equals(v.Code, codeVue) && String.Equals(v.CodeFenetre, codeFenetre) && String.Equals(v.LoginCreateur, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur)));
        }

        /// <summary>
        /// Méthode permettant de récupérer la vue étalon correspondant au code et à la fenêtre donnés
        /// </summary>
        public VueUI ChargerVueEtalonParCode(string codeVue, string codeFenetre)
        {
            // Without a current folder there is no template view to find, so null is returned.
            if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant != null)
            {
                return CacheVueUI.Values.ToList().Find(v => String.Equals(v.Code, codeVue) && String.Equals(v.CodeFenetre, codeFenetre) && (GuidHelper.IsEqual(v.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id)));
            }
            return null;
        }


        /// <summary>
        /// Méthode permettant de dire si une vue UserCommune pour un utilisateur et une fenêtre donnés par leur code existe ou non au préalable
        /// </summary>
        public BusinessResult<bool> VueExiste(string codeUtilisateur, string codeFenetre, string code)
        {
            var result = new BusinessResult<bool>
            {
                Value = false
            };

            // The cache is loaded on demand, so this check works on first use; if loading fails,
            // Value stays false.
            if (CacheVueUI.State == CacheState.Empty)
            {
                result.Merge(ChargerCache());
            }
            if (result.IsSuccess)
            {
                var vue = CacheVueUI.Values.ToList().FirstOrDefault(v => string.Equals(v.LoginCreateur, codeUtilisateur) && String.Equals(v.CodeFenetre, codeFenetre) && String.Equals(v.Code, code));
                result.Value = (vue != null);
            }

            return result;
        }
    }
}
