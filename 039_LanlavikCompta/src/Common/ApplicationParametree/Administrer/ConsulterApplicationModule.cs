using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Représente le module d'affichage de la consultation de l'application paramétrée.
	/// </summary>
	public partial class ConsulterApplicationModule : UIListModule<ParamBranche, ParamBrancheView>
	{
    #region Valeurs

		public static readonly ViewValueProperty<ConsulterApplicationModule, Nullable<Guid>> VersionIdSelectionneProperty = new ViewValueProperty<ConsulterApplicationModule, Nullable<Guid>>("VersionIdSelectionne");

		public static readonly ViewValueProperty<ConsulterApplicationModule, Nullable<Guid>> MenuIdEnCoursProperty = new ViewValueProperty<ConsulterApplicationModule, Nullable<Guid>>("MenuIdEnCours");

		public static readonly ViewValueProperty<ConsulterApplicationModule, Nullable<Guid>> ArbreIdEnCoursProperty = new ViewValueProperty<ConsulterApplicationModule, Nullable<Guid>>("ArbreIdEnCours");

		public static readonly ViewValueProperty<ConsulterApplicationModule, Nullable<DateTime>> DateDebutPeriodeApplicationSourceProperty = new ViewValueProperty<ConsulterApplicationModule, Nullable<DateTime>>("DateDebutPeriodeApplicationSource");

		public static readonly ViewValueProperty<ConsulterApplicationModule, RightType> EstMenuSelectionneProperty = new ViewValueProperty<ConsulterApplicationModule, RightType>("EstMenuSelectionne");

		public static readonly ViewValueProperty<ConsulterApplicationModule, bool> FiltreBrancheUtiliseeProperty = new ViewValueProperty<ConsulterApplicationModule, bool>("FiltreBrancheUtilisee");

		/// <summary>
		/// Accesseur du droit d'accès de la commande de duplication de branche ou d'arbre.
		/// </summary>
		public RightType DroitAccessibiliteDuplication
		{
			get 
			{ 
				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accès de la commande d'utilisation (réutilisation) d'une branche ou d'un arbre.
		/// </summary>
		public RightType DroitAccessibiliteUtilisation
		{
			get
			{
				return RightType.Hidden;
			}
		}


		/// <summary>
		/// Accesseur du droit d'accessibilité de l'arbre sélectionné par l'utilisateur.
		/// </summary>
		[DependOn("ArbreIdEnCours")]
		public RightType EstArbreSelectionne
		{
			get
			{
				// Tree-dependent controls are enabled only when a tree is selected.
				if (this.ArbreIdEnCours.HasValue)
					return RightType.Update;
				else
					return RightType.Hidden;
			}
		}

		/// <summary>
		/// Indique si la prévisualisation de l'écran rattaché à la caractéristique courante est possible.
		/// </summary>
		[DependOn("DateDebutPeriodeApplicationSource")]
		public bool EstPrevisualisationPossible
		{
			get
			{
				// Preview needs a current branch, a current characteristic and a non-empty screen
				// identifier; each level may be null while loading.
				return this.CurrentItems != null
					&& this.CurrentItems.CurrentItem != null
					&& this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null
					&& this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null
					&& this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId != null
					&& !GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value);
			}
		}
		#endregion

		#region Droits

		/// <summary>
		/// Accesseurs du droits d'accès au menu sélectionné.
		/// </summary>
		[DependOn("VersionIdSelectionne")]
		public RightType DroitAccesMenu
		{
			get
			{
                // Menus can be chosen only once a version is selected.
                if (this.VersionIdSelectionne == null)
					return RightType.Hidden;
				else
					return RightType.Update;
			}
		}

		/// <summary>
		/// Accesseurs du droits d'accès à l'écran de l'arbre.
		/// </summary>
		public RightType DroitAccesEcranArbre
		{
			get
			{
				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accessibilité de la période.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessibilitePeriode
		{
			get
			{
				// Periods can be consulted only when a branch is current.
				if (this.CurrentItems == null || this.CurrentItems.CurrentItem == null)
					return RightType.Hidden;
				else
					return RightType.Update;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accessibilité des propriétés de la branche.
		/// </summary>
		public RightType DroitModificationBranche
		{
			get
			{
				return RightType.Update;
			}
		}

		/// <summary>
		/// Accesseur du droit de modification du nom de la branche.
		/// </summary>
		public bool EstNomModifiable
		{
			get 
			{ 
				return false;
			}
		}

		/// <summary>
		/// Accesseur pour récupérer le text associé au droit d'accessibilité au lookup Ecran.
		/// </summary>
		public string ToolTipLookupEcranInactive
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Accesseur pour récupérer le text associé au droit d'accessibilité au bouton Ecran.
		/// </summary>
		public string TooTipBtnModifierRattachement
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accessibilité de l'utilisation de la branche.
		/// </summary>
		public bool EstBrancheReutilisee
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accessibilité au rattachement de l'écran.
		/// </summary>
		public bool DroitModificationEcran
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accessibilité de l'origine de la branche de l'arbre.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public bool EstNomOrigineAffiche
		{
			get 
			{
				// The origin is shown only for branches created in a perimeter other than the
				// active one.
				return this.CurrentItems != null 
					&& this.CurrentItems.CurrentItem != null
					&& this.CurrentItems.CurrentItem != null
					&& GuidHelper.IsEqual(this.CurrentItems.CurrentItem.PerimetreIdCreation, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) == false;
			}
		}

		/// <summary>
		/// Accesseurs sur le droit des propriétés de la branche.
		/// </summary>
		public bool DroitModificationInfoBulleBranche
		{
			get 
			{ 
				return false;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accès en consultation à Écran complémentaire Id.
		/// </summary>
		[DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranComplementaireModeOuverture")]
		public RightType DroitAccesEcranComplementaireId
		{
			get
			{
				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Accesseur de la formule permettant de savoir si l'écran est accessible (notion de pertinence).
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        public string FormuleConditionPertinenceEcran
		{
			get
			{
                string formule = String.Empty;
                // The pertinence formula is fetched from the service each time it is read, and
                // stays empty when any link in the chain is missing or the call fails.
                if (this.VersionIdSelectionne != null
                    && this.CurrentItems != null
                    && this.CurrentItems.CurrentItem != null
                    && this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null
                    && this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null
                    && this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId != null)
                {
                    BusinessResult<ParamEcran> res = this.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).
                        ObtenirParamEcran(this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value, this.VersionIdSelectionne.Value);
                    if (this.CheckBusinessResult(res)
                        && (res.Value != null))
                        formule = res.Value.RegleConditionPertinence.DonneeFormule.ExpressionMetier;
                }

                return formule;
			}
		}

		/// <summary>
		/// Accesseur du droit d'accès à forcage état de la branche.
		/// </summary>
		[DependOn("FormuleConditionPertinenceEcran")]
        public RightType DroitAccesForcageEtatBranche
		{
			get
			{
				return RightType.Hidden;
			}
		}

		#endregion

		#region Commandes

		/// <summary>
		/// Duplication d'une branche ou d'un arbre.
		/// </summary>
		public ViewCommand DupliquerBrancheCommand
		{
			get 
			{ 
				return this.GetValue<ViewCommand>(DupliquerBrancheCommandProperty);
			}
		}

		public static readonly ViewCommandProperty<ConsulterApplicationModule> DupliquerBrancheCommandProperty = 
			new ViewCommandProperty<ConsulterApplicationModule>("DupliquerBrancheCommand", DupliquerBrancheCommandProperty_Execute, DupliquerBrancheCommandProperty_CanExecute);

		/// <summary>
		/// Duplication is always disabled in consultation.
		/// </summary>
		private static void DupliquerBrancheCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsulterApplicationModule> e)
		{
            e.CanExecute = false;
		}

		/// <summary>
		/// Déplacement d'une branche par glissé-déposé.
		/// </summary>
		public ViewCommand DeplacerBrancheCommand
		{
			get 
			{ 
				return this.GetValue<ViewCommand>(DeplacerBrancheCommandProperty);
			}
		}

		public static readonly ViewCommandProperty<ConsulterApplicationModule> DeplacerBrancheCommandProperty = 
			new ViewCommandProperty<ConsulterApplicationModule>("DeplacerBrancheCommand", DeplacerBrancheCommandProperty_Execute, DeplacerBrancheCommandProperty_CanExecute);

		/// <summary>
		/// Drag-and-drop moving is always disabled in consultation.
		/// </summary>
		private static void DeplacerBrancheCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsulterApplicationModule> e)
		{
            e.CanExecute = false;
		}

		/// <summary>
		/// Visualiser les données d'un écran à sélectionner
		/// </summary>
		public ViewCommand VisualiserEcranCommand
		{
			get 
			{ 
				return this.GetValue<ViewCommand>(VisualiserEcranCommandProperty);
			}
		}

		public static readonly ViewCommandProperty<ConsulterApplicationModule> VisualiserEcranCommandProperty = 
			new ViewCommandProperty<ConsulterApplicationModule>("VisualiserEcranCommand", VisualiserEcranCommandProperty_Execute);
		
		private static void VisualiserEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsulterApplicationModule> e)
		{
			Guid? ecranId = e.Parameter as Guid?;
			// The command parameter is the screen identifier; a null, empty or non-Guid parameter
			// does nothing.
			if (!GuidHelper.IsNullOrEmpty(ecranId))
			{
                // A version is expected to be selected here, since VersionIdSelectionne.Value
                // throws when it is null.
                e.EntityView.CheckBusinessResult(ParamEcranHelper.VisualiserEcran(ecranId.Value, e.EntityView.VersionIdSelectionne.Value, e.EntityView));
			}
		}

		/// <summary>
		/// Renommage d'une branche utilisée dans plusieurs arbres.
		/// </summary>
		public ViewCommand RenommerBrancheUtiliseeDansPlusieursArbresCommand
		{
			get 
			{ 
				return this.GetValue<ViewCommand>(RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty);
			}
		}

		public static readonly ViewCommandProperty<ConsulterApplicationModule> RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty = 
			new ViewCommandProperty<ConsulterApplicationModule>("RenommerBrancheUtiliseeDansPlusieursArbresCommand", RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty_Execute);

		public ViewCommand ModifierAttachementEcranPourPlusieursArbresCommand
		{
			get 
			{ 
				return this.GetValue<ViewCommand>(ModifierAttachementEcranPourPlusieursArbresCommandProperty);
			}
		}

		public static readonly ViewCommandProperty<ConsulterApplicationModule> ModifierAttachementEcranPourPlusieursArbresCommandProperty = 
			new ViewCommandProperty<ConsulterApplicationModule>("ModifierAttachementEcranPourPlusieursArbresCommand", ModifierAttachementEcranPourPlusieursArbresCommandProperty_Execute, ModifierAttachementEcranPourPlusieursArbresCommandProperty_CanExecute);

		/// <summary>
		/// Changing a screen attachment is always disabled in consultation.
		/// </summary>
		private static void ModifierAttachementEcranPourPlusieursArbresCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsulterApplicationModule> e)
		{
            e.CanExecute = false;
		}

		/// <summary>
		/// La consultation ne modifie pas l'application : la duplication n'y fait rien.
		/// </summary>
		private static void DupliquerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsulterApplicationModule> e)
		{
		}

		/// <summary>
		/// La consultation ne modifie pas l'application : le déplacement n'y fait rien.
		/// </summary>
		private static void DeplacerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsulterApplicationModule> e)
		{
		}

		/// <summary>
		/// La consultation ne modifie pas l'application : le renommage n'y fait rien.
		/// </summary>
		private static void RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsulterApplicationModule> e)
		{
		}

		/// <summary>
		/// La consultation ne modifie pas l'application : le changement d'attachement d'écran n'y fait rien.
		/// </summary>
		private static void ModifierAttachementEcranPourPlusieursArbresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsulterApplicationModule> e)
		{
		}
		#endregion

		#region Constructeur

		static ConsulterApplicationModule()
        {
			//initialisation des valeurs non renseignées
            //Optionnel si valeur accpte le null
			VersionIdSelectionneProperty.IsNullable = true;
        }

		/// <summary>
		/// Initialise une instance de ConsulterApplicationModule.
		/// </summary>
		public ConsulterApplicationModule()
		{
            // Preview handlers let this module veto or extend the manager's standard commands.
            this.Manager.PreviewCommandCanExecute += this.Manager_PreviewCommandCanExecute;
            this.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;

            VersionIdSelectionneProperty.Changed += this.VersionIdSelectionneProperty_Changed;
            MenuIdEnCoursProperty.Changed += this.MenuIdEnCoursProperty_Changed;
            ArbreIdEnCoursProperty.Changed += this.ArbreIdEnCoursProperty_Changed;
            DateDebutPeriodeApplicationSourceProperty.Changed += this.DateDebutPeriodeApplicationSourceProperty_Changed;

            FiltreBrancheUtiliseeProperty.Changed += this.FiltreBrancheUtiliseeProperty_Changed;
            

            CurrentItemsProperty.CurrentItemChange += this.CurrentItemsProperty_CurrentItemChange;

            // Each lookup is configured from this module's current version, menu or branch when it
            // is initialised.
            UIMenuLookupModule.LookupEvents[MenuIdEnCoursProperty].Initialize += this.UIMenuLookup_Initialize;
			
			ParamArbreLookupModule.LookupEvents[ArbreIdEnCoursProperty].Initialize += this.ParamArbreLookupModule_Initialize;

			ParamEcranLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.EcranIdProperty].Initialize += this.ParamEcranLookupModule_Initialize;

			UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationSourceProperty].Initialize += this.PeriodeLookupModule_Initialize;

            // At construction MenuIdEnCours is normally null, so this starts the menu-dependent
            // controls as Forbidden until a menu is chosen.
            this.EstMenuSelectionne = GuidHelper.IsNullOrEmpty(this.MenuIdEnCours) ? RightType.Hidden : RightType.Update;
		}

		private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
		{
			// Delete, append and cancel are always disabled because this screen is read-only.
			if (e.Command.Equals(UIModuleManager.DeleteCommand))
				e.CanExecute = false;
			else if (e.Command.Equals(UIModuleManager.AppendCommand))
				e.CanExecute = false;
			else if (e.Command.Equals(UIModuleManager.CancelCommand))
				e.CanExecute = false;
		}

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.RefreshCommand))
            {
                // Refresh reloads branches only when a tree is selected; otherwise the list stays
                // as it is.
                if (this.ArbreIdEnCours.HasValue)
                {
                    ChargerListeBranche(this.ArbreIdEnCours.Value);
                }
            }
        }

        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ParamBrancheView> e)
        {
			// The period is reset first so that a branch without characteristics never keeps the
			// date of the previously selected branch.
			DateDebutPeriodeApplicationSource = null;
            if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null)
			{ 
				
				// An empty characteristic list or a null list of trees means this branch's detail
				// has not been loaded yet, so it is fetched once here; otherwise the latest start
				// date is selected directly.
				if (this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.Count == 0
					|| this.CurrentItems.CurrentItem.ListeParamBrancheDansArbre == null)
				{
                    this.ChargerDetailListesParamBranche(true);
				}
				else
				{
                    // The default period is the one with the most recent start date, for example
                    // 2021 rather than 2019 when both exist.
                    ParamCaracteristiqueBrancheView dateAppli = this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication);
					if (dateAppli != null)
						DateDebutPeriodeApplicationSource = dateAppli.DateDebutApplication;
				}
                
			}
        }
		
		private void VersionIdSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, ConsulterApplicationModule, Nullable<Guid>> e)
        {
            // Clearing the menu makes the menu handler reset the tree and empty the list, so
            // changing the version never leaves branches of another version on screen. The version
            // must be set before the menu, as Initialiser does, or the menu lookup is initialised
            // with the old version.
            e.EntityView.MenuIdEnCours = null; //on remet à null pour qu'il n'y ait plus aucune sélection // La version doit être modifiée avant le menu -> sinon error erreur lié à l'ordre des lookup
        }

        private void MenuIdEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, ConsulterApplicationModule, Nullable<Guid>> e)
        {
			// The tree cache is cleared before the lookup for the new menu so that trees of the
			// previous menu are not reused.
			this.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ClearCache();
			this.EstMenuSelectionne = GuidHelper.IsNullOrEmpty(e.CurrentValue) ? RightType.Hidden : RightType.Update;
            if (EstMenuSelectionne == RightType.Update)
            {
				Wait.EnableWaitStatus();
				try
				{
					IArbreAdministrationService service = ServiceProviderHelper<IArbreAdministrationService>.Instance;

					BusinessResult<List<ParamArbreSimplifie>> res = service.ObtenirListeParamArbreSimplifiePourMenuId(e.CurrentValue.Value, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
					if (this.CheckBusinessResult(res))
					{
						// A tree is picked automatically only when the menu has exactly one tree;
						// with zero or several, the user must choose, and the branch list is
						// emptied through the tree handler.
						if (res.Value != null && res.Value.Count == 1)
							this.ArbreIdEnCours = res.Value[0].ArbreId;
						else
							this.ArbreIdEnCours = null;
					}
				}
				finally
				{
					Wait.DisableWaitStatus();
				}
            }
			else
				this.ArbreIdEnCours = null; 
        }

        private void ArbreIdEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, ConsulterApplicationModule, Nullable<Guid>> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                if (!GuidHelper.IsNullOrEmpty(e.CurrentValue))
                {
                    this.ChargerListeBranche(e.CurrentValue.Value);
                }
                else
                {
                    // Without a tree, the list is emptied and the period is cleared so no stale
                    // detail remains.
                    this.CurrentEntities.LoadFrom(new List<ParamBranche>());
                    this.CurrentItems.Refresh();

                    this.DateDebutPeriodeApplicationSource = null;
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        private void FiltreBrancheUtiliseeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, ConsulterApplicationModule, bool> e)
        {
            // Pending changes are saved before the filter is applied, since filtering may hide the
            // item being edited.
            if (this.CurrentItems.IsRecordable)
                this.Manager.SaveExecutedDefault(this);

            // The filter is set on the default view of CurrentItems. When the checkbox is off
            // every branch passes; when on, only branches marked as used pass, and a null flag
            // counts as not used.
            CollectionViewSource.GetDefaultView(this.CurrentItems).Filter = pb => 
            {
                if (!e.CurrentValue)
                    return true;
                bool? estUtilisee = ((ParamBrancheView)pb).EstBrancheUtilisee;

                return ((estUtilisee ?? false) == e.CurrentValue);
            };
        }

		private void DateDebutPeriodeApplicationSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, ConsulterApplicationModule, Nullable<DateTime>> e)
		{
			if ( this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null && this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.Count > 0 )
			{
				// Dates are compared by day only, so a time part on either side does not prevent a
				// match. When no characteristic matches, including when the date is null, the
				// latest period is made current instead.
				ParamCaracteristiqueBrancheView dateAppli = this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.FirstOrDefault(d => DateHelper.IsEqualTo(d.DateDebutApplication, e.CurrentValue, DateComparisonType.DateOnly));
				if ( dateAppli == null )
					this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentTo(this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication));
				else
					this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentTo(dateAppli);
			}
		}
        #endregion

        #region Lookup

        private void UIMenuLookup_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupMenu> e)
        {
            //Paramétrage du lookup UIMenu
			if (this.VersionIdSelectionne != null && !GuidHelper.IsEqual(this.VersionIdSelectionne, ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId)) 
			{ 
				e.Params.VersionId = this.VersionIdSelectionne.Value; 
			}
		}

		private void ParamArbreLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamArbre> e)
		{
			if (this.VersionIdSelectionne != null)
			{
                e.Params.ArbreIdFiltre = null;
            	// This reads MenuIdEnCours.Value and so assumes a menu is selected whenever a
            	// version is; the tree lookup is reached only after a menu has been chosen.
            	e.Params.MenuId = this.MenuIdEnCours.Value;
				e.Params.VersionId = this.VersionIdSelectionne.Value;
				e.Params.EstEcranLieEnModeConsultation = true;
			}
		}

		private void PeriodeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
		{
            IEnumerable<IDateApplication> listeDateAppli = new List<IDateApplication>();
            ParamBranche brancheCourante = null;

            // Zero is EnumTypeDateApplication.Aucun and stays the value when no branch or no
            // characteristic is current.
            EnumTypeDateApplication typeDateAppli = 0;
            
			//Transmettre à l'arbre le type de la date d'application,et la liste des caractéristiques
            if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null)
			{
                brancheCourante = this.CurrentItems.CurrentItem.UpdatingEntity;
                if (brancheCourante != null && brancheCourante.ListeParamCaracteristiqueBranche.Count > 0)
                {
                    typeDateAppli = brancheCourante.TypeDateApplication;
                    listeDateAppli = brancheCourante.ListeParamCaracteristiqueBranche.Select(d => (IDateApplication)d);

                }
			}

            //si le type est égal à 0 alors on passe un paramètre pour afficher toutes les périodes(Aucune, Vide et tous les jours)
            if (typeDateAppli == EnumTypeDateApplication.Aucun)
            { 
                // With no date type, a special value asks the period lookup to list every kind of
                // period.
                e.Params.TypeDateApplication = ParamUIPeriodeApplication.PeriodeApplicationSansTypeDate;
            }
            else
            {
                e.Params.TypeDateApplication = typeDateAppli;
            }

            e.Params.ListeDateApplication = listeDateAppli;

            // The period lookup opens the consultation window through this callback.
            e.Params.MehtodeExecutee = OuvrirFenetreDateAppli;
            	
		}

        private void ParamEcranLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamEcran> e)
        {
			if( this.VersionIdSelectionne != null)
			{ 
				e.Params.ListePerimetreAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise;
				e.Params.ActionRetour = null;
				e.Params.VersionId = this.VersionIdSelectionne.Value;
			}
        }
        #endregion
        #region Accesseurs

        /// <summary>
        /// version sélectionnée
        /// </summary>
        public Nullable<Guid> VersionIdSelectionne
        {
            get
            {
                return this.GetValue(VersionIdSelectionneProperty);
            }

            set
            {
                this.SetValue(VersionIdSelectionneProperty, value);
            }
        }
        /// <summary>
        /// identifiant du menu en cours
        /// </summary>
        public Nullable<Guid> MenuIdEnCours
		{
			get
			{
				return this.GetValue(MenuIdEnCoursProperty);
			}

			set
			{
				this.SetValue(MenuIdEnCoursProperty, value);
			}
		}

		/// <summary>
		/// identifiant de l'arbre en cours
		/// </summary>
		public Nullable<Guid> ArbreIdEnCours
		{
			get
			{
				return this.GetValue(ArbreIdEnCoursProperty);
			}

			set
			{
				this.SetValue(ArbreIdEnCoursProperty, value);
			}
		}

		/// <summary>
		/// Représente la Date de debut de période de l'application sélectionné.
		/// </summary>
		public Nullable<DateTime> DateDebutPeriodeApplicationSource
		{
			get
			{
				return this.GetValue(DateDebutPeriodeApplicationSourceProperty);
			}

			set
			{
				this.SetValue(DateDebutPeriodeApplicationSourceProperty, value);
			}
		}
        /// <summary>
        /// Représente un etat de selection d'un menu.
        /// </summary>
        public RightType EstMenuSelectionne
		{
			get
			{
				return this.GetValue(EstMenuSelectionneProperty);
			}
            set
            {
                this.SetValue(EstMenuSelectionneProperty, value);
            }
		}

		/// <summary>
		/// Représente un état pour le filtre de branche utilisée.
		/// </summary>
		public bool FiltreBrancheUtilisee
		{
			get
			{
				return this.GetValue(FiltreBrancheUtiliseeProperty);
			}
            set
            {
                this.SetValue(FiltreBrancheUtiliseeProperty, value);
            }
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Ouvre en consultation la fenêtre des périodes d'application de la branche courante.
		/// </summary>
		private void OuvrirFenetreDateAppli()
		{
			// Called from the period lookup, so a current branch, tree and version are expected; a
			// null one throws here.
			ParamAdministrerPeriodeBrancheForm parametres = new ParamAdministrerPeriodeBrancheForm()
			{
				BrancheId = this.CurrentItems.CurrentItem.Id,
				ArbreId = this.ArbreIdEnCours.Value,
				VersionId = this.VersionIdSelectionne.Value,
				EstModeConsultation = true
			};
			UIFormProxy<AdministrerPeriodeFormProxy>.Instance.ShowDialog(parametres, DialogHostButton.None);
		}

		/// <summary>
		/// Charge la liste des branches de l'arbre indiqué.
		/// </summary>
		/// <param name="arbreId">Identifiant de l'arbre.</param>
		private void ChargerListeBranche(Guid arbreId)
		{
			// The list is emptied before the call so that a failed or rejected result leaves no
			// branches of the previous tree visible.
			this.CurrentEntities.LoadFrom(new List<ParamBranche>(0));

			ParametreObtenirParamBranche parametre = new ParametreObtenirParamBranche()
			{
				ArbreId = arbreId,
				ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
				PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
				VersionId = this.VersionIdSelectionne.Value,
				ObtenirBrancheSupprimeeSTD = true,
				ObtenirBrancheDOMSurBrancheSTDSupprimee = true
			};

			IArbreAdministrationStreamingService service = ServiceProviderHelper<IArbreAdministrationStreamingService>.Instance;
			try
			{
				using (StreamResponse reponse = service.ObtenirListeParamBranche(parametre))
				{
					// The streamed response holds a binary-serialised BusinessResult and is read
					// before the using block disposes the stream.
					BusinessResult<List<ParamBranche>> res = SerialisationHelperBrameRio.DeserialiserEnBinaire<BusinessResult<List<ParamBranche>>>(reponse.Stream);
					if (this.CheckBusinessResult(res))
					{
						this.CurrentEntities.LoadFrom(res.Value);
						// Moving to the first branch raises the current item change, which loads
						// that branch's detail and period.
						if (this.CurrentItems.Count > 0)
							this.CurrentItems.MoveCurrentToFirst();
					}
				}
			}
			finally
			{
				// The streaming service is released even when the call or the deserialisation
				// throws.
				ServiceStreamingHelper.LibererServiceStreaming(service);
			}
		}

		/// <summary>
		/// Charge le détail (caractéristiques et présence dans les arbres) de la branche courante.
		/// </summary>
		/// <param name="estAAjouter">Indique si les branches dans l'arbre sont à ajouter.</param>
		private void ChargerDetailListesParamBranche(bool estAAjouter)
		{
			BusinessResult<ParamBranche> res = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(
				this.ArbreIdEnCours.Value,
				this.CurrentItems.CurrentItem.Id,
				ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
				true,
				true,
				ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
				UIVersionRules.ObtenirVersionIdPourChargement(this.VersionIdSelectionne.Value));

			if (this.CheckBusinessResult(res))
			{
				// The branch is looked up in the entities rather than the view so that the loaded
				// detail is added to the underlying entity; Refresh then rebuilds the views from
				// it.
				ParamBranche branche = this.CurrentEntities.FirstOrDefault(ce => GuidHelper.IsEqual(ce.Id, this.CurrentItems.CurrentItem.Id));
				if (estAAjouter)
				{
					// With estAAjouter true, the tree list is created when null and the loaded
					// trees are appended. In both cases, the characteristic list is replaced by a
					// new empty one before the loaded characteristics are added.
					branche.ListeParamCaracteristiqueBranche = new List<ParamCaracteristiqueBranche>();
					if (branche.ListeParamBrancheDansArbre == null)
						branche.ListeParamBrancheDansArbre = new List<ParamBrancheDansArbre>();
					branche.ListeParamBrancheDansArbre.AddRange(res.Value.ListeParamBrancheDansArbre);
				}
				else
				{
					branche.ListeParamCaracteristiqueBranche = new List<ParamCaracteristiqueBranche>();
				}
				branche.ListeParamCaracteristiqueBranche.AddRange(res.Value.ListeParamCaracteristiqueBranche);

				this.CurrentItems.Refresh();

				// After the refresh, the latest period is selected again, which makes its
				// characteristic current through the date handler.
				ParamCaracteristiqueBrancheView dateAppli = this.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication);
				if (dateAppli != null)
					DateDebutPeriodeApplicationSource = dateAppli.DateDebutApplication;
			}
		}

		/// <summary>
		/// Initialise la version, le menu et l'arbre sélectionnés à partir des paramètres de la fenêtre.
		/// </summary>
		/// <param name="parametres">Paramètres de la fenêtre de consultation.</param>
		public void Initialiser(ParamConsulterApplicationForm parametres)
		{
			// Nothing is set without a version. Version, menu and tree are set in that order
			// because each change handler resets or loads the next level.
			if (parametres != null && parametres.VersionId.HasValue)
			{
				this.VersionIdSelectionne = parametres.VersionId.Value;
				if (parametres.MenuId.HasValue)
				{
					this.MenuIdEnCours = parametres.MenuId.Value;
					// The tree is applied only after the menu, whose handler may already have
					// chosen or cleared a tree.
					if (parametres.ArbreId.HasValue)
						this.ArbreIdEnCours = parametres.ArbreId.Value;
				}
			}
		}

		#endregion
	}
}
