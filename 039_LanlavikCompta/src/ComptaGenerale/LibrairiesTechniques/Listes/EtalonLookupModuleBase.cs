using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Rights;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes
{
    /// <summary>
    /// Lookup utilisé lorsqu'une liste étalon est possible : propose de rechercher dans la liste des entités de l'entreprise ou dans la liste étalon. Un critère ActiverGestionEtalon boolean est présent en Params de la lookup.
    /// </summary>
    public abstract class EtalonLookupModuleBase<TSelf, TEntity, TEntityView, TEtalonEntity, TKey, TParams, TParamsView>
        : UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>, IEtalonLookupModule<TEntity, TEntityView, TEtalonEntity>
        where TSelf : UICustomLookupModule<TSelf, TEntity, TEntityView, TKey, TParams, TParamsView>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TEtalonEntity : class
        where TParams : class, IEtalonLookupParams, new()
        where TParamsView : EntityViewBase<TParams>
    {
        #region Champs et propriétés protégées

        private ICollectionView _etalonItems;
        private Dossier _dossierCourant;

        protected abstract Guid DossierCourantId { get; }

        #endregion

        #region Méthodes protégées abstraites

        protected abstract IEnumerable<TEtalonEntity> LoadEtalonEntities();

        protected abstract bool EstPossibleCreerAutoDepuisEtalon();

        protected abstract BusinessResult<TEtalonEntity> RechercherElementDansEtalon(string cle, bool estContexteCreation);

        protected abstract TEntityView RechercherElementDansEntreprise(TEtalonEntity entiteEtalon);

        protected abstract BusinessResult<Guid?> CreerElementDepuisEtalon(TEtalonEntity entiteEtalon,
            List<Guid> listeIdExosOuverts);

        protected abstract TEntity ChargerEntityCreeEnAuto(Guid id);

        protected abstract String EtalonEntityToText(TEtalonEntity etalonEntity);

        protected abstract TEntity InitialiserElementFictifDepuisEtalon(TEtalonEntity etalonEntity);

        #endregion

        #region Membres de IEtalonLookupModule

        /// <summary>
        /// Liste des éléments étalon.
        /// </summary>
        public ICollectionView EtalonItems
        {
            get
            {
                if (EstGestionEtalon)
                {
                    if (_etalonItems == null)
                    {
                        // The view is built once and cached. RafraichirEtalonItems clears the
                        // cache to force a reload through this getter. Returns null whenever
                        // reference management is off, even if a view was cached.
                        _etalonItems = CollectionViewSource.GetDefaultView(FiltrerEtalonEntities(LoadEtalonEntities()));
                        EtalonItemsInitialized(_etalonItems);
                    }
                    return _etalonItems;
                }
                return null;
            }
        }

        protected override void OnInitialize(InitializeTrigger trigger, ref object param)
        {
            base.OnInitialize(trigger, ref param);

            // Only private initialization loads the reference list. Other triggers keep the
            // current view.
            if (trigger == InitializeTrigger.Private)
            {
                RafraichirEtalonItems();
            }
        }

        /// <summary>
        /// Récupère le dossier courant si l'id est différent du dossier en cours de chargement
        /// </summary>
        public Dossier DossierCourant
        {
            get
            {
                // Reloads when nothing is cached or the current folder id has changed. If loading
                // fails or returns null, the previously cached folder, possibly null, is kept.
                if (_dossierCourant == null || !_dossierCourant.Id.IsEqual(DossierCourantId))
                {
                    BusinessResult<Dossier> resultat = DossierDataProvider.ChargerDossierCourant(DossierCourantId);
                    if (CheckBusinessResult(resultat))
                    {
                        if (resultat.Value != null)
                        {
                            _dossierCourant = resultat.Value;
                        }
                    }
                }
                return _dossierCourant;
            }
        }

        /// <summary>
        /// Indique si on est en mode gestion liste étalon ou non.
        /// </summary>
        public bool EstGestionEtalon
        {
            get
            {
                // Both conditions are required: the lookup parameter enables the mode, and the
                // subclass must support automatic creation from the reference list.
                return Params.Entity.ActiverGestionEtalon && EstPossibleCreerAutoDepuisEtalon();
            }
        }

        public static readonly ViewBase<UILookupModuleEntity<TEntity, TParams>>.ViewValueProperty<EtalonLookupModuleBase<TSelf, TEntity, TEntityView, TEtalonEntity, TKey, TParams, TParamsView>, bool> EstListeEtalonSelectionneProperty =
            new ViewBase<UILookupModuleEntity<TEntity, TParams>>.ViewValueProperty<EtalonLookupModuleBase<TSelf, TEntity, TEntityView, TEtalonEntity, TKey, TParams, TParamsView>, bool>("EstListeEtalonSelectionne");

        /// <summary>
        /// Indique si la liste étalon est sélectionnée ou non.
        /// </summary>
        public bool EstListeEtalonSelectionne
        {
            get { return GetValue<bool>(EstListeEtalonSelectionneProperty); }
            set { this.SetValue(EstListeEtalonSelectionneProperty, value); }
        }

        /// <summary>
        /// Donne le RightType du Data des étalons.<br />
        /// </summary>
        public RightType ListeEtalonRightType
        {
            get
            {
                if (EstGestionEtalon)
                    return RightType.ReadOnly;

                // Denies access to the reference data whenever reference management is off, hiding
                // that list from the user.
                return RightType.Hidden;
            }
        }

        public DossierDataProvider DossierDataProvider => InstanceFor<DossierDataProvider>(DossierDataProvider.Description);

        public ExerciceDataProvider ExerciceDataProvider => InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);

        #endregion

        #region Sur propriétaire

        protected virtual void EtalonItemsInitialized(ICollectionView etalonItems)
        {
        }

        /// <summary>
        /// Overridable hook that filters entities before the view is built. It is reapplied on each
        /// refresh, so it can depend on the parameters.
        /// </summary>
        protected virtual IEnumerable<TEtalonEntity> FiltrerEtalonEntities(IEnumerable<TEtalonEntity> etalonEntities)
        {
            return etalonEntities;
        }

        protected virtual void ClearFiltersInternal()
        {
        }

        /// <summary>
        /// Overridable hook. Returning true makes selection ignore an existing company record for
        /// this entry.
        /// </summary>
        protected virtual bool EstEntiteSuppressionEnCours(TEtalonEntity entiteEtalon)
        {
            return false;
        }

        #endregion

        #region Membres publics

        /// <summary>
        /// Selectionne ou crée l'élément étalon.<br />
        /// </summary>
        /// <param name="etalonEntity">Element étalon</param>
        /// <returns>L'élément réel sélectionné éventuellement avec erreurs</returns>
        /// <remarks>Recherche l'élément dans la liste de l'entreprise. Si l'élément n'existe pas et que la liste étalon est utilisé, l'élément est créé en automatique s'il est possible ou initialise un élément pour saisie manuelle.</remarks>
        public TEntityView GererSelectionElementEtalon(TEtalonEntity etalonEntity)
        {
            Wait.ShowWaitStatus();

            bool estSuppressionEnCours = EstEntiteSuppressionEnCours(etalonEntity);

            // recherche dans les entités de l'entreprise
            TEntityView entityExist = RechercherElementDansEntreprise(etalonEntity);
            // An existing company record is reused only when no deletion is in progress for that
            // reference entry. Otherwise creation or a placeholder is attempted as if the record
            // were missing.
            if (entityExist != null && !estSuppressionEnCours)
            {
                return entityExist;
            }

            // Automatic creation takes precedence. When it is allowed but fails, the placeholder
            // branch is not tried, and the method ends with null.
            if (Params.Entity.AutoriseCreationAutomatique)
            {
                BusinessResult<List<Guid>> resultatListeId = DonnerListeIdExercicesOuverts();
                if (CheckBusinessResult(resultatListeId))
                {
                    // Creation is attempted only when at least one open fiscal year exists. With
                    // none, nothing is created and the method returns null.
                    if (resultatListeId.Value != null && resultatListeId.Value.Count > 0)
                    {
                        // on crée l'élément
                        BusinessResult<Guid?> resultatCreation;
                        resultatCreation = CreerElementDepuisEtalon(etalonEntity, resultatListeId.Value);
                        if (CheckBusinessResult(resultatCreation))
                        {
                            // on charge l'élément qui vient d'être créé
                            if (resultatCreation.Value.HasValue)
                            {
                                TEntity entity = ChargerEntityCreeEnAuto(resultatCreation.Value.Value);

                                if (entity != null)
                                {
                                    // on l'ajoute dans la liste
                                    int index = Items.AddEntity(entity);

                                    if (index >= 0)
                                    {
                                        // on la récupère sélectionnée pour retourner l'élément réelle
                                        return Items[index];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (Params.Entity.AutoriseSaisieInexistant)
            {
                // initialise un élément fictif pour la saisie manuelle.
                TEntity entity = InitialiserElementFictifDepuisEtalon(etalonEntity);

                if (entity != null)
                {
                    // on l'ajoute dans la liste
                    int index = Items.AddEntity(entity);

                    if (index >= 0)
                    {
                        // on la récupère sélectionnée pour retourner l'élément réelle
                        return Items[index];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Détecte le besoin de création d'un élément à partir de la liste étalon<br />
        /// </summary>
        /// <remarks>Ne fait pas d'inscription si la création automatique est impossible. Retourne un résultat contenant en erreur L'empêchement de l'insertion et en cas de succès retourne l'entité inscrite.</remarks>
        public BusinessResult<TEntity> GererCreationAutoDepuisEtalon(string cle)
        {
            // When reference management is off, an empty successful result with a null Value is
            // returned.
            BusinessResult<TEntity> resultat = new BusinessResult<TEntity>();

            if (EstGestionEtalon)
            {
                // affiche le wait
                Wait.ShowWaitStatus();

                // recherche dans la liste étalon
                BusinessResult<TEtalonEntity> resultatRechercheEtalon = RechercherElementDansEtalon(cle, true);
                resultat.Merge(resultatRechercheEtalon);

                // Stops at the first failure: each merged result that fails prevents the later
                // steps. Value stays null when the key matches no reference entry.
                if (resultat.IsSuccess && resultatRechercheEtalon.Value != null)
                {
                    // création auto avec le retour de la liste étalon

                    // on cherche l'élément dans l'entreprise
                    TEntityView entityView = RechercherElementDansEntreprise(resultatRechercheEtalon.Value);
                    if (entityView != null)
                    {
                        // An existing company record is returned without creating anything. Unlike
                        // GererSelectionElementEtalon, deletion in progress is not checked here.
                        resultat.Value = entityView.Entity;
                    }
                    else
                    {
                        // création de l'élément depuis la liste étalon
                        if (Params.Entity.AutoriseCreationAutomatique)
                        {
                            // on récupère les ids des exercices ouverts
                            BusinessResult<List<Guid>> resultatListeId = DonnerListeIdExercicesOuverts();
                            resultat.Merge(resultatListeId);

                            if (resultat.IsSuccess && resultatListeId.Value != null && resultatListeId.Value.Count > 0)
                            {
                                // on crée l'élément
                                BusinessResult<Guid?> resultatCreation;
                                resultatCreation = CreerElementDepuisEtalon(resultatRechercheEtalon.Value, resultatListeId.Value);
                                resultat.Merge(resultatCreation);

                                if (resultat.IsSuccess)
                                {
                                    // on charge l'élément qui vient d'être créé
                                    if (resultatCreation.Value.HasValue)
                                    {
                                        // The created record is loaded but not added to Items.
                                        // Callers get the entity only through the result.
                                        resultat.Value = ChargerEntityCreeEnAuto(resultatCreation.Value.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        #endregion

        #region Surcharge d'UICustomLookupModule

        public override void ClearFilters()
        {
            ClearFiltersInternal();
            // Subclass filters are cleared first, so the reference list is rebuilt from unfiltered
            // data.
            RafraichirEtalonItems();
        }

        #endregion

        #region Gère les événements des sources

        // paramètre de la lookup changé
        protected void TParamsView_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TParams, TParamsView> e)
        {
            // permet de filtrer la liste étalon en fonction des valeurs du paramètre
            if (e.BusinessResult.IsSuccess)
                RafraichirEtalonItems();
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Donne le libellé de la sélection de l'entreprise
        /// </summary>
        /// <returns>Le libellé passé en paramètres de l'entité</returns>
        public string DonnerLibelleSelectionEntreprise()
        {
            string libelleEntrepriseSelection = null;
            // prendre la premiere TKey selectionne s'il y a une selection
            var selectedKeys = SelectedKeys.FirstOrDefault();

            if (selectedKeys != null)
            {
                TEntityView entiteView = KeyToItem(selectedKeys);
                if (entiteView != null)
                {
                    libelleEntrepriseSelection = ViewToText(entiteView);
                }
            }
            return libelleEntrepriseSelection;
        }

        /// <summary>
        /// Sélectionne l'élément étalon correspondant à la sélection de l'entreprise
        /// </summary>
        /// <returns>Le libellé de l'élément étalon sélectionné éventuellement null si l'entité n'est pas présente dans la liste étalon</returns>
        public string SelectionnerElementEtalon()
        {
            // Syncing is done only for single selection, once the reference view has been built,
            // and when something is selected in the company list.
            if (_etalonItems != null && SelectionMode == DataGridSelectionMode.Single && SelectedKeys != null && SelectedKeys.Any())
            {
                string libelleEntrepriseSelection = DonnerLibelleSelectionEntreprise();

                if (libelleEntrepriseSelection != null)
                {
                    BusinessResult<TEtalonEntity> resultatRechercheEtalon = RechercherElementDansEtalon(libelleEntrepriseSelection, false);
                    // MoveCurrentTo must succeed, meaning the found entry is present in the
                    // filtered view. Otherwise null is returned and no criterion is set.
                    if (resultatRechercheEtalon != null
                        && CheckBusinessResult(resultatRechercheEtalon)
                        && resultatRechercheEtalon.Value != null
                        && _etalonItems.MoveCurrentTo(resultatRechercheEtalon.Value))
                    {
                        return EtalonEntityToText(resultatRechercheEtalon.Value);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Permet de récupérer les ids des exercices déjà ouvert du dossier
        /// </summary>
        /// <returns>Renvoi le bussinessresult contenant la liste des id des exercices ouverts</returns>
        protected BusinessResult<List<Guid>> DonnerListeIdExercicesOuverts()
        {
            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();

            // Requires DossierCourant to be loaded, since its Id is read directly.
            BusinessResult<List<Exercice>> resultatLstExercice = ExerciceDataProvider.ChargerListeExercice(new FiltreExercice
            {
                DossierId = DossierCourant.Id,
                EtatExercice = FiltreEtatExercice.Ouvert
            });

            resultat.Merge(resultatLstExercice);

            // An empty list leaves Value null, and callers treat that the same as having no open
            // fiscal year.
            if (resultatLstExercice.IsSuccess && resultatLstExercice.Value != null && resultatLstExercice.Value.Count > 0)
                resultat.Value = resultatLstExercice.Value.Select(exo => exo.Id).ToList();

            return resultat;
        }

        protected void RafraichirEtalonItems()
        {
            // The user's current filter predicate is kept so that it survives the rebuild of the
            // view.
            Predicate<object> filtreCourant = null;

            if (_etalonItems != null && _etalonItems.Filter != null)
            {
                filtreCourant = _etalonItems.Filter;
            }
            // Clearing the cache makes the EtalonItems getter below reload the entities and apply
            // FiltrerEtalonEntities again.
            _etalonItems = null;

            if (EtalonItems != null)
            {
                if (filtreCourant != null)
                {
                    EtalonItems.Filter = filtreCourant;
                }
                EtalonItems.Refresh();
                // Notifies bindings because the view instance itself was replaced.
                RaisePropertyChanged(nameof(EtalonItems));
            }
        }

        #endregion
    }

    /// <summary>
    /// Lookup utilisé lorsqu'une liste étalon est possible : propose de rechercher dans la liste des entités de l'entreprise ou dans la liste étalon. Un critère ActiverGestionEtalon boolean est présent en Params de la lookup.
    /// </summary>
    public abstract class EtalonLookupModuleBase<TSelf, TEntity, TEntityView, TEtalonEntity, TKey, TParams>
        : EtalonLookupModuleBase<TSelf, TEntity, TEntityView, TEtalonEntity, TKey, TParams, EntityViewBase<TParams>>
        where TSelf : EtalonLookupModuleBase<TSelf, TEntity, TEntityView, TEtalonEntity, TKey, TParams>, new()
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TEtalonEntity : class
        where TParams : class, IEtalonLookupParams, new()
    {
    }
}
