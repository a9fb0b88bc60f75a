/*
 * Supplies the state, rights and visibility values that the account-entry screen for the chart of
 * accounts binds to. The screen also receives messages sent by other UI through a notification
 * manager. Most getters work out their answer fresh on every read. They combine the application
 * mode, whether the current dossier is an étalon dossier, and the interval codes the current
 * account falls into. Properties marked with DependOn are recalculated when the listed paths of
 * CurrentItem change. Data providers are resolved through InstanceFor each time they are used.
 * Exercice and DossierId must be assigned before the getters that read them are evaluated. Public
 * event accessors at the end forward subscriptions to the private events declared in the
 * Properties region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Enumerations;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// Module de saisie des comptes 
	/// </summary>
    public partial class SaisieParametragePCModule : UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePC.SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule
	{
        #region Notifications

        /// <summary>
        /// Gestionnaire des notifications lancées par ComptaClient vers ComptaGenerale 
        /// </summary>
        private NotificationManager _notificationManager;


        /// <summary>
        /// Obtient le gestionnaire des notifications
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager NotificationManager
        {
            // The manager is created lazily on the first read and then reused, so every caller of
            // this property works with the same instance.
            get
            {
                if ( _notificationManager == null )
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }


        /// <summary>
        /// Traiter les messages envoyés par les autres UI
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Going through the property rather than the field ensures a manager exists even when
            // no message has arrived before this call.
            NotificationManager.TraiterMessages();
        }
        #endregion

        #region Properties 
        /// <summary>
        /// Private backing events. The accessors in the Events region expose the first, last,
        /// single-element, new-account and initialisation events; the next-account and
        /// previous-account events have no public accessor in this class.
        /// </summary>
        private event EventHandler _onDemandeNavigationSurPremierElement;
        private event EventHandler _onDemandeNavigationSurDernierElement;
        private event EventHandler<NaviguerSurCompteEventArgs> _onDemandeNavigationSurUnElement;
        private event EventHandler<NaviguerSurCompteEventArgs> _onDemandeCompteSuivant;
        private event EventHandler<NaviguerSurCompteEventArgs> _onDemandeComptePrecedent;
        private event EventHandler _onNouveauCompte;
        private event EventHandler<InitialiserParametragePCEventArgs> _onInitialiserParametragePC;

        private string _numeroCompteSuivant;

        /// <summary>
        /// Indique si le Module est en mode saisie modale (navigation DEBIT/CREDIT)
        /// </summary>
        public bool EstSaisieModale
        {
            // Stored through EstSaisieModaleProperty, so a change goes through the
            // GetValue/SetValue store and can refresh VisibiliteRecodifierCpt, which depends on
            // it.
            get { return GetValue<bool>(EstSaisieModaleProperty); }
            set { SetValue<bool>(EstSaisieModaleProperty, value); }
        }

        /// <summary>
        /// Indique si le bouton Recodifier compte doit etre visible
        /// </summary>
        [DependOn("EstSaisieModale")]
        public Visibility VisibiliteRecodifierCpt
        {
            get
            {
                // In modal entry (debit/credit navigation) the recode button is collapsed;
                // otherwise it is shown.
                return EstSaisieModale ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Droit sur le bouton de recodification des comptes
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
		[DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.TypeCompte" )]
        public RightType DroitRecodifierCpt
        {
            get
            {
                // Three cases give ReadOnly: archive viewing mode, no current item, or an account
                // whose type is not General. CurrentItem is tested before it is dereferenced, but
                // SaisieCompte, Compte and CompteInfosBase must be non-null whenever CurrentItem
                // is set.
                if ( ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.VisualisationArchive ||
                    this.CurrentItem == null
                    || this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.TypeCompte !=
                    TypeCompte.General )
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }
 
        /// <summary>
        /// Dossier courant
        /// </summary>
        public ContextDossierCourant DossierCourant
        {
            get
            {
                // Resolved through InstanceFor on every read; the result is not kept in this
                // class.
                return this.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description );
            }
        }

        /// <summary>
        /// Perimetre de securité du dossier courant
        /// </summary>
        Perimetre _perimetreDossierCourant { get; set; }
		
		/// <summary>
		/// Indique si l'onglet TS est disponible
		/// </summary>
        public Visibility EstVisibleTitreTiers
        {
            get
            {
                // Visibility is decided entirely by the tiers UI rules, given the current dossier
                // taken from the context.
                return Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules.SaisieTiersUIRules.ObtenirVisibiliteTitre(this.InstanceFor< ContextDossierCourant >( ContextDossierCourant.Description ).DossierCourant);
            }
        }

        /// <summary>
        /// Indique si l'on est en consultation simplifiée
        /// </summary>
        public static Visibility EstVisibleConsultationSimplifiee
        {
            get
            {
                // Static and independent of the current item: consultation simplifiée collapses
                // the element, and every other mode shows it.
                return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ConsultationSimplifiee ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Holds the general preferences once loaded; null means not loaded yet or the last load
        /// failed.
        /// </summary>
        private CO_PrefGenerale _preferencesGenerales = null;
        protected CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                // When the load fails, CheckBusinessResult returns false and the field stays null.
                // The property then returns null and tries the load again on the next read.
                if ( _preferencesGenerales == null )
                {
                    // The dossier id comes from the EntreeComptaUIContext of this module, not from
                    // the private DossierId property.
                    BusinessResult<CO_PrefGenerale> res =
                        this.InstanceFor<PrefGeneraleDataProvider>( PrefGeneraleDataProvider.Description ).
                        ChargerSynthese( UIContextBase<EntreeComptaUIContext>.GetContext( this ).DossierId );
                    if ( this.CheckBusinessResult( res ) )
                        _preferencesGenerales = res.Value;
                }

                return _preferencesGenerales;
            }
        }


        /// <summary>
        /// Titre de l'onglet Tiers. Gère la spécificité GC.
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
		[DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte" )]
        public string TitreOngletTiers
        {
            get
            {
                // Starts from the resource title. The GC suffix is appended only when EstCompteGC
                // has a value and it is true; a null or false flag keeps the plain title.
                string result = ApplicationResources.Instance.GetString( "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.TitreInfosTiers" );
                if ( this.CurrentItem != null && this.CurrentItem.SaisieCompte != null && this.CurrentItem.SaisieCompte.Compte != null
                    && this.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null )
                {
                    if ( this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.HasValue )
                    {
                        if ( this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.Value )
                        {
                            // Example: for a GC account, the result is the tiers title resource
                            // followed directly by the GC resource, with no separator added here.
                            result += ApplicationResources.Instance.GetString( "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.GC" );
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// This provider and the ones below are fetched from InstanceFor on each access, so no
        /// provider reference is cached by the module.
        /// </summary>
        private FournisseurDonneesComptes FournisseurDonneesComptes
        {
            get
            {
                return this.InstanceFor<FournisseurDonneesComptes>( FournisseurDonneesComptes.DefaultDescription );
            }
        }

        private FournisseurDonneesParametresGeneraux FournisseurDonneesParametresGeneraux
        {
            get
            {
                return this.InstanceFor<FournisseurDonneesParametresGeneraux>( FournisseurDonneesParametresGeneraux.Description );
            }
        }

        private CompteDataProvider CompteDataProvider
        {
            get
            {
                return this.InstanceFor<CompteDataProvider>( CompteDataProvider.Description );
            }
        }

        private AxeDataProvider AxeDataProvider
        {
            get
            {
                return this.InstanceFor<AxeDataProvider>( AxeDataProvider.Description );
            }
        }

        private ActiviteDataProvider ActiviteDataProvider
        {
            get
            {
                return this.InstanceFor<ActiviteDataProvider>( ActiviteDataProvider.Description );
            }
        }

        /// <summary>
        /// CreationComptePossible, CreationCompteAccessible and AccessibiliteActivite dereference
        /// this value, so it must be set before they are read.
        /// </summary>
        private Exercice Exercice
        {
            get;
            set;
        }

        /// <summary>
        /// Passed to the interval, axis and analytics preference queries made by the getters below.
        /// </summary>
        private Guid DossierId
        {
            get;
            set;
        }

        /// <summary>
        /// Decides between Update and ReadOnly in CycleParDefautRightType when the Isarevise access
        /// right is granted.
        /// </summary>
        private bool ExisteProgTrvAssocie
        {
            get;
            set;
        }

        /// <summary>
        /// Periode d'exercice courant
        /// </summary>
        private Periode PeriodeExerciceParDefaut
        {
            get;
            set;
        }

        /// <summary>
        /// Implicitement le Niveau de remontée est Niveau Complet pour maintenir la gestion des historiques phase, phase garanties, phase budgets, phase affectation AUX.
        /// </summary>
        private static NiveauContenuCompte NiveauContenuCompteChargement
        {
            get
            {
                // The full level is computed by CompteRules on each read rather than stored.
                return CompteRules.DonnerNiveauComplet();
            }
        }

        /// <summary>
        /// Niveau de contenu du compte pour la navigation
        /// </summary>
        public static NiveauContenuCompte NiveauContenuCompteNavigation
        {
            get
            {
                // Combines the Base, Exercice and Compl content flags with a bitwise OR.
                return NiveauContenuCompte.Base
                 | NiveauContenuCompte.Exercice
                 | NiveauContenuCompte.Compl
                 | NiveauContenuCompte.Compl;
            }
        }


        /// <summary>
        /// Identifiant du compte à charger
        /// </summary>
        public Guid CompteId
        {
            // Backed by CompteIdProperty in the same GetValue/SetValue store as EstSaisieModale.
            get { return GetValue<Guid>( CompteIdProperty ); }
            set { SetValue<Guid>( CompteIdProperty, value ); }
        }

        /// <summary>
        /// Droit de la fonction Création de compte est accessible
        /// </summary>
        public RightType CreationCompteAccessible
        {
            get
            {
                // A direct mapping of CreationComptePossible: false gives ReadOnly and true gives
                // Update.
                if ( !CreationComptePossible )
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Visibilité du volet de navigation de compte
        /// </summary>
        public Visibility VisibiliteNavigateur { get; set; }

        /// <summary>
        /// Droit sur le Cycle par défaut en fonction des droits sur la Fonctionnalité Liaison avec Isarevise
        /// </summary>
        public RightType CycleParDefautRightType
        {
            get
            {
                // Three outcomes. Without the Isarevise access right the cycle is Hidden. With the
                // right, it is Update when an associated work programme exists and ReadOnly when
                // none does.
                return ManagerDroitsCompta.Droit( Revision.RevisionAccesIsarevise ) ?
                            ( this.ExisteProgTrvAssocie ? RightType.Update : RightType.ReadOnly ) :
                            RightType.Hidden;
            }
        }

        /// <summary>
        /// Droits sur la propriété libellé du compte.
        /// </summary>
		public RightType LibelleRightType
        {
            // Stored through LibelleRightTypeProperty, so the right is assigned from outside this
            // getter rather than computed.
            get { return GetValue<RightType>( LibelleRightTypeProperty ); }
            set { SetValue<RightType>( LibelleRightTypeProperty, value ); }
        }

        /// <summary>
        /// Indique le droit pour l'onglet ets
        /// </summary>
        public Visibility AfficherOngletEtalon
        {
            get
            {
                // The étalon tab is shown only for an étalon dossier.
                if ( !this.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).EstDossierEtalon )
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Indique si l'on affiche l'onglet paramétrage analytique
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
		[DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte" )]
        public Visibility AfficherOngletParamAna
        {
            get
            {
                // Stays false unless a current item exists and its account lies inside the
                // "accounts accepting analytics" interval.
                Boolean afficher = false;
                Boolean estDossierEtalon =
                    this.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).EstDossierEtalon;
                if ( this.CurrentItem != null )
                {
                    // Test sur l'intervalle indiquant si le compte accepte l'analytique
                    List<short> codesIntervalle = new List<short>() { Intervalles.IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique };
                    // The interval is queried again on every evaluation, so each refresh triggered
                    // by DependOn makes a new provider call.
                    BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> resultat = FournisseurDonneesParametresGeneraux.DonnerIntervallesPourCodes( null, this.DossierId, codesIntervalle );
                    if ( CheckBusinessResult( resultat ) && !EnumerableHelper.IsNullOrEmpty( resultat.Value ) )
                    {
                        // Only the first interval returned for code 11 is tested against the
                        // account.
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalle = resultat.Value.FirstOrDefault();
                        afficher = Intervalles.IntervalleRules.EstDansIntervalle( this.CurrentItem.SaisieCompte.Compte.UpdatingEntity, intervalle );
                    }
                }

                // Both conditions are required. For example, an étalon dossier whose account lies
                // outside interval 11 still gets Collapsed, and so does a non-étalon dossier whose
                // account lies inside it.
                if ( !( estDossierEtalon && afficher ) )
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Visibilité de la colonne axe
        /// </summary>
        public Visibility VisibiliteColonneAxe
        {
            get
            {
                // Always Collapsed, whatever the account or dossier.
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visibilité de la dataform lookup de la devise
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
        [DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte" )]
		public Visibility VisibiliteLookupDevise
        {
            get
            {
                Visibility visibilite = Visibility.Collapsed;
                // Le code intervalle concernés
                if ( this.CurrentItem != null && this.CurrentItem.SaisieCompte != null
                    && this.CurrentItem.SaisieCompte.Compte != null )
                {
                    // Either the financial-accounts interval or the tiers-accounts interval
                    // qualifies. Here the whole list is passed to EstDansIntervalle, not only its
                    // first entry.
                    List<short> codesIntervalle = new List<short>() { Intervalles.IntervalleRules.CodeInterv_6_ComptesFinanciers, Intervalles.IntervalleRules.CodeInterv_5_ComptesDeTiers };
                    BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> resultat = FournisseurDonneesParametresGeneraux.DonnerIntervallesPourCodes( null, this.DossierId, codesIntervalle );
                    if ( CheckBusinessResult( resultat ) && !EnumerableHelper.IsNullOrEmpty( resultat.Value )
                        && Intervalles.IntervalleRules.EstDansIntervalle( this.CurrentItem.SaisieCompte.Compte.UpdatingEntity, resultat.Value ) )
                    {
                        visibilite = Visibility.Visible;
                    }
                }
                return visibilite;
            }
        }

        /// <summary>
        /// Visibilité de l'onglet compte tiers associé
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
		[DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte" )]
		[DependOn( "CurrentItem.SaisieCompteTiersAssocieUI.IsInitialized" )]
        [DependOn( "CurrentItem.SaisieCompteTiersAssocieUI.IntervalleCompteTiersAssocie.Code" )]
		public Visibility AfficherOngletCompteTiersAssocie
        {
            get
            {
                // Collapsed by default. The tab becomes Visible only when the account and its
                // associated-tiers UI exist, an associated-tiers interval is set, and the dossier
                // is an étalon dossier.
                Visibility result = Visibility.Collapsed;
                if ( this.CurrentItem != null
                    && this.CurrentItem.SaisieCompte != null
                    && this.CurrentItem.SaisieCompte.Compte != null
                    && this.CurrentItem.SaisieCompteTiersAssocieUI != null
                    && this.CurrentItem.SaisieCompteTiersAssocieUI.IntervalleCompteTiersAssocie != null
                    && this.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).EstDossierEtalon )
                {
                    return Visibility.Visible;
                }

                return result;
            }
        }

        /// <summary>
        /// Droit sur l'activité de l'onglet ets
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna.CurrentItem.AxeCode" )]
        public RightType AccessibiliteActivite
        {
            get
            {
                // Update is the default; the right drops to ReadOnly only when all the conditions
                // below hold.
                RightType resultat = RightType.Update;
                BusinessResult<IEnumerable<Axe>> fournisseurResultat =
                    this.InstanceFor<AxeDataProvider>( AxeDataProvider.Description ).ChargerListeAxe( null, this.DossierId, this.Exercice.Id );
                // Example: with two or more axes for the exercise and an empty AnaAxeId on the
                // selected étalon analytic line, the activity becomes ReadOnly. With a single axis
                // it stays Update even with no axis chosen. CurrentItem and the selected line are
                // dereferenced without a null test, so they must exist when this is read.
                if ( CheckBusinessResult( fournisseurResultat ) && !EnumerableHelper.IsNullOrEmpty( fournisseurResultat.Value )
                    && fournisseurResultat.Value.Count() > 1 && GuidHelper.IsNullOrEmpty( CurrentItem.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna.CurrentItem.AnaAxeId ) )
                {
                    resultat = RightType.ReadOnly;
                }
                return resultat;
            }
        }

        /// <summary>
        /// Autorise ou pas la création de comptes en fonction des opérations de la période courante
        /// </summary>
        public bool CreationComptePossible
        {
            get
            {
                // Creation is allowed when the exercise state carries the Ouvert flag, or when the
                // exercise is provisionally closed (EstClosProvisoire).
                return this.Exercice.EtatExerciceId.HasFlag( EtatExercice.Ouvert )
                    || Exercice.EstClosProvisoire;
            }
        }

        /// <summary>
        /// Libellé de Libre 1 du PP sélectionner
        /// </summary>
        public string LibelleZoneLibre1
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé de Libre 2 du PP sélectionner
        /// </summary>
        public string LibelleZoneLibre2
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé de Libre 3 du PP sélectionner
        /// </summary>
        public string LibelleZoneLibre3
        {
            get;
            set;
        }

        /// <summary>
        /// Détermine le droit sur la propriété Libre1
        /// </summary>
        [DependOn( "LibelleZoneLibre1" )]
        public RightType ZoneLibre1RightType
        {
            get
            {
                // The free zone is hidden until its label is filled in: a null or empty
                // LibelleZoneLibre1 gives Hidden, and any other text gives Update.
                RightType result = RightType.Hidden;
                if ( !String.IsNullOrEmpty( this.LibelleZoneLibre1 ) )
                {
                    result = RightType.Update;
                }

                return result;
            }

        }

        /// <summary>
        /// Détermine le droit sur la propriété Libre2
        /// </summary>
        [DependOn( "LibelleZoneLibre2" )]
        public RightType ZoneLibre2RightType
        {
            get
            {
                // Same rule as zone 1, driven by LibelleZoneLibre2.
                RightType result = RightType.Hidden;
                if ( !String.IsNullOrEmpty( this.LibelleZoneLibre2 ) )
                {
                    result = RightType.Update;
                }

                return result;
            }

        }

        /// <summary>
        /// Détermine le droit sur la propriété Libre3
        /// </summary>
        [DependOn( "LibelleZoneLibre3" )]
        public RightType ZoneLibre3RightType
        {
            get
            {
                // Same rule as zone 1, driven by LibelleZoneLibre3.
                RightType result = RightType.Hidden;
                if ( !String.IsNullOrEmpty( this.LibelleZoneLibre3 ) )
                {
                    result = RightType.Update;
                }

                return result;
            }
        }

        /// <summary>
        /// Détermine le droit sur les propriétés "RIB"
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
		[DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte" )]
		public RightType CoordonneesBancairesRightType
        {
            get
            {
                // Bank details work the opposite way from the étalon tabs: they are editable only
                // in a non-étalon dossier, and only when the account lies in the first
                // financial-accounts interval returned.
                if ( !this.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).EstDossierEtalon )
                {
                    if ( this.CurrentItem != null && this.CurrentItem.SaisieCompte != null
                        && this.CurrentItem.SaisieCompte.Compte != null )
                    {
                        // Le code intervalle concernés
                        List<short> codesIntervalle = new List<short>() { Intervalles.IntervalleRules.CodeInterv_6_ComptesFinanciers };
                        BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> resultat = FournisseurDonneesParametresGeneraux.DonnerIntervallesPourCodes( null, this.DossierId, codesIntervalle );
                        if ( CheckBusinessResult( resultat ) && !EnumerableHelper.IsNullOrEmpty( resultat.Value )
                            && Intervalles.IntervalleRules.EstDansIntervalle( this.CurrentItem.SaisieCompte.Compte.UpdatingEntity, resultat.Value.FirstOrDefault() ) )
                        {
                            // Every other path, including a failed interval query or an empty
                            // interval list, falls through to Hidden.
                            return RightType.Update;
                        }
                    }
                }

                // Par défaut tout est caché
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Autorisation d'édition de compte lie a sens lecture
        /// </summary>
        public RightType DetailCoordonneesBancairesRightType
        {
            get
            {
                // Mirrors ComptesRelevesBancairesRightType. Without a linked bank-statement
                // account the details are editable and the linked-account view is hidden; with
                // one, the details are hidden and the linked-account view is read-only.
                if ( !ExisteCompteLieCptReleveBancaire )
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.Hidden;
                }
            }

        }

        /// <summary>
        /// Nullable and starts as null, so "not determined" stays distinct from false.
        /// </summary>
        bool? _existeCompteLieCptReleveBancaire = null;

        /// <summary>
        /// Droit d'accees à la fonctionalité saisie des comptes liés
        /// </summary>
        public RightType ComptesRelevesBancairesRightType
        {
            get
            {
                if ( !ExisteCompteLieCptReleveBancaire )
                {
                    return RightType.Hidden;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Détermine le droit sur les propriétés "ZonesLibres"
        /// </summary>
        [DependOn( "CurrentItem.SaisieCompte.Compte.IsInitialized" )]
		[DependOn( "CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte" )]
		public RightType ZonesLibresRightType
        {
            get
            {
                // GC accounts hide the free zones; this uses the same EstCompteGC test as
                // TitreOngletTiers. A null flag or a missing account leaves the zones at Update.
                RightType visibilite = RightType.Update;

                if ( this.CurrentItem != null && this.CurrentItem.SaisieCompte != null
                    && this.CurrentItem.SaisieCompte.Compte != null
                    && this.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null )
                {
                    if ( this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.HasValue )
                    {
                        if ( this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.Value )
                        {
                            visibilite = RightType.Hidden;
                        }
                    }
                }

                return visibilite;
            }
        }

        /// <summary>
        /// Indique si la découpe analytique est gérée pour le dossier
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                // Loads the analytics preferences on every read. A failed load, a null value or an
                // unset GereDecoupe all give false.
                BusinessResult<CO_PrefAnalytique> preferencesAnalytiques = this.InstanceFor<AnalytiquePrefDataProvider>( AnalytiquePrefDataProvider.Description ).ChargerSynthese( this.DossierId );
                if ( preferencesAnalytiques.IsSuccess && preferencesAnalytiques.Value != null )
                {
                    if ( preferencesAnalytiques.Value.GereDecoupe.HasValue )
                    {
                        return preferencesAnalytiques.Value.GereDecoupe.Value;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Obtient les boutons de mise à jour à afficher
        /// </summary>
        public Lanlavik.Windows.Controls.NavigatorButtons BoutonsMaj
        {
            get
            {
                // Only Cancel is offered when the application is both in archive viewing mode and
                // in FAH mode; any other combination offers Post and Cancel.
                return ( ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.VisualisationArchive
                        || !ApplicationHelper.EstModeFAH ) ? NavigatorButtons.Post | NavigatorButtons.Cancel
                            : NavigatorButtons.Cancel;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Demande de navigation sur le premier compte
        /// </summary>
        public event EventHandler OnDemandeNavigationSurPremierElement
        {
            // Each accessor forwards to its private event field, so handlers accumulate and are
            // removed in the usual multicast-delegate way.
            add { _onDemandeNavigationSurPremierElement += value; }
            remove { _onDemandeNavigationSurPremierElement -= value; }
        }

        /// <summary>
        /// Demande de navigation sur le dernier compte
        /// </summary>
        public event EventHandler OnDemandeNavigationSurDernierElement
        {
            add { _onDemandeNavigationSurDernierElement += value; }
            remove { _onDemandeNavigationSurDernierElement -= value; }
        }

        /// <summary>
        /// Demande d'initialisation du paramétrage du plan comptable
        /// </summary>
        public event EventHandler<InitialiserParametragePCEventArgs> OnInitialiserParametragePC
        {
            // Subscribers receive InitialiserParametragePCEventArgs when the chart-of-accounts
            // setup initialisation is raised.
            add { _onInitialiserParametragePC += value; }
            remove { _onInitialiserParametragePC -= value; }
        }

        /// <summary>
        /// Création d'un nouveau compte
        /// </summary>
        public event EventHandler OnNouveauCompte
        {
            add { _onNouveauCompte += value; }
            remove { _onNouveauCompte -= value; }
        }

        /// <summary>
        /// Demande de navigation sur un compte donné
        /// </summary>
        public event EventHandler<NaviguerSurCompteEventArgs> OnDemandeNavigationSurUnElement
        {
            // Unlike the first and last navigation events, this one carries
            // NaviguerSurCompteEventArgs to identify the target account.
            add { _onDemandeNavigationSurUnElement += value; }
            remove { _onDemandeNavigationSurUnElement -= value; }
        }
        #endregion
    }
}
