using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Reporting.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using CompteBancaireView = Lanlavik.CFGIP.General.Tiers.CompteBancaireView;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Reporting;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Module de gestion de la saisie d'un tiers
    /// </summary>
    public class SaisieTiersCOModule : UIItemModule<TiersCOUI, TiersCOUIView>, IContexteInitialiseur<ContexteInformationTiersCO>
    {
        #region Déclaration des propriétés

        /// <summary>
        /// Identifiant du tiers
        /// </summary>
        public static readonly ViewValueProperty<SaisieTiersCOModule, Guid> TiersCourantIdProperty = new ViewValueProperty<SaisieTiersCOModule, Guid>("TiersCourantId");

        /// <summary>
        /// Identifiant du tiers
        /// </summary>
        public Guid TiersCourantId
        {
            get { return GetValue(TiersCourantIdProperty); }
            set { SetValue(TiersCourantIdProperty, value); }
        }

        /// <summary>
        /// Type de droit pour cette fenêtre afin de permettre la liste des tiers à éditer.
        /// </summary>
        public static readonly ViewValueProperty<SaisieTiersCOModule, RightType> RightTypeLookupTiersProperty = new ViewValueProperty<SaisieTiersCOModule, RightType>("RightTypeLookupTiers", RightType.Hidden);

        /// <summary>
        /// Type de droit pour cette fenêtre afin de permettre la liste des tiers à éditer.
        /// </summary>
        public RightType RightTypeLookupTiers
        {
            get { return GetValue(RightTypeLookupTiersProperty); }
            set { SetValue(RightTypeLookupTiersProperty, value); }
        }

        /// <summary>
        /// Titre de la fenêtre en fonction du type de tiers
        /// </summary>
        public static readonly ViewValueProperty<SaisieTiersCOModule, string> TitreFormProperty = new ViewValueProperty<SaisieTiersCOModule, string>("TitreForm");

        /// <summary>
        /// Titre de la fenêtre en fonction du type de tiers
        /// </summary>
        [DependOn("Role")]
        public string TitreForm
        {
            get { return ObtenirTitreFenetre(Role); }
        }

        /// <summary>
        /// Booléen indiquant s'il faut afficher ou non les coordonnées bancaires clôturées.
        /// </summary>
        public static readonly ViewValueProperty<SaisieTiersCOModule, bool> EstAfficherCoordonneesBancairesClotureesProperty = new ViewValueProperty<SaisieTiersCOModule, bool>("EstAfficherCoordonneesBancairesCloturees");

        /// <summary>
        /// Booléen indiquant s'il faut afficher ou non les coordonnées bancaires clôturées.
        /// </summary>
        public bool EstAfficherCoordonneesBancairesCloturees
        {
            get { return GetValue(EstAfficherCoordonneesBancairesClotureesProperty); }
            set { SetValue(EstAfficherCoordonneesBancairesClotureesProperty, value); }
        }

        /// <summary>
        /// Rôle du tiers à créer
        /// </summary>
        public static readonly ViewValueProperty<SaisieTiersCOModule, EnumRoleTiers> RoleProperty = new ViewValueProperty<SaisieTiersCOModule, EnumRoleTiers>("Role");

        /// <summary>
        /// Rôle du tiers à créer
        /// </summary>
        public EnumRoleTiers Role
        {
            get { return GetValue(RoleProperty); }
            set { SetValue(RoleProperty, value); }
        }

        /// <summary>
        /// Libellé du compte centralisateur associé au tiers courant.
        /// </summary>
        public static readonly ViewValueProperty<SaisieTiersCOModule, string> LibelleCompteCentralisateurProperty = new ViewValueProperty<SaisieTiersCOModule, string>("LibelleCompteCentralisateur");

        /// <summary>
        /// Libellé du compte centralisateur associé au tiers courant.
        /// </summary>
        [DependOn("CurrentItem.CompteCentralisateurId")]
        public string LibelleCompteCentralisateur
        {
            get
            {
                // Each missing identifier or failed load gives an empty label instead of an error.
                if (!this.DossierId.Equals(Guid.Empty))
                {
                    if (!this.ExerciceId.Equals(Guid.Empty))
                    {
                        if (this.CurrentItem != null)
                        {
                            if (!CurrentItem.CompteCentralisateurId.Equals(Guid.Empty))
                            {
                                // On remonte le libellé du compte par rapport à l'exercice ouvert de l'entreprise.
                                BusinessResult<Compte> result = CompteProvider.ChargerCompteParId(this.DossierId, this.ExerciceId, CurrentItem.CompteCentralisateurId);
                                if (CheckBusinessResult(result))
                                {
                                    if (result.Value != null && result.Value.CompteInfosExercice != null)
                                    {
                                        return result.Value.CompteInfosExercice.Libelle;
                                    }
                                }
                            }
                        }
                    }
                }
                return "";
            }
        }

        public static readonly ViewValueProperty<SaisieTiersCOModule, System.Windows.Visibility> EstVisibleTitreProperty = new ViewValueProperty<SaisieTiersCOModule, System.Windows.Visibility>("EstVisibleTitre");

        public System.Windows.Visibility EstVisibleTitre
        {
            get { return SaisieTiersUIRules.ObtenirVisibiliteTitre(this.Dossier); }
        }

        /// <summary>
        /// Propriété permettant de positionner le focus sur la première textbox de la page.
        /// </summary>
        public System.Action PositionnerFocusSurCodeMetier { get; set; }

        #endregion

        #region Accès aux informations

        /// <summary>
        /// Dossier courant.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier Dossier
        {
            get
            {
                // The dossier is reloaded only when the cached one is missing or belongs to a
                // different dossier id. A failed load keeps the previous value.
                if( this._dossier == null ||
                    !this._dossier.Id.Equals( this.DossierId ) )
                { // Lecture du dossier courant.
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> resultatChargementDossier = this.dossierProvider.ChargerDossierCourant( DossierId );
                    if( this.CheckBusinessResult( resultatChargementDossier ) )
                    {
                        this._dossier = resultatChargementDossier.Value;
                    }
                }
                return this._dossier;
            }
        }

        Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier _dossier = null;

        #endregion Accès aux informations

        #region Propriétés de saisie

        // Compte comptable à ajouter au tiers.
        Compte LienCompteComptaAAjouter
        {
            get;
            set;
        }

        /// <summary>
        /// Propriété indiquant si le compte centralisateur de tiers est à créer.
        /// </summary>
        bool _estCreationCpteTiersNecessaire = false;
        #endregion

        #region Propriétés Client

        /// <summary>
        /// Identifiant du dossier courant
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du périmètre associé au dossier courant.
        /// </summary>
        public Guid PerimetreDossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice courant.
        /// </summary>
        public Guid ExerciceId { get; set; }

        public Guid ExerciceIdAffichageInfoLienCompte
        {
            get
            {
                return this.InstanceFor<ContextDossierCourant>( ContextDossierCourant.Description ).IdentifiantExerciceParDefaut;
            }
        }

        /// <summary>
        /// Provider des comptes.
        /// </summary>
        public CompteDataProvider CompteProvider
        {
            get { return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Provider de tiers
        /// </summary>
        TiersInfosListeDataProvider TiersProvider
        {
            get { return this.InstanceFor<TiersInfosListeDataProvider>(TiersInfosListeDataProvider.Description); }
        }

        public DossierDataProvider dossierProvider
        {
            get { return this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description); }
        }

        /// <summary>
        /// 1er libellé zone libre.
        /// </summary>
        public string LibelleZoneLibre1
        {
            get;
            set;
        }

        /// <summary>
        /// 2ème libellé zone libre.
        /// </summary>
        public string LibelleZoneLibre2
        {
            get;
            set;
        }

        /// <summary>
        /// 3ème libellé zone libre.
        /// </summary>
        public string LibelleZoneLibre3
        {
            get;
            set;
        }

        /// <summary>
        /// Droit accordé pour la zone libre 1. Si le libellé de la zone libre 1 n'a pas de valeur, le droit est caché.
        /// </summary>
        [DependOn("LibelleZoneLibre1")]
        public RightType ZoneLibre1RightType
        {
            get
            {
                RightType rightTypeZoneLibre1 = RightType.Hidden;
                if (!String.IsNullOrEmpty(this.LibelleZoneLibre1))
                {
                    rightTypeZoneLibre1 = RightType.Update;
                }
                return rightTypeZoneLibre1;
            }
        }

        /// <summary>
        /// Droit accordé pour la zone libre 2. Si le libellé de la zone libre 2 n'a pas de valeur, le droit est caché.
        /// </summary>
        [DependOn("LibelleZoneLibre2")]
        public RightType ZoneLibre2RightType
        {
            get
            {
                RightType rightTypeZoneLibre2 = RightType.Hidden;
                if (!String.IsNullOrEmpty(this.LibelleZoneLibre2))
                {
                    rightTypeZoneLibre2 = RightType.Update;
                }
                return rightTypeZoneLibre2;
            }
        }

        /// <summary>
        /// Droit accordé pour la zone libre 3. Si le libellé de la zone libre 3 n'a pas de valeur, le droit est caché.
        /// </summary>
        [DependOn("LibelleZoneLibre3")]
        public RightType ZoneLibre3RightType
        {
            get
            {
                RightType rightTypeZoneLibre3 = RightType.Hidden;
                if (!String.IsNullOrEmpty(this.LibelleZoneLibre3))
                {
                    rightTypeZoneLibre3 = RightType.Update;
                }
                return rightTypeZoneLibre3;
            }
        }

        /// <summary>
        /// Droit accordé pour les zones libres. Si un droit des zones libres profil est en écriture accorder le droit en écriture
        /// pour le groupe de zones libres. Si non cacher le groupe de zones libres.
        /// </summary>
        [DependOn("ZoneLibre1RightType")]
        [DependOn("ZoneLibre2RightType")]
        [DependOn("ZoneLibre3RightType")]
        public RightType ZoneLibreRightType
        {
            get
            {
                RightType rightTypeZoneLibre;
                // The free-field group is visible as soon as one of the three fields has a label.
                if (this.ZoneLibre1RightType == RightType.Update ||
                    this.ZoneLibre2RightType == RightType.Update ||
                    this.ZoneLibre3RightType == RightType.Update)
                {
                    rightTypeZoneLibre = RightType.Update;
                }
                else
                {
                    rightTypeZoneLibre = RightType.Hidden;
                }
                return rightTypeZoneLibre;
            }
        }

        #endregion Propriétés Client

        #region CONSTRUCTOR

        /// <summary>
        /// Default constructor
        /// </summary>
        public SaisieTiersCOModule()
        {
            TiersCOUIView.ListeInfoComptableProperty.PreviewAddItem += ListeInfoComptableProperty_PreviewAddItem;
            TiersCOUIView.ListeInfoComptableProperty.AddItem += ListeInfoComptableProperty_AddItem;
            TiersCOUIView.ListeInfoComptableProperty.DeleteRequestMessage += ListeInfoComptableProperty_DeleteRequestMessage;
            TiersCOUIView.TiersCOUIViewInstance.Initialized += TiersCOUIViewInstance_Initialized;
            TiersCOUIView.ListeInfoComptableProperty.PreviewDeleteItems += ListeInfoComptableProperty_PreviewDeleteItems;

            // Lookups
            CompteLookupModule.LookupEvents[InfoComptaCOUIView.CompteCentralisateurIdProperty].Initialize += SaisieTiersCOModule_ComptabiliteCpteCentralisateurInitialize;
            ModeReglementLookupModule.LookupEvents[InfoComptaCOUIView.ModeReglementIdProperty].Initialize += SaisieTiersCOModule_ModeReglementInitialize;
            
            TiersCOUIView.CompteCentralisateurIdProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<TiersCOUI, TiersCOUIView, Guid>>(CompteCentralisateurIdProperty_Changing);

            this.CablerEvenements();
        }
        #endregion

        #region Initialize
        void TiersCOUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<TiersCOUI, TiersCOUIView> e)
        {
            // A refresh does not re-evaluate the modification right; only other initialisation
            // triggers do.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            this.EvaluerDroitModificationTiers(); // Indique si l'entreprise courante est identique à celle qui a créé le tiers
        }

        void SaisieTiersCOModule_ModeReglementInitialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
        {
            e.Params.DossierId = this.DossierId;

            // Filtrage des modes de règlement par rapport à l'exercice ouvert.
            e.Params.ExerciceId = ExerciceId;
        }

        void CompteCentralisateurIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TiersCOUI, TiersCOUIView, Guid> e)
        {
            // The proposed collective account goes through the rule check before the change is
            // accepted. Its messages are merged into the change result.
            e.BusinessResult.Merge(SaisieTiersUIRules.VerifierCompteCentralisateur(e.ProposedValue, CompteProvider, DossierId, ExerciceId));
        }

        void TiersCOUIViewInstance_PreviewDelete( object sender, EntityInstancePropertyBaseEventArgs<TiersCOUI, TiersCOUIView> e )
        {
            // Le tiers n'appartient pas au dossier courant donc on ne peut pas le supprimer.
            if( !GuidHelper.IsEqual( this.CurrentItem.PerimetreId, this.PerimetreDossierId ) )
            {
                this.CheckBusinessWarning( COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.SuppressionImpossible" );
                e.Handled = true;
            }
        }

        /// <summary>
        /// Permet de gérer le droit de lecture seule sur les tiers créés dans entreprises importées.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement.</param>
        /// <param name="e">e associé à l'évènement.</param>
        void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            e.CanExecute = true;

            // Si on est dans le cas d'un import on ne peut pas supprimer un tiers que l'on n'a pas lui-même créé
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                if (this.CurrentItem != null)
                {
                    // Le tiers n'appartient pas au dossier courant donc on ne peut pas le supprimer.
                    if (this.CurrentItem.DroitModificationTiers == RightType.ReadOnly)
                    {
                        e.CanExecute = false;
                    }
                }
            }
        }
        
        void CptBancaireCOUIViewInstance_PreviewDelete( object sender, EntityInstancePropertyBaseEventArgs<CompteBancaire, CompteBancaireView> e )
        {
            // Si le compte bancaire est utilisé dans la compta, il n'est pas supprimé mais clôturé.

            BusinessResult<bool> resultat = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ExisteCptBancaireDansComptesCompta( CurrentItem.Id, e.EntityView.Id );
            if( CheckBusinessResult( resultat ) && resultat.Value ) // Le compte bancaire est utilisé dans la compta => clôture coordonnées bancaires
            {
                if( DialogBox.Confirm( "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.CoordonneesUtiliseeComptaImpossibleSuppr") == System.Windows.MessageBoxResult.OK )
                {
                    if ( e.EntityView.EstCloturee == false )
                    {
                        e.EntityView.EstCloturee = true;
                    } 
                }
                e.Handled = true;
            }
            else
            {
                // Message de prévention si on supprime des coordonnées bancaires encore utilisées dans CFGIP.
                if( !e.EntityView.ListeAutorisations.IsNullOrEmpty() )
                {
                    if( DialogBox.Confirm( "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.CoordonneesUtiliseeComptaAttentionSuppr") != System.Windows.MessageBoxResult.OK )
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        void CptBancaireCOUIViewInstance_PreviewEdit( object sender, EntityInstancePropertyBaseEventArgs<CompteBancaire, CompteBancaireView> e )
        {
            // On vérifie si les coordonnées bancaires sont utilisées en compta
            BusinessResult<bool> resultat = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ExisteCptBancaireDansComptesCompta( CurrentItem.Id, e.EntityView.Id );
            // Editing bank details used in the ledger raises an error message, but the edit itself
            // is not cancelled here.
            if( CheckBusinessResult( resultat ) && resultat.Value ) // Le compte bancaire est utilisé dans la compta
            {
                CheckBusinessError( COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.CoordonneesUtiliseeComptaAttentionModif" );
            }
        }

        void EstAfficherCoordonneesClotureesProperty_Changed( object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<TiersCOUI>, SaisieTiersCOModule, bool> e )
        {
            // Force le rafraichissement du DataGrid en asservissant le filtre sur celui-ci.
            this.CurrentItem.ListeInfoBancaire.Filtered = false;
            this.CurrentItem.ListeInfoBancaire.Filtered = true;
        }

        void ListeInfoBancaireProperty_PreviewFilter( object sender, PreviewFilterEventArgs<CompteBancaireView> e )
        {
            // Closed bank details stay hidden unless the user chooses to show them.
            if( this.EstAfficherCoordonneesBancairesCloturees == false && e.EntityView.EstCloturee )
            {
                e.Accept = false;
            }
        }

        void CptBancaireCOUIViewInstance_SetDefaultValues( object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteBancaire, CompteBancaireView> e )
        {
            e.NewEntity.Titulaire = this.CurrentItem.InfosIdentification.NomNaissance;
        }

        void RoleProperty_Changed( object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<TiersCOUI>, SaisieTiersCOModule, EnumRoleTiers> e )
        {
            if (this.CurrentItem != null)
            {
                // The role is copied onto the current partner without starting an edit, so a role
                // change alone does not dirty the record.
                this.CurrentItem.SetValueWithoutEdit(TiersCOUIView.RoleTiersIdProperty, this.Role);
            }
        }

        /// <summary>
        /// Gère le commit de saisie/modif d'un tiers
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            #region Gestion enregistrement Compte Comptable

            // The partner's own ledger account is only created when the collective account lookup
            // is visible and validation flagged an addition. When the screen is opened from an
            // existing account, the lookup is hidden and the link is already pre-added.
            if (!this.CurrentItem.EstMasquerLookupCompteCentralisateur && _estCreationCpteTiersNecessaire)
            {
                // Enregistrement du COMPTE
                BusinessResult<string> resultatEnregistrementCompte = this.EnregistrerCompteTiers(e);

                // Success can already be false here when the user cancelled the account dialog. In
                // that case the business result is not checked and no link row is added.
                if(e.Success)
                {
                    e.Success = CheckBusinessResult(resultatEnregistrementCompte);

                    // The returned account number is added as a link row before the partner is
                    // saved, so the new link is written in the same save.
                    if(e.Success && !resultatEnregistrementCompte.Value.IsNullOrEmpty())
                    {
                        InfoComptaCOUI infoCompta = new InfoComptaCOUI();
                        infoCompta.NumeroCompte = resultatEnregistrementCompte.Value;
                        this.CurrentItem.Entity.ListeInfoComptable.Add(infoCompta);
                    }
                }

            }
            #endregion

            #region Gestion enregistrement TIERS

            // The partner is saved only if the account step succeeded or was skipped. A failed
            // account step leaves the partner unsaved.
            if (e.Success)
            {
                e.Success = this.EnregistrerTiers();

                if (e.Success)
                {
                    // The link list is refreshed before the post-save steps so that the row added
                    // to the underlying entity shows up in the grid.
                    this.CurrentItem.ListeInfoComptable.Refresh();
                    this.FaireApresEnregistrementSaisie();
                }
            }

            #endregion Gestion enregistrement TIERS
        }

        /// <summary>
        /// Gère l'init du tiers COUI après un add de tiers
        /// </summary>
        void TiersCOUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TiersCOUI, TiersCOUIView> e)
        {
            InstancierProprietesTiersCOUI(e.NewEntity);
            this.DefinirValeursParDefaut(e.NewEntity);
            // IsRecordable is forced to true so that a newly added partner can be cancelled.
            e.IsRecordable = true; // Force la flag IsRecordable à true pour gérer la fonction d'annulation d'un tiers
        }

        /// <summary>
        /// Gère l'init du lookup comptabilité compte centralisateur
        /// </summary>
        void LookupCompteCentralisateur_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceId;
            // Only auxiliary accounts can be picked as collective accounts, and a missing account
            // can be created automatically but not typed in manually.
            e.Params.FiltrePersoLookup = (compte) => compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire;
            e.Params.FiltrePersoLookupEtalon = compte => compte.TypeCompte == TypeCompte.Auxiliaire;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.Filtres.ListeIntervalleComptes = this.ObtenirListeIntervalleCompteCentralisateurSelonRole();
        }

        List<short>  ObtenirListeIntervalleCompteCentralisateurSelonRole()
        {
            // Compte centralisateur attendu
            List<short> _listeIntervalleCompte = null;
            // Each role is restricted to one collective account range. For the other role the list
            // stays null, so no range filter is applied.
            switch (this.Role)
            {
                case EnumRoleTiers.Client:
                    _listeIntervalleCompte = new List<short>();
                    _listeIntervalleCompte.Add((short)TitreCompteCentralisateur.Client_411);
                    break;
                case EnumRoleTiers.Cooperateur:
                    _listeIntervalleCompte = new List<short>();
                    _listeIntervalleCompte.Add((short)TitreCompteCentralisateur.Cooperateur_451);
                    break;
                case EnumRoleTiers.Fournisseur:
                    _listeIntervalleCompte = new List<short>();
                    _listeIntervalleCompte.Add((short)TitreCompteCentralisateur.Fournisseur_401);
                    break;
                case EnumRoleTiers.Salarie:
                    _listeIntervalleCompte = new List<short>();
                    _listeIntervalleCompte.Add((short)TitreCompteCentralisateur.Salarie_421);
                    break;
                case EnumRoleTiers.Autre:
                    break;
            }

            return _listeIntervalleCompte;
        }

        /// <summary>
        /// Gère la validation de tiers.
        /// </summary>
        void TiersCOUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TiersCOUI, TiersCOUIView> e)
        {
            bool estCodeTiersExiste = false;
            // ******************** Code TIERS *******************************
            if (e.EntityView.IsAdding || !string.Equals(((TiersCOUI)e.EntityView.UpdatedEntity).Code, e.EntityView.UpdatingEntity.Code))
            {
                BusinessResult<bool> resultTierExiste = ServiceProviderHelper<ITiersService>.Instance.VerifierCodeRoleTiersExiste(e.EntityView.RoleTiersId, CurrentItem.PerimetreId, e.EntityView.Code);
                e.BusinessResult.Merge(resultTierExiste);
                // The null test comes after IsSuccess has already dereferenced the result, so it
                // cannot prevent that access.
                if (resultTierExiste.IsSuccess && resultTierExiste != null)
                {
                    estCodeTiersExiste = resultTierExiste.Value;
                }
            }

            // Rule checks on the collective account run only when the duplicate-code check raised
            // no error.
            if (e.BusinessResult.IsSuccess)
            {
                // Validation des données de la saisie côté client.
                BusinessResult<Compte> resultatChargementCompte = CompteProvider.ChargerCompteParId(this.DossierId, this.ExerciceId, this.CurrentItem.CompteCentralisateurId);
                e.BusinessResult.Merge(resultatChargementCompte);
                if (resultatChargementCompte.IsSuccess)
                {
                    e.BusinessResult.Merge(SaisieTiersUIRules.VerifierTiers(e.EntityView, resultatChargementCompte.Value, estCodeTiersExiste));
                }
            }

            // Sur l'exercice courant si il est NEW il faudra créer un compte et non le modifier
            if ((e.EntityView.IsAdding))
            {
                this._estCreationCpteTiersNecessaire = true;

            }
            else
            {
                this._estCreationCpteTiersNecessaire = false;
            }
        }
        #endregion

        #region Module initialize

        /// <summary>
        /// Initialisation du module lors de son instanciation.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            ContextDossierCourant contexteDossierCourant = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            this.DossierId = contexteDossierCourant.DossierCourant.Id;
            this.ExerciceId = contexteDossierCourant.ExerciceParDefaut.Id;

            this.InitialiserLibelleZonesLibres();

            this.InstanceFor<UINotifier<EventArgs>>(ChangementListeTiersUINotifier.Description).Notified += new EventHandler<EventArgs>(SaisieTiersCOModule_Notified);
        }

        void SaisieTiersCOModule_Notified(object sender, EventArgs e)
        {
            this.InvaliderCacheTiers();
        }

        /// <summary>
        /// Invalide le cache des tiers et des regimes TVA liés aux tiers pour tous les rôles de tiers.
        /// </summary>
        void InvaliderCacheTiers()
        {
            this.TiersProvider.InvaliderCache();
            this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Tiers, TypeUrgenceMessageNotification.Moyenne);
            this.NotificationManager.EnvoyerMessages();
        }
        #endregion

        #region Commande Envoyer Mail

        /// <summary>
        /// Commande d'envoi d'un mail au tiers.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieTiersCOModule> EnvoyerMailCommandProperty =
            new ViewCommandProperty<SaisieTiersCOModule>( "EnvoyerMailCommand", EnvoyerMailCommand_Execute, EnvoyerMailCommand_CanExecute );

        /// <summary>
        ///  Commande sur le mail tiers
        /// </summary>
        [DependOn("CurrentItem.Coordonnees.Email")]
        public ViewCommand EnvoyerMailCommand
        {
            get { return this.GetValue(EnvoyerMailCommandProperty); }
        }

        static void EnvoyerMailCommand_CanExecute( object sender, ViewCommandCanExecuteEventArgs<SaisieTiersCOModule> e )
        {
            if( e.EntityView.CurrentItem != null &&
                e.EntityView.CurrentItem.Coordonnees != null &&
                !string.IsNullOrWhiteSpace( e.EntityView.CurrentItem.Coordonnees.Email ) )
            {
                try
                {
                    // The command is enabled only when MailAddress can parse the e-mail. A
                    // FormatException disables it.
                    System.Net.Mail.MailAddress adresseMail = new System.Net.Mail.MailAddress( e.EntityView.CurrentItem.Coordonnees.Email );
                    e.CanExecute = true;
                }
                catch( FormatException exc )
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        static void EnvoyerMailCommand_Execute( object sender, ViewCommandExecutedEventArgs<SaisieTiersCOModule> e )
        {
            // Envoi du mail.
            EnvoiMailManager manager = new EnvoiMailManager();
            e.EntityView.CheckBusinessResult( manager.OuvrirFenetreEnvoiMail( new Receiver() { EMail = e.EntityView.CurrentItem.Coordonnees.Email } ) );
        }

        #endregion
      
        #region Commande Ouvrir site WEB

        /// <summary>
        /// Commande d'ouverture du site web du tiers.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieTiersCOModule> OuvrirSiteWebCommandProperty =
            new ViewCommandProperty<SaisieTiersCOModule>( "OuvrirSiteWebCommand", OuvrirSiteWebCommand_Execute, OuvrirSiteWebCommand_CanExecute );

        /// <summary>
        /// Commande sur le site web
        /// </summary>
        [DependOn("CurrentItem.Coordonnees.SiteWeb")]
        public ViewCommand OuvrirSiteWebCommand
        {
            get { return this.GetValue(OuvrirSiteWebCommandProperty); }
        }

        static void OuvrirSiteWebCommand_CanExecute( object sender, ViewCommandCanExecuteEventArgs<SaisieTiersCOModule> e )
        {
            if( e.EntityView.CurrentItem != null
                && e.EntityView.CurrentItem.Coordonnees != null
                && e.EntityView.CurrentItem.Coordonnees.SiteWeb != null )
            {
                // Calcul du chemin complet associé au SiteWeb.
                string siteWebCompleted = Lanlavik.IO.PathUtils.CompletePath( e.EntityView.CurrentItem.Coordonnees.SiteWeb );

                e.CanExecute = UriHelper.EstUri( siteWebCompleted );
            }
            else
            {
                e.CanExecute = false;
            }
        }

        static void OuvrirSiteWebCommand_Execute(object sender, ViewCommandExecutedEventArgs<SaisieTiersCOModule> e)
        {
            // Ouverture du site web dans le navigateur.
            UriHelper.OuvrirNavigateur(e.EntityView.CurrentItem.Coordonnees.SiteWeb);
        }
        #endregion

        #region Suppression Tiers

        void FaireApresSuppressionTiers()
        {
            // Le tiers a été supprimé, on passe à autre tiers
            this.InvaliderCacheTiers();

            // Le cache des infos comptes doit être remis à jour au moment de la suppression du rôle.
            this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache();

            // Recherche du premier tiers dans l'ordre alphabétique.
            FiltreTiersListe filtreRechercheTiers = new FiltreTiersListe() { EntrepriseId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, RoleTiers = this.Role };
            BusinessResult<TiersInfosListe> brTiers = TiersProvider.ObtenirPremierTiers( filtreRechercheTiers );
            if( this.CheckBusinessResult( brTiers ) )
            {
                // Si il y a un tiers dans la liste.
                if( brTiers.Value != null )
                {
                    // Utilisation du dispatcher pour être sûr que les données du tiers
                    // sont bien chargées quand on est dans la vue courant (manipulation de l'entity par ex)
                    // sinon il semble ne pas les recharger...
                    var tiersId = brTiers.Value.Id;

                    // The load is queued on the dispatcher instead of running inline, so the
                    // partner's data is reloaded once the current delete has finished.
                    ApplicationBase.Current.Dispatcher.BeginInvoke( new System.Action( () => this.ChargerTiers( tiersId ) ),
                        System.Windows.Threading.DispatcherPriority.Normal );
                    TiersCourantId = brTiers.Value.Id;
                }
                else
                {
                    // Sinon il n'y a pas de tiers => ajout d'un tiers.
                    ApplicationBase.Current.Dispatcher.BeginInvoke( new System.Action( () => this.Manager.Add() ),
                        System.Windows.Threading.DispatcherPriority.Normal );
                    TiersCourantId = Guid.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// Méthode permettant d'initialiser le contexte de la sélection du type d'information Tiers.
        /// </summary>
        /// <param name="contexte">Contexte de saisie du type d'info Tiers.</param>
        public void InitialiserContexte( ContexteInformationTiersCO contexte )
        {
            if( contexte == null )
            {
                contexte = new ContexteInformationTiersCO( new TiersCOParam() );
            }

            BusinessResult resultat = new BusinessResult();

            // Le périmetre de l'utilisateur.
            BusinessResult<Perimetre> resultatPerimetre = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier( UIContextBase<EntreeComptaUIContext>.GetContext( this ).IdDomaine, this.DossierId );
            resultat.Merge( resultatPerimetre );
            if( CheckBusinessResult( resultat ) )
            {
                PerimetreDossierId = resultatPerimetre.Value.Id;

                Role = contexte.Parametre.Role;

                if( contexte.Parametre.EstModeCreation )
                {
                    // Ajout d'un nouveau tiers.
                    Manager.Add();
                    TiersCourantId = Guid.Empty;

                    // Il faut calculer le prochain code du tiers qui n'existe pas déjà en base.
                    BusinessResult<bool> resultatVerifierCodeTiersExiste = ServiceProviderHelper<ITiersService>.Instance.VerifierCodeRoleTiersExiste( Role, PerimetreDossierId, contexte.Parametre.CodeTiers );
                    if( CheckBusinessResult( resultatVerifierCodeTiersExiste ) )
                    {
                        // Si le code tiers en bonne taille n'existe pas déjà en base c'est le code à appliquer directement.
                        // Sinon c'est le prochain numéro disponible (récupéré dans la méthode ChargerTiersDefaut) qui sera appliqué.
                        if ( !resultatVerifierCodeTiersExiste.Value )
                        {
                            var contexteDossier = InstanceFor<ContextDossierCourant> (ContextDossierCourant.Description);
                            CurrentItem.SetValueWithoutEdit( TiersCOUIView.CodeProperty, TiersRules.RetaillerCodeTiers (contexte.Parametre.CodeTiers, (int)contexteDossier.TailleRadicalTiers) );
                        }

                        // When opened from an existing account, the collective account lookup is
                        // hidden. The collective account and the link row are filled in from that
                        // account instead.
                        if( contexte.Parametre.CompteId != null &&
                            !contexte.Parametre.NumeroCompte.IsNullOrEmpty() )
                        {
                            // Il ne faut pas saisir le compte centralisateur, et le lien de compte device doit être pré-ajouté.
                            this.CurrentItem.EstMasquerLookupCompteCentralisateur = true;

                            // Cas d'ajout à partir d'un compte.
                            BusinessResult<Compte> resultatChargementCompte = CompteProvider.ChargerCompteParNumero( this.DossierId, this.ExerciceId, contexte.Parametre.NumeroCompte );
                            resultat.Merge( resultatChargementCompte );
                            if( CheckBusinessResult( resultat ) && resultatChargementCompte.Value != null )
                            {
                                // Valorisation du tiers.
                                CurrentItem.SetValueWithoutEdit( TiersCOUIView.CompteCentralisateurIdProperty, resultatChargementCompte.Value.Id );

                                // Pré-ajout du lien de compte associé.
                                this.CurrentItem.Entity.ListeInfoComptable.Add( new InfoComptaCOUI() { NumeroCompte = contexte.Parametre.NumeroCompte } );
                            }
                        }
                        // For roles other than employee, the partner is preset as a company using
                        // the supplied name. Employees keep the personal-name denomination set in
                        // the defaults.
                        if (Role != EnumRoleTiers.Salarie)
                        {
                            this.CurrentItem.InfosIdentification.SetValueWithoutEdit(TiersIdentificationCOUIView.TypeDenominationProperty,TypeDenomination.Societe);
                            this.CurrentItem.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.DenominationProperty, contexte.Parametre.DenominationTiers);
                        }
                    }
                }
                else if( !GuidHelper.IsNullOrEmpty( contexte.Parametre.TiersId ) )
                {
                    // Chargement d'une entité.
                    ChargerTiers( contexte.Parametre.TiersId );
                    this.TiersCourantId = contexte.Parametre.TiersId;
                }
                else
                {
                    // Chargement du premier tiers de la liste.
                    FiltreTiersListe filtreRechercheTiers = new FiltreTiersListe();
                    filtreRechercheTiers.EntrepriseId = this.DossierId;
                    filtreRechercheTiers.RoleTiers = contexte.Parametre.Role;
                    // Only partners of the dossier's own perimeter are listed, and only when the
                    // application runs with accounting periods.
                    filtreRechercheTiers.UniquementTiersDuPerimetreDossier = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Partenaire;
                    BusinessResult<TiersInfosListe> brTiers = TiersProvider.ObtenirPremierTiers( filtreRechercheTiers );
                    resultat.Merge( brTiers );
                    if( CheckBusinessResult( resultat ) && brTiers.Value != null )
                    {
                        ChargerTiers( brTiers.Value.Id );
                        TiersCourantId = brTiers.Value.Id;
                    }
                    else
                    {
                        // Pas de tiers dans la base de données => ajout d'un tiers.
                        Manager.Add();
                    }
                }

                // Les salariés ne peuvent pas changer leur type de dénomination.
                if (resultat.IsSuccess && Role == EnumRoleTiers.Salarie)
                {
                    this.CurrentItem.InfosIdentification.DroitTypeDenomination = RightType.ReadOnly;
                }
            }

            // Evaluation du droit de modification du tiers.
            this.EvaluerDroitModificationTiers();
        }

        public bool ValiderEtSauvegarder()
        {
            return Manager.SaveExecutedDefault(this);
        }

        public void ChargerTiers( Guid tiersId )
        {
            // A pending edit is cancelled before another partner replaces the current entity.
            if (IsEditing)
            {
                CancelEdit();
            }

            BusinessResult<ConteneurSaisieTiers> resultatChargementConteneur = ServiceProviderHelper<ITiersService>.Instance.LireTiersFiltreCompta( tiersId, this.Role );
            if( CheckBusinessResult( resultatChargementConteneur ) && resultatChargementConteneur.Value != null )
            {
                // Affichage des données
                BusinessResult<TiersCOUI> resultatChargementTiers = SaisieTiersUITransformation.ConteneurSaisieTiersVersTiersCOUI( resultatChargementConteneur.Value );

                if( CheckBusinessResult( resultatChargementTiers ) && resultatChargementTiers.Value != null )
                {
                    CurrentEntity = resultatChargementTiers.Value;

                    // Rafraichir le compte compta associé à chaque lien compte.
                    BusinessResult resultatRafraichirCompteCourant = new BusinessResult();
                    // Account labels are refreshed against the default display period, which may
                    // differ from ExerciceId.
                    foreach( InfoComptaCOUIView lienCompteView in CurrentItem.ListeInfoComptable )
                    {
                        resultatRafraichirCompteCourant.Merge( SaisieTiersUIRules.RafraichirCompteCompta( lienCompteView, this.DossierId, this.ExerciceIdAffichageInfoLienCompte, CompteProvider ) );
                    }
                    CheckBusinessResult( resultatRafraichirCompteCourant );

                    // The contact block is collapsed when the loaded partner has no contact.
                    if( CurrentItem.Contact == null )
                    {               
                        CurrentItem.VisibiliteContact = Visibility.Collapsed;
                    }

                    SaisieTiersUIRules.InitialiserImmatriculation(CurrentItem, false);
                }
            }
        }

        private void FaireApresEnregistrementSaisie()
        {
            this.InvaliderCacheTiers();

            // The current id is taken from the saved item before the bank grid is re-filtered.
            this.TiersCourantId = this.CurrentItem.Id;

            // Rafraichissement du DataGrid en le rendant non filtré puis re-filtré.
            if (this.CurrentItem != null && !this.CurrentItem.ListeInfoBancaire.IsNullOrEmpty())
            {
                this.CurrentItem.ListeInfoBancaire.Filtered = false;
                this.CurrentItem.ListeInfoBancaire.Filtered = true;
            }
        }

        BusinessResult<string> EnregistrerCompteTiers(ExecutedEventArgs args)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            result.Value = null;

            BusinessResult<Compte> resultatCompteCentralisateurTiers = CompteProvider.ChargerCompteParId(DossierId, ExerciceId, CurrentItem.CompteCentralisateurId);
            result.Merge(resultatCompteCentralisateurTiers);

            if (result.IsSuccess && resultatCompteCentralisateurTiers.Value != null && resultatCompteCentralisateurTiers.Value.CompteInfosBase != null)
            {
                // Recherche de l'identification du compte tiers (exemple 4110042)
                string numCompte = resultatCompteCentralisateurTiers.Value.CompteInfosBase.Compte.Substring(0, 3) + this.CurrentItem.Code;

                // Le compte du tiers n'est pas déjà référé par le tiers courant
                if (!this.VerifierEstCompteAssocierAuTiersCourant(numCompte))
                {
                    result.Value = numCompte;

                    MessageBoxResult messageBoxResult = MessageBoxResult.OK;
                    // Gestion du compte tiers
                    BusinessResult<Compte> compteTiers = SaisieTiersUIRules.CreerOuModifierCompteTiers(CurrentEntity, DossierId, ExerciceId, this.CurrentItem.CompteCentralisateurId,
                        numCompte, this.CompteProvider, this, out messageBoxResult);

                    // The dialog result from the create-or-modify step decides the save: anything
                    // but OK sets Success to false, and the save handler then skips saving the
                    // partner.
                    args.Success = messageBoxResult == MessageBoxResult.OK;

                    result.Merge(compteTiers);
                }
            }
            return result;
        }

        bool VerifierEstCompteAssocierAuTiersCourant(string numeroCompte)
        {
            // Le tiers contient déjà une liste de compte. Récupérons tout les comptes qu'il référence.
            List<string> _compteTiers = new List<string>();
            // The entries come from the updating entity, not the view, so rows removed in the grid
            // but not yet saved may still count as linked.
            if (this.CurrentItem != null && this.CurrentItem.ListeInfoComptable.IsNullOrEmpty() == false)
            {
                foreach (InfoComptaCOUI item in this.UpdatingEntity.CurrentItem.ListeInfoComptable)
                {
                    _compteTiers.Add(item.NumeroCompte);
                }
            }

            // Vérification que nouveau compte tiers n'est pas le compte référé par le tiers courant
            return _compteTiers.Contains(numeroCompte);
        }

        #region Gestion event

        void EvaluerDroitModificationTiers()
        {
            if (this.CurrentItem != null)
            {
                // Le tiers appartient au dossier courant donc on lui donne le droit de le modifier
                if (GuidHelper.IsEqual(this.CurrentItem.PerimetreId, this.PerimetreDossierId))
                {
                    this.CurrentItem.DroitModificationTiers = RightType.Update;   
                }
                else // Le tiers n'appartient pas au dossier courant donc on ne peut pas le modifier
                {
                    this.CurrentItem.DroitModificationTiers = RightType.ReadOnly;
                }
            }
        }

        void CablerEvenements()
        {
            RoleProperty.Changed += RoleProperty_Changed;
            EstAfficherCoordonneesBancairesClotureesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<TiersCOUI>, SaisieTiersCOModule, bool>>( EstAfficherCoordonneesClotureesProperty_Changed );
            TiersCOUIView.PerimetreIdProperty.Changed += PerimetreIdProperty_Changed;

            CompteLookupModule.LookupEvents[TiersCOUIView.CompteCentralisateurIdProperty].Initialize += LookupCompteCentralisateur_Initialize;

            this.Manager.SaveExecuted += Manager_SaveExecuted;
            this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            this.Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;

            TiersCOUIView.TiersCOUIViewInstance.SetDefaultValues += TiersCOUIViewInstance_SetDefaultValues;
            CompteBancaireView.CompteBancaireViewInstance.SetDefaultValues += CptBancaireCOUIViewInstance_SetDefaultValues;
            TiersCOUIView.TiersCOUIViewInstance.Validating += TiersCOUIViewInstance_Validating;

            TiersCOUIView.ListeInfoBancaireProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<CompteBancaireView>>( ListeInfoBancaireProperty_PreviewFilter );
            CompteBancaireView.CompteBancaireViewInstance.PreviewEdit += new EventHandler<EntityInstancePropertyBaseEventArgs<CompteBancaire, CompteBancaireView>>( CptBancaireCOUIViewInstance_PreviewEdit );
            CompteBancaireView.CompteBancaireViewInstance.PreviewDelete += new EventHandler<EntityInstancePropertyBaseEventArgs<CompteBancaire, CompteBancaireView>>( CptBancaireCOUIViewInstance_PreviewDelete );
            TiersCOUIView.TiersCOUIViewInstance.PreviewDelete += new EventHandler<EntityInstancePropertyBaseEventArgs<TiersCOUI, TiersCOUIView>>( TiersCOUIViewInstance_PreviewDelete );
            this.Manager.DeleteCurrentItem += new EventHandler<ExecutedEventArgs>( this.Manager_DeleteCurrentItem );
        }

        void PerimetreIdProperty_Changed( object sender, UpdatablePropertyChangedEventArgs<TiersCOUI, TiersCOUIView, Guid> e )
        {
            this.EvaluerDroitModificationTiers();
        }

        void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
            Wait.ShowWaitStatus();

            BusinessResult resultat = new BusinessResult();

            BusinessResult<bool> resultatVerificationComptesMouvementes = ServiceProviderHelper<ITiersService>.Instance.PossedeCpteMouvementeSurExoOuvert( this.DossierId,
                                                                                                        this.CurrentItem.Id,
                                                                                                        this.Role );
            resultat.Merge( resultatVerificationComptesMouvementes );

            MessageBoxResult messageBoxResult = MessageBoxResult.OK;
            // If the check for entries on the open period fails, the delete is refused outright by
            // setting Success to false.
            if( CheckBusinessResult( resultat ) )
            {
                // Affichage du prévisualisateur de message.
                if( resultatVerificationComptesMouvementes.Value )
                {
                    messageBoxResult = DialogBox.ShowMessage( "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.PossedeCpteMouvementeSurExoOuvert",
                        MessageBoxButton.OKCancel );

                }

                // L'utilisateur a cliqué sur le bouton supprimer.
                if( messageBoxResult == MessageBoxResult.OK )
                {
                    // Suppression du tiers.
                    List<string> comptesCentralisateursAuxiliaires = null;

                    // Récupération des comptes comptables.
                    if( !this.CurrentItem.ListeInfoComptable.IsNullOrEmpty() )
                    {
                        comptesCentralisateursAuxiliaires = new List<string>();
                        foreach( InfoComptaCOUIView item in this.CurrentItem.ListeInfoComptable )
                        {
                            comptesCentralisateursAuxiliaires.Add( item.NumeroCompte );
                        }
                    }

                    // Suppression du tiers.
                    resultat.Merge( ServiceProviderHelper<ITiersService>.Instance.SupprimerTiers( this.DossierId, this.CurrentItem.Id, comptesCentralisateursAuxiliaires, this.Role ) );
                    // The cache is invalidated and the next partner loaded only after the service
                    // delete succeeds.
                    if( CheckBusinessResult( resultat ) )
                    {
                        FaireApresSuppressionTiers();
                    }
                }
                else
                { // Annulation de la suppression du tiers => on annule la suppression.
                    e.Success = false;
                }
            }
            else
            { // Annulation de la suppression du tiers => on annule la suppression.
                e.Success = false;
            }
        }
        #endregion Gestion event

        #region Méthode privées
        /// <summary>
        /// Méthode permettant de définir les valeurs par défaut de la vue.
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI à initialiser</param>
        void DefinirValeursParDefaut(TiersCOUI tiersCOUI)
        {
            // Each sub-object gets a new identifier, so InstancierProprietesTiersCOUI must run
            // first to create those objects.
            this.TiersCourantId = Guid.Empty;
            tiersCOUI.Id = Guid.NewGuid();
            tiersCOUI.Coordonnees.Id = Guid.NewGuid();
            tiersCOUI.Adresse.Id = Guid.NewGuid();
            tiersCOUI.Contact.Id = Guid.NewGuid();
            tiersCOUI.InfosEntreprise.EtablissementId = Guid.NewGuid();
            tiersCOUI.RoleTiersId = this.Role;

            // An employee defaults to the personal-name denomination. InitialiserContexte then
            // makes that choice read-only.
            if (tiersCOUI.RoleTiersId==EnumRoleTiers.Salarie)
            {
                tiersCOUI.InfosIdentification.TypeDenomination = TypeDenomination.Particulier;
            }
                                    
            // Le périmetre de l'utilisateur.
            BusinessResult<Perimetre> resultatPerimetre = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier( UIContextBase<EntreeComptaUIContext>.GetContext( this ).IdDomaine, this.DossierId );
            if( CheckBusinessResult( resultatPerimetre ) && resultatPerimetre.Value != null )
            {
                tiersCOUI.PerimetreId = resultatPerimetre.Value.Id;
            }

            // Initialisation de l'identifiant du compte centralisateur par défaut.
            tiersCOUI.CompteCentralisateurId = this.ObtenirCompteCentralisateurParDefaut();
        }

        /// <summary>
        /// Obtient l'identifiant du compte centralisateur "par dédaut"
        /// </summary>
        /// <returns>Guid</returns>
        Guid ObtenirCompteCentralisateurParDefaut()
        {
            FiltreVisuelCompte filtreRechercheCompte = new FiltreVisuelCompte()
            {
                EstLettrable = null,
                EstTVADebit = null,
                EstLettrableAuto = null,
                // Filtre sur le type de compte
                ListeIntervalleComptes = this.ObtenirListeIntervalleCompteCentralisateurSelonRole(),
                FiltreCompte = new FiltreCompte()
                {
                    DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine,
                    DossierId = this.DossierId,
                    ExerciceId = this.ExerciceId
                }
            };

            BusinessResult<IEnumerable<Compte>> resultatChargementCompte = this.CompteProvider.ChargerListeCompte(filtreRechercheCompte);
            if (this.CheckBusinessResult(resultatChargementCompte))
            {
                if (resultatChargementCompte.Value != null)
                {
                    // Si il n'y a qu'un seul enregistrement c'est un argument suffisant pour parler de compte par défaut.
                    IEnumerable<Compte> comptes = resultatChargementCompte.Value.Where(compte => compte.CompteInfosBase != null && compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire);
                    // A default is picked only when exactly one auxiliary account matches the
                    // role's range. With none, or with several, Guid.Empty is returned.
                    if (comptes.HasOnlyOneElement())
                    {
                        return comptes.ElementAt(0).Id;
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Méthode permettant d'instancier les propriétés de l'objet tiersCOUI.
        /// </summary>
        /// <param name="tiersCOUI">objet à instancier.</param>
        static void InstancierProprietesTiersCOUI(TiersCOUI tiersCOUI)
        {
            tiersCOUI.InfosEntreprise = new TiersIdentificationEntrepriseCOUI();
            tiersCOUI.InfosIdentification = new TiersIdentificationCOUI();
            tiersCOUI.ListeInfoBancaire = new List<CompteBancaire>();
            tiersCOUI.ListeInfoComptable = new List<InfoComptaCOUI>();

            tiersCOUI.Adresse = new Adresse();
            tiersCOUI.Coordonnees = new Coordonnees();
            tiersCOUI.Contact = new ContactCOUI();
        }

        /// <summary>
        /// Sauvegarde du tiers avec enregistrement rattachement dans l'onglet "Données Compta" de l'entreprise
        /// </summary>
        bool EnregistrerTiers()
        {
            BusinessResult result = new BusinessResult();

            // Demande de confirmation pour la création du tiers.
            if( SaisieTiersUIRules.ConfirmerCreationTiers( this.Dossier ) )
            {
                // Mise à jour de l'identifiant de la fiche de l'entreprise selon si le tiers est l'entreprise elle même.
                SaisieTiersUIRules.InitialiserImmatriculation(CurrentItem, true);

                // transformation du CO en ConteneurSaisie
                BusinessResult<ConteneurSaisieTiers> resultatConteneur = SaisieTiersUITransformation.TiersCOUIVersConteneurSaisieTiers((TiersCOUI)this.CurrentItem.UpdatedEntity);
                result.Merge(resultatConteneur);

                if (CheckBusinessResult(result) && resultatConteneur.Value != null)
                {
                    // Sauvegarde Tiers
                    result.Merge(ServiceProviderHelper<ITiersService>.Instance.EnregistrerTiersAvecRattachement(resultatConteneur.Value));
                    return CheckBusinessResult(result);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Méthodes static

        /// <summary>
        /// Méthode permettant d'obtenir le libellé de la fenêtre en fonction du type de tiers.
        /// </summary>
        /// <param name="roleTiers">Type de tiers.</param>
        /// <returns>Le texte d'entête.</returns>
        public static string ObtenirTitreFenetre( EnumRoleTiers roleTiers )
        {
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.FormTitleClient");
                case EnumRoleTiers.Fournisseur:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.FormTitleFournisseur");
                case EnumRoleTiers.Salarie:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.FormTitleSalarie");
                case EnumRoleTiers.Cooperateur:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.FormTitleCooperateur");
                default:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.FormTitle");
            }
        }
        #endregion

        #region Commande Rafraichir Compte Compta courant

        /// <summary>
        /// Commande de rafraichissement du compte compta courant (touche F5).
        /// </summary>
        public static readonly ViewCommandProperty<SaisieTiersCOModule> RafraichirCompteComptaCourantCommandProperty =
            new ViewCommandProperty<SaisieTiersCOModule>( "RafraichirCompteComptaCourantCommand", RafraichirCompteComptaCourantCommandProperty_Execute, new ExtendedKeyGesture( System.Windows.Input.Key.F5 ) );

        /// <summary>
        /// Commande compte compta courant.
        /// </summary>
        public ViewCommand RafraichirCompteComptaCourantCommand
        {
            get { return GetValue( RafraichirCompteComptaCourantCommandProperty ); }
        }

        /// <summary>
        /// Exécute la commande RafraichirCompteComptaCourantCommand.
        /// </summary>
        private static void RafraichirCompteComptaCourantCommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<SaisieTiersCOModule> e )
        {
            BusinessResult resultat = e.EntityView.RafraichirCompteComptaCourant();
            e.EntityView.CheckBusinessResult( resultat );
        }

        void Manager_PreviewCommandExecuted( object sender, PreviewCommandEventArgs e )
        {
            if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                SaisieTiersUIRules.InitialiserImmatriculation(CurrentItem, false);
            }
            else if (e.Command.Equals(UIModuleManager.AppendCommand) && PositionnerFocusSurCodeMetier != null)
            {
                // Ajout d'un nouveau tiers.
                PositionnerFocusSurCodeMetier();
            }
        }
        #endregion

        #region Liens comptes Tiers

        #region Evenements

        /// <summary>
        /// Initialisation du contexte du lookup Compte.
        /// </summary>
        void SaisieTiersCOModule_ComptabiliteCpteCentralisateurInitialize( object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e )
        {
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            // Link lookups use the default display period, while the collective account lookup
            // uses ExerciceId.
            e.Params.Filtres.FiltreCompte.ExerciceId = this.ExerciceIdAffichageInfoLienCompte;
        }

        /// <summary>
        /// Cet evenement est géré lors de la suppression d'une ligne de la liste des liens comptables.
        /// </summary>
        void ListeInfoComptableProperty_DeleteRequestMessage( object sender, DeleteRequestMessageEventArgs<InfoComptaCOUIView> e )
        {
            // An empty message removes the standard delete prompt. PreviewDeleteItems asks its own
            // confirmations instead.
            e.Message = string.Empty;
        }

        /// <summary>
        /// Gère l'évènement PreviewDeleteItems de la liste info comptable sur la saisie tiers CO
        /// Si le compte en cours de suppression possède des mouvemetns rattachés  alors echec suppression
        /// Suppressionde la relation entre le Tiers et le compte comptable (suprression deansTIERS dans compta introuvable)
        /// </summary>
        void ListeInfoComptableProperty_PreviewDeleteItems( object sender, PreviewDeleteItemsEventArgs<InfoComptaCOUIView> e )
        {
            BusinessResult<Compte> resultatChargerCompte;

            // Chargement du compte à partir de l'exercice courant.
            resultatChargerCompte = CompteProvider.ChargerCompteParId( DossierId, ExerciceIdAffichageInfoLienCompte, e.DeleteItems[0].CompteId );

            CheckBusinessResult( resultatChargerCompte );

            if( resultatChargerCompte.IsSuccess )
            {
                Compte compte = resultatChargerCompte.Value;

                // Si le compte n'a pas été trouvé sur l'exercice courant on tente de le charger directement sur le dossier.
                if( compte == null )
                {
                    // La relation à supprimer enregistré dans CFGIP possede un Id de compte inexistant sur l'exercice courant mais existant sur un exercice précédent
                    BusinessResult<Compte> resultatChargerCompteSansExo = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ChargerCompteSansExoParNumero( this.DossierId, e.DeleteItems[0].NumeroCompte );
                    this.CheckBusinessResult( resultatChargerCompteSansExo );

                    if( resultatChargerCompteSansExo.IsSuccess )
                    {
                        // If the account is not found anywhere, only the link itself is removed
                        // after confirmation. The rule and usage checks below are skipped because
                        // compte stays null.
                        if( resultatChargerCompteSansExo.Value == null )
                        {
                            if( DialogBox.Confirm( ApplicationResources.Instance.GetString( "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.ConfirmationSuppressionCompteComptaNonMouvemente" ) ) != MessageBoxResult.OK )
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            compte = resultatChargerCompteSansExo.Value;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }

                // On ne fait pas de l'else car compte peut-etre egale à Nothing si pas trouvé sur l'ancien exercice non consolidé
                if( e.Handled == false && compte != null )
                {
                    // Gestion suppression du lien de compte en fonction des rôles dans le tiers.
                    BusinessResult resultatRule = TiersRules.VerifierSuppressionLienCompteComptaPossible( compte );
                    CheckBusinessResult( resultatRule );
                    if( resultatRule.IsSuccess )
                    {
                        // Vérification vis-à-vis des écritures ne doivent prendre en compte les lettrages automatiques.
                        BusinessResult<bool> resultatVerificationSuppressionLienCompteComptaPossible = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.EstCompteMouvemente( this.DossierId, compte.Id );
                        this.CheckBusinessResult( resultatVerificationSuppressionLienCompteComptaPossible );
                        if( resultatVerificationSuppressionLienCompteComptaPossible.IsSuccess )
                        {
                            if( resultatVerificationSuppressionLienCompteComptaPossible.Value )
                            {
                                if( DialogBox.Confirm( ApplicationResources.Instance.GetString( "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.ConfirmationSuppressionCompteComptaMouvemente" ) ) != MessageBoxResult.OK )
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }
                            else if( DialogBox.Confirm( ApplicationResources.Instance.GetString( "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.ConfirmationSuppressionCompteComptaNonMouvemente" ) ) != MessageBoxResult.OK )
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                        else
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        // When the rule check fails, the deletion is blocked and the rule messages
                        // are shown to the user.
                        e.Handled = true;
                        return;
                    }
                }

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cet evenement est géré lors de l' ajout en lieu et place de l'evenement ListeInfoComptableProperty_PreviewAddItem
        /// Méthode executée à l'issue d'un ajout de ligne à la liste des liens comptes du tiers
        /// </summary>
        void ListeInfoComptableProperty_AddItem( object sender, AddItemEventArgs<InfoComptaCOUIView> e )
        {
            // The selection prepared in PreviewAddItem fills the new row. When nothing was
            // prepared, the row stays empty.
            if( this.LienCompteComptaAAjouter != null )
            {
                // Valorisation de la ligne de la liste avec les infos du lien comptable sélectionnées
                e.NewItem.CompteId = this.LienCompteComptaAAjouter.Id;
                e.NewItem.NumeroCompte = this.LienCompteComptaAAjouter.CompteInfosBase.Compte;

                // Récupération du libellé du compte centralisateur
                string libCptCentralisateur = string.Empty;
                if( this.LienCompteComptaAAjouter.CompteInfosCompl.CompteCentralisateurId.HasValue )
                {
                    BusinessResult<string> result = SaisieTiersUIRules.ObtenirLibelleCompte( this.LienCompteComptaAAjouter.ExerciceId, this.LienCompteComptaAAjouter.CompteInfosCompl.CompteCentralisateurId.Value, this.DossierId, this.CompteProvider );

                    if( CheckBusinessResult( result ) )
                    {
                        libCptCentralisateur = result.Value;

                    }
                }

                // Mise à jour des infos du comptes comptables associé à la ligne ajoutée
                SaisieTiersUIRules.MettreAJourInfoCompteComptable( this.LienCompteComptaAAjouter, libCptCentralisateur, e.NewItem );
            }
        }

        /// <summary>
        /// Cet evenement est géré pendant l'ajout d'une ligne à la liste des liens comptables.
        /// Il gère l'affichage de la fenêtre de sélection du compte.
        /// </summary>
        void ListeInfoComptableProperty_PreviewAddItem( object sender, PreviewAddItemEventArgs<InfoComptaCOUIView> e )
        {
            // Réinitialisation de la propriété d'ajout
            this.LienCompteComptaAAjouter = null;

            // Appel du lookup Compte.
            BusinessResult<Compte> resultatLienCompteComptaCourant = this.SelectionnerCompteComptable();

            if( resultatLienCompteComptaCourant.IsSuccess )
            {
                // Annulation du traitement d'ajout si la fenêtre de sélection des comptes a été fermée avec le croix
                if( resultatLienCompteComptaCourant.Value == null )
                {
                    e.Handled = true;
                }
                else
                    // Annulation du traitement d'ajout si le lien compte sélectionné existe déjà
                    if( SaisieTiersUIRules.LienCompteExisteDeja( resultatLienCompteComptaCourant.Value.CompteInfosBase.Compte, this.CurrentItem.ListeInfoComptable ) )
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        // S'il reste toutes les conditions pour l'ajout, on valorise la propriété d'ajout
                        this.LienCompteComptaAAjouter = resultatLienCompteComptaCourant.Value;
                    }
            }
            else
            {
                e.Handled = true;

            }
            //On affiche les Messages de la vérification des Règles.
            CheckBusinessResult( resultatLienCompteComptaCourant );
        }
        #endregion

        /// <summary>
        /// Méthode permettant de rafraichir les libellés des comptes courants du tiers courant.
        /// </summary>
        /// <returns>Succès de l'opération.</returns>
        BusinessResult RafraichirCompteComptaCourant()
        {
            BusinessResult result = new BusinessResult();

            // Rafraichir uniquement si la liste n'est pas vide
            if( ( this.CurrentItem.ListeInfoComptable == null ) ||
                ( this.CurrentItem.ListeInfoComptable.Count == 0 ) )
            {
                // Retour si la liste reçus est vide
                return result;
            }

            // Appel du service qui effectue le rafraichissement des données
            result.Merge( SaisieTiersUIRules.RafraichirCompteCompta( this.CurrentItem.ListeInfoComptable.CurrentItem, this.DossierId, this.ExerciceIdAffichageInfoLienCompte, this.CompteProvider ) );

            // Retour du status
            return result;
        }

        /// <summary>
        /// Méthode permettant d'appeler le lookup Compte.
        /// </summary>
        /// <returns>L'identifiant du compte.</returns>
        BusinessResult<Compte> SelectionnerCompteComptable()
        {
            BusinessResult<Compte> result = new BusinessResult<Compte>();

            // Paramètres du lookup Compte.
            LookupHelper paramLookupCompte = new LookupHelper();
            paramLookupCompte.KindId = "CO.Comptes.CompteLookupKind";
            paramLookupCompte.IsMultiSelection = false;

            // The handler is attached only for this dialog and removed in finally, so it never
            // affects other lookups of the same kind.
            CompteLookupModule.LookupEvents[paramLookupCompte].Initialize += LookupCompte_Ajout_Initialize;

            try
            {
                if( paramLookupCompte.ShowDialog() == DialogResult.OK &&
                    paramLookupCompte.SelectedKeys.Count > 0 )
                {
                    Guid moduleId;
                    // A key that is not a GUID leaves the result value null, and the caller reads
                    // that as a cancelled selection.
                    if( Guid.TryParse( paramLookupCompte.SelectedKeys[0].ToString(), out moduleId ) )
                    {
                        // Chargement du nouveau compte comptable
                        BusinessResult<Compte> resultatChargementCompte = CompteProvider.ChargerCompteParId( this.DossierId, this.ExerciceIdAffichageInfoLienCompte, moduleId );
                        result.Merge( resultatChargementCompte );
                        result.Value = resultatChargementCompte.Value;

                        if( result.IsSuccess && resultatChargementCompte.Value != null )
                        {
                            // Cas général de la récupération du compte on le verifie avec les règles
                            result.Merge( TiersRules.VerifierAjoutLienCompteComptaPossible( resultatChargementCompte.Value ) );
                        }
                    }
                }
            }
            finally
            {
                CompteLookupModule.LookupEvents[paramLookupCompte].Initialize -= LookupCompte_Ajout_Initialize;
            }
            return result;
        }


        /// <summary>
        /// Evenement déclenché lors de l'initialisation du lookup compte
        /// </summary>
        void LookupCompte_Ajout_Initialize( object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e )
        {
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.ExerciceIdAffichageInfoLienCompte;

            // Selon le mode on remplit le bon filtre par rapport à l'exercice courant.
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.AutoriseSaisieInexistant = false;

            // Compte centralisateur attendu
            e.Params.Filtres.ListeIntervalleComptes = new List<short>();
            switch( this.Role )
            {
                case EnumRoleTiers.Client:
                    e.Params.Filtres.ListeIntervalleComptes.Add( ( short )TitreCompteCentralisateur.Client_411 );
                    break;
                case EnumRoleTiers.Cooperateur:
                    e.Params.Filtres.ListeIntervalleComptes.Add( ( short )TitreCompteCentralisateur.Cooperateur_451 );
                    break;
                case EnumRoleTiers.Fournisseur:
                    e.Params.Filtres.ListeIntervalleComptes.Add( ( short )TitreCompteCentralisateur.Fournisseur_401 );
                    break;
                case EnumRoleTiers.Salarie:
                    e.Params.Filtres.ListeIntervalleComptes.Add( ( short )TitreCompteCentralisateur.Salarie_421 );
                    break;
            }
        }

        /// <summary>
        /// Méthode permettant de modifier le compte compta courant du tiers courant via le plan comptable.
        /// </summary>
        /// <returns>Succès de l'opération.</returns>
        public BusinessResult ModifierCompteComptaCourantViaPC()
        {
            BusinessResult result = new BusinessResult();

            // Editing through the chart of accounts is only offered when the selected link exists
            // on the display period.
            if (this.CurrentItem.ListeInfoComptable != null && this.CurrentItem.ListeInfoComptable.Count > 0 && this.CurrentItem.ListeInfoComptable.CurrentItem.EstPresentSurExoAffichageLien )
            {
                if( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCFormProxy.Instance.ShowDialog( this.CurrentItem.ListeInfoComptable.CurrentItem.NumeroCompte ) == DialogResult.OK )
                {
                    result.Merge(RafraichirCompteComptaCourant());
                }
            }
            return result;
        }

        #endregion

        #region Libellés zones libres

        /// <summary>
        /// Initialisation des libellés des zones libres.
        /// </summary>
        void InitialiserLibelleZonesLibres()
        {
            // 1er libellé de zone libre
            BusinessResult<CParac> resultat = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode( "TIERSLIBRE1" );
            if( this.CheckBusinessResult( resultat ) )
            {
                if( resultat.Value != null )
                {
                    if( !resultat.Value.Va1.IsNullOrEmpty() )
                    {
                        LibelleZoneLibre1 = resultat.Value.Va1;
                    }
                }
            }

            // 2ème libellé de zone libre
            resultat = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode( "TIERSLIBRE2" );
            if( this.CheckBusinessResult( resultat ) )
            {
                if( resultat.Value != null )
                {
                    if( !resultat.Value.Va1.IsNullOrEmpty() )
                    {
                        LibelleZoneLibre2 = resultat.Value.Va1;
                    }
                }
            }

            // 3ème libellé de zone libre
            resultat = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode( "TIERSLIBRE3" );
            if( this.CheckBusinessResult( resultat ) )
            {
                if( resultat.Value != null )
                {
                    if( !resultat.Value.Va1.IsNullOrEmpty() )
                    {
                        LibelleZoneLibre3 = resultat.Value.Va1;
                    }
                }
            }
        }

        #endregion

        #region Historique des coordonnées bancaires

        /// <summary>
        /// Commande pour imprimer les coordonnées bancaires.
        /// </summary>
        private static readonly ViewCommandProperty<SaisieTiersCOModule> ImprimerCoordonneesBancairesCommandProperty =
            new ViewCommandProperty<SaisieTiersCOModule>( "ImprimerCoordonneesBancairesCommand", ImprimerCoordonneesBancairesCommandProperty_Execute, ImprimerCoordonneesBancairesCommandProperty_CanExecute );

        /// <summary>
        /// Commande pour imprimer les coordonnées bancaires.
        /// </summary>
        [DependOn("CurrentItem.ListeInfoBancaire.Count")]
        public ViewCommand ImprimerCoordonneesBancairesCommand
        {
            get
            {
                return GetValue( ImprimerCoordonneesBancairesCommandProperty );
            }
        }

        /// <summary>
        /// Indique si la commande est executee.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement(L'appelant).</param>
        /// <param name="e">ViewCommandCanExecuteEventArgs associé à l'évènement.</param>
        private static void ImprimerCoordonneesBancairesCommandProperty_CanExecute( object sender, ViewCommandCanExecuteEventArgs<SaisieTiersCOModule> e )
        {
            e.CanExecute = e.EntityView.CurrentItem != null &&
                           !e.EntityView.CurrentItem.ListeInfoBancaire.IsNullOrEmpty();
        }

        /// <summary>
        /// Lance l'impression de l'état des coordonnées bancaires.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement(L'appelant).</param>
        /// <param name="e">ViewCommandExecutedEventArgs associé à l'évènement.</param>
        private static void ImprimerCoordonneesBancairesCommandProperty_Execute( object sender, ViewCommandExecutedEventArgs<SaisieTiersCOModule> e )
        {
            // The grid to print comes in as the command parameter. If the parameter is not an
            // ExtendedDataGrid, null is passed.
            TabularReportManager manager = new ExtendedDataGridReportManager( e.Parameter as ExtendedDataGrid );
            manager.ShowDialog();
        }
        #endregion Historique des coordonnées bancaires

        #region Traitement messages.

        /// <summary>
        /// Gestionnaire des notifications Lanlavik.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first use and reused afterwards.
                if( _notificationManager == null )
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }

        NotificationManager _notificationManager;

        public static void TraiterMessagesRecus()
        {
        }

        #endregion
    }
}
