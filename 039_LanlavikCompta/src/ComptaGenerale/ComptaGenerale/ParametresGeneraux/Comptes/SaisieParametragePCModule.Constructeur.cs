/*
 * Drives the chart-of-accounts entry module. The constructor connects the manager's save, delete
 * and navigation commands and the account views' property events to handlers here, then sets up
 * lookups and commands. OnInitialized then activates an initialization state that the module's
 * Initialized handler reads to decide whether to build an empty entity. Toggling the favourite
 * flag fills the favourite's id, dossier, source link and an order number obtained from the
 * favourites service. Deleting an account also deletes its linked tiers and removes the account
 * from the cache of the first and last open exercises.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Compta.Common;

using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisieParametragePCModule : UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, INotificationModule
    {
        /// <summary>
        /// The custom accessors only combine handlers into the _onDemandeCompteSuivant delegate
        /// field, so the code that raises the request invokes that field and must check it for
        /// null.
        /// </summary>
        public event EventHandler<NaviguerSurCompteEventArgs> OnDemandeCompteSuivant
        {
            add { _onDemandeCompteSuivant += value; }
            remove { _onDemandeCompteSuivant -= value; }
        }

        /// <summary>
        /// Same pattern as OnDemandeCompteSuivant, backed by the _onDemandeComptePrecedent field.
        /// </summary>
        public event EventHandler<NaviguerSurCompteEventArgs> OnDemandeComptePrecedent
        {
            add { _onDemandeComptePrecedent += value; }
            remove { _onDemandeComptePrecedent -= value; }
        }

        /// <summary>
        /// Reset to false each time the events are wired in the constructor.
        /// </summary>
        public bool PremierPassageModale { get; set; }

        public bool ExisteCompteLieCptReleveBancaire
        {
            get
            {
                // Lazy cache: the service is called at most once per module instance, and later
                // reads reuse the stored nullable value.
                if (!_existeCompteLieCptReleveBancaire.HasValue)
                {
                    BusinessResult<bool> resultat = ServiceProviderHelper<ICptReleveBancaireService>.Instance.ExisteCompteLieCptReleveBancaire(DossierId);
                    // CheckBusinessResult runs first, so Value is read only on success. A failed
                    // call is stored as false and is not retried.
                    _existeCompteLieCptReleveBancaire = CheckBusinessResult(resultat) && resultat.Value;
                }
                return _existeCompteLieCptReleveBancaire.Value;
            }
        }

        /// <summary>
        /// Events are wired before lookups and commands. NoOrdreMax starts at 0 until a favourite
        /// is given an order number.
        /// </summary>
        public SaisieParametragePCModule()
        {
            InitialisationEvenements();
            InitialisationLookup();
            InitialisationCommandes();
            NoOrdreMax = 0;
        }

        /// <summary>
        /// The base initialization runs first. The initialization state is included last, so it is
        /// already active when SaisieParametragePCModuleInstance_Initialized checks it to create an
        /// empty entity.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            InitialisationGenerales();
            InitialiserLibellesZonesLibres();
            States.Include(_stateInitialisationModule);
        }

        /// <summary>
        /// Runs once from the constructor. The descriptor events are reached through type names, so
        /// each handler here is attached to shared property descriptors rather than to a particular
        /// item.
        /// </summary>
        private void InitialisationEvenements()
        {
            // Cleared here so that every new module instance starts with the flag off.
            PremierPassageModale = false;
            ((UIModuleManager)Manager).SaveExecuted += Manager_SaveExecuted;
            ((UIModuleManager)Manager).AfterSaveExecuted += Manager_AfterSaveExecuted;
            // Delete is routed to Manager_DeleteCurrentItem, which deletes the account through the
            // service and then cleans up the tiers and the cache.
            Manager.DeleteCurrentItem += Manager_DeleteCurrentItem;
            SaisieParametragePCCompteUIView.SaisieParametragePCCompteUIViewInstance.SetDefaultValues += SaisieParametragePCCompteUIViewInstance_SetDefaultValues;
            SaisieParametragePCCompteUIView.SaisieParametragePCCompteUIViewInstance.Validating += SaisieParametragePCCompteUIViewInstance_Validating;
            SaisieParametragePCModuleInstance.Initialized += SaisieParametragePCModuleInstance_Initialized;
            SaisieCompteView.SaisieCompteViewInstance.Initialized += SaisieCompteViewInstance_Initialized;
            LigneCtrlCptAnaActiView.LigneCtrlCptAnaActiViewInstance.SetDefaultValues += LigneCtrlCptAnaActiViewInstance_SetDefaultValues;
            // Account number changes are observed both before (Changing) and after (Changed) the
            // value is set.
            CompteInfosBaseView.CompteProperty.Changing += CompteProperty_Changing;
            CompteInfosBaseView.CompteProperty.Changed += CompteProperty_Changed;
            // The debit and credit associated-account properties share one Changing handler.
            CompteParamSaisieView.CompteAssocieCreditProperty.Changing += CompteAssocieDebitCreditProperty_Changing;
            CompteParamSaisieView.CompteAssocieDebitProperty.Changing += CompteAssocieDebitCreditProperty_Changing;
            CompteInfosComplView.CompteCentralisateurIdProperty.Changed += CompteCentralisateurIdProperty_Changed;
            CompteInfosBaseView.TypeCompteProperty.Changed += TypeCompteProperty_Changed;
            CompteInfosBaseView.TypeCompteProperty.Changing += TypeCompteProperty_Changing;
            CompteInfosComplView.CompteLieIdProperty.Changing += CompteLieIdProperty_Changing;
            CompteInfosComplView.CompteBancaireIdProperty.Changing += CompteBancaireIdProperty_Changing;
            CompteInfosComplView.CompteBancaireIdProperty.Changed += CompteBancaireIdProperty_Changed;
            FavoriAccessibleProperty.Changing += FavoriAccessibleProperty_Changing;
            // The four navigation commands go to handlers that position by account rather than by
            // list index.
            Manager.FirstExecuted += Manager_FirstExecuted;
            Manager.NextExecuted += Manager_NextExecuted;
            Manager.PreviousExecuted += Manager_PreviousExecuted;
            Manager.LastExecuted += Manager_LastExecuted;
        }

        /// <summary>
        /// Gestion du Favori dans le module de saisie
        /// </summary>
        private void FavoriAccessibleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<SaisieParametragePCCompteUI> ,SaisieParametragePCModule , bool> e)
        {
            /* [CAMP_DEBUT PORTAGE_MWC LireDepuisObjectBase.SaisieCompte.Favori.LienProvenanceFavori] */
            CurrentItem.SaisieCompte.Favori.LienProvenanceFavori.BeginEdit();
            /* [CAMP_FIN PORTAGE MWC] */
            //Alimentation du Favori Alimentation du Id DossierId(code) s'il est null ou égal à Guid.empty
            /* [CAMP_DEBUT PORTAGE_MWC ReadFromObjectBase.SaisieCompte.Favori.Id] */
            if (CurrentItem.SaisieCompte.Favori.EstActif != true)
            {
                /* [CAMP_DEBUT PORTAGE_MWC ReadFromObjectBase.SaisieCompte.Favori.Id] */
                if (GuidHelper.IsNullOrEmpty(CurrentItem.SaisieCompte.Favori.Id))
                {
                    // Reached only when EstActif is not true, which covers both false and null, so
                    // this branch activates the favourite. A new Guid is created only when the Id
                    // is missing, so a favourite that is reactivated keeps its earlier Id.
                    CurrentItem.SaisieCompte.Favori.Id = Guid.NewGuid();
                }
                /* [CAMP_FIN PORTAGE MWC] */
                /* [CAMP_DEBUT PORTAGE MWC ASO00171231] */
                /* [CAMP_DEBUT PORTAGE_MWC ReadFromObjectBase.SaisieCompte.Favori.DossierId + WriteToObjectBase.SaisieCompte.Favori.DossierId] */
                CurrentItem.SaisieCompte.Favori.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                /* [CAMP_FIN PORTAGE MWC] */
                /* [CAMP_FIN PORTAGE MWC] */
                CurrentItem.SaisieCompte.Favori.EstComparaison = false;
                /* [CAMP_DEBUT PORTAGE_MWC ReadFromObjectBase.SaisieCompte.Compte.Id + ReadFromObjectBase.SaisieCompte.Favori.LienProvenanceFavori + WriteToObjectBase.SaisieCompte.Favori.LienProvenanceFavori.LienFortId + WriteToObjectBase.SaisieCompte.Favori.LienProvenanceFavori] */
                CurrentItem.SaisieCompte.Favori.LienProvenanceFavori.LienFortId = CurrentItem.SaisieCompte.Compte.Id;
                /* [CAMP_FIN PORTAGE MWC] */
                /* [CAMP_DEBUT PORTAGE_MWC WriteToObjectBase.SaisieCompte.Favori.ProvenanceFavori] */
                CurrentItem.SaisieCompte.Favori.ProvenanceFavori = ProvenanceFavoris.Compte; ;
                // Each activation makes a service call through DonneNumeroOrdreMax, so the number
                // follows the current maximum stored for account favourites in this dossier.
                CurrentItem.SaisieCompte.Favori.NoOrdre = DonneNumeroOrdreMax();
                CurrentItem.SaisieCompte.Favori.EstActif = true;
            }
            else
            {
                // Deactivating clears the order number. Both branches run between BeginEdit and
                // EndEdit on LienProvenanceFavori.
                CurrentItem.SaisieCompte.Favori.NoOrdre = null;
                CurrentItem.SaisieCompte.Favori.EstActif = false; ;
            }
            /* [CAMP_FIN PORTAGE MWC] */
            /* [CAMP_DEBUT PORTAGE_MWC LireDepuisObjectBase.SaisieCompte.Favori.LienProvenanceFavori] */
            CurrentItem.SaisieCompte.Favori.LienProvenanceFavori.EndEdit();
            /* [CAMP_FIN PORTAGE MWC] */
        }

        /// <summary>
        /// Holds the last order number returned by DonneNumeroOrdreMax, which also writes it.
        /// </summary>
        public int NoOrdreMax { get; set; }

        private int DonneNumeroOrdreMax()
        { 
            // The order number is capped at 999. For example, a stored maximum of 4 gives 5 and
            // 998 gives 999. A stored 999, or a negative value, gives 999. A null maximum or a
            // failed call gives 1.
            var ordreMax = ServiceProviderHelper<IFavorisService>.Instance.ChargerNumeroOrdreMax(DossierId, ProvenanceFavoris.Compte);
            if (CheckBusinessResult(ordreMax))
            {
                if (ordreMax.Value != null)
                {
                    if (ordreMax.Value != null)
                        if (ordreMax.Value.Value >= 0 && ordreMax.Value.Value < 999)
                        {
                            // Only values from 0 to 998 are incremented, so the result never
                            // exceeds 999.
                            NoOrdreMax = ordreMax.Value.Value + 1;
                            return NoOrdreMax;
                        }
                    // Reached when the stored maximum is 999 or more, or negative, so later
                    // favourites all receive 999.
                    NoOrdreMax = 999;
                    return NoOrdreMax;
                }
            }
            // Reached on a failed call or a null maximum, which means no numbered account
            // favourite exists yet, so numbering starts at 1.
            NoOrdreMax = 1;
            return NoOrdreMax;
        }


        // __________________________ Initialisation ____________________________

        private void LigneCtrlCptAnaActiViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView> e)
        {
            /* [CAMP_DEBUT PORTAGE MWC DRM00162225] */
            var result = InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.AxeDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.AxeDataProvider.Description).ChargerListeAxe(default(int?), DossierId, Exercice.Id);
            // The axis is pre-filled only when exactly one axis is loaded for the dossier and
            // exercise. With zero or several axes, AnaAxeId is left for the user to choose.
            if (CheckBusinessResult(result) && !EnumerableHelper.IsNullOrEmpty(result.Value) && result.Value.Count() == 1)
            {
                /* [CAMP_DEBUT PORTAGE_MWC WriteToObjectBase.NewEntity.AnaAxeId] */
                e.NewEntity.AnaAxeId = result.Value.First().Id;
                /* [CAMP_FIN PORTAGE_MWC] */
            }
            /* [CAMP_DEBUT PORTAGE_MWC Renommage e.NewEntity.Compte en NewEntity + ReadFromObjectBase.SaisieCompte.Compte.DossierId + WriteToObjectBase.e.NewEntity.DossierId] */
            e.NewEntity.DossierId = CurrentItem.SaisieCompte.Compte.DossierId;
            /* [CAMP_FIN PORTAGE_MWC] */
            /* [CAMP_DEBUT PORTAGE_MWC ReadFromObjectBase.SaisieCompte.Compte.Id + WriteToObjectBase.NewEntity.CompteId] */
            e.NewEntity.CompteId = CurrentItem.SaisieCompte.Compte.Id;
            /* [CAMP_FIN PORTAGE_MWC] */
            e.NewEntity.CodeActivite = new CodeActivite();
            /* [CAMP_FIN PORTAGE MWC] */
        }

        // __________________________ Navigation ________________________________

        private void Manager_LastExecuted(object sender, ExecutedEventArgs e)
        {
            // Last and First move to the edge accounts through dedicated positioning, not through
            // a computed neighbour.
            PositionnerSurDernierCompte();
        }

        private void Manager_PreviousExecuted(object sender, ExecutedEventArgs e)
        {
            // DonnerComptePrecedent supplies the neighbouring account and NaviguerSurCompte loads
            // it. Next uses the same path with DonnerCompteSuivant.
            NaviguerSurCompte(DonnerComptePrecedent());
        }

        private void Manager_NextExecuted(object sender, ExecutedEventArgs e)
        {
            NaviguerSurCompte(DonnerCompteSuivant());
        }

        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            PositionnerSurPremierCompte();
        }

        private void SaisieCompteViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<SaisieCompte, SaisieCompteView> e)
        {
            // Evènement déclenché en dernier sur le TriggeredProperty X de descripteur  Y pour le Trigger Z pour l'entité T où:
            // X = Property
            // Y = _(Collection)EnumProviderDescriptor
            // Z = Initialized
            // T = SaisieCompte
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load) return;

            // Initializations caused by loading return early, so subscribers are notified only
            // when a new account is being added.
            if (CurrentItem.IsAdding && _onNouveauCompte != null)
            {
                _onNouveauCompte(null, new EventArgs());
            }

            //infosétalon
            if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon && CurrentItem.SaisieCompte.InfosEtalon != null && CurrentItem.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna != null)
            {
                // The etalon analytical lines are sorted by axis and then by
                // CodeActivite.CodeFusion. This applies only in an etalon dossier and when the
                // info list exists.
                CurrentItem.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna.SortDescriptions.Add(new SortDescription(LigneCtrlCptAnaActiView.AnaAxeIdProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
                CurrentItem.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna.SortDescriptions.Add(new SortDescription("CodeActivite.CodeFusion", ListSortDirection.Ascending));
            }
        }

        private void SaisieParametragePCModuleInstance_Initialized(object sender,
            EntityInstancePropertyInitializedEventArgs<ItemOfEntity<SaisieParametragePCCompteUI>, SaisieParametragePCModule> e)
        {
            // Evènement déclenché en dernier sur le TriggeredProperty X de descripteur  Y pour le Trigger Z pour l'entité T où:
            // X = Property
            // Y = _(Collection)EnumProviderDescriptor
            // Z = Initialized
            // T = SaisieParametragePCModule
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load) return;
            // The account number is captured before the entity may be replaced. It stays null if
            // any link in the chain is missing.
            string compte = null;
            if (e.EntityView.CurrentItem != null
                && e.EntityView.CurrentItem.SaisieCompte != null
                && e.EntityView.CurrentItem.SaisieCompte.Compte != null
                && e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null)
            {
                compte = e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte;
            }

            // An empty entity is built only while the module is still in its initialization state
            // and has no current item. Later code can then rely on SaisieCompte and Compte being
            // non-null.
            if (States.IsActive(_stateInitialisationModule) && e.EntityView.CurrentItem == null)
            {
                InitialiserParametragePCCompteUI();
            }

            // Receives the number captured above, which is null when the entity has just been
            // created.
            InitialiserModule(compte);
        }

        private void InitialiserParametragePCCompteUI()
        {
            // Builds the full nested chain, so that CurrentEntity.SaisieCompte.Compte can be
            // dereferenced without null checks.
            CurrentEntity = new SaisieParametragePCCompteUI();
            CurrentEntity.SaisieCompte = new SaisieCompte();
            CurrentEntity.SaisieCompte.Compte = new Compte();
        }

        void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
            // The account is captured before deletion because the cache keys built later need its
            // Id.
            Compte compte = CurrentEntity.SaisieCompte.Compte;
            // Cleared so that no next-account number from before the deletion is reused.
            _numeroCompteSuivant = string.Empty;
            /* [CAMP_DEBUT PORTAGE MWC DRM00206004] */
            if (CheckBusinessResult(CompteServiceManager.SupprimerCompte(this, compte)))
            {
                // Suppression des tiers associés
                BusinessResult<Dictionary<Guid, EnumRoleTiers>> businessTiers = DonnerListeTiersASupprimer();
                // Tiers cleanup and cache eviction run only after the account deletion has
                // succeeded.
                if (CheckBusinessResult(businessTiers))
                {
                    // The tiers service call and the notification are skipped when no tiers are
                    // linked.
                    if (!EnumerableHelper.IsNullOrEmpty(businessTiers.Value))
                    {
                        CheckBusinessResult(ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService>.Instance.SupprimerListeTiers(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, businessTiers.Value));
                        // Notifies listeners of the tiers-list notifier that the list of tiers has
                        // changed.
                        InstanceFor<UINotifier<EventArgs>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChangementListeTiersUINotifier.Description).Notify(new EventArgs());
                    }
                    //Récupération de l'exercice pour suppression du cache et rafraichissement de la grille si l'exo de la modification en cours est ouvert
                    BusinessResult<Exercice> premierEx = InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    // Both the first and the last open exercise are loaded, because the account
                    // may be cached under either one.
                    BusinessResult<Exercice> dernierEx = InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    // Errors are reported but do not stop the process; each eviction below checks
                    // IsSuccess and a non-null value on its own.
                    CheckBusinessResult(premierEx);
                    CheckBusinessResult(dernierEx);
                    if (dernierEx.IsSuccess && dernierEx.Value != null)
                    {
                        // The cache key combines the exercise Id with the account Id, so only this
                        // account's entry for that exercise is removed.
                        InstanceFor<CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description).SupprimerCompteDansCache(CompteRules.CreerEntityKey(dernierEx.Value.Id, compte.Id));
                    }
                    if (premierEx.IsSuccess && premierEx.Value != null)
                    {
                        InstanceFor<CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description).SupprimerCompteDansCache(CompteRules.CreerEntityKey(premierEx.Value.Id, compte.Id));

                    }
                }
            }
            /* [CAMP_FIN PORTAGE MWC] */
        }
    }
}
