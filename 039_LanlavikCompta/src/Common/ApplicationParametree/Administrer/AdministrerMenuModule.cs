#pragma warning disable 0436
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using Lanlavik;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Host;
	using Lanlavik.Windows.Input;
	using Lanlavik.ComponentModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	
	/// <summary>
	/// Provides data management features for entity «ParamMenu».
	/// </summary>
	public class AdministrerMenuModule : UIItemModule<ParamMenu, ParamMenuView> {
		
		private bool _estModeConsultation = false;
		private NotificationManager _notificationManager;
		
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public AdministrerMenuModule() {
			// The handler is bound for the module's life so every save goes through
			// EnregistrerMenu.
			Manager.SaveExecuted += Manager_SaveExecuted;
		}
		/// <summary>
		/// Gets or sets the value associated with this description using the specified entity view.
		/// </summary>
		public static readonly ViewValueProperty<AdministrerMenuModule, Guid> MenuIdSelectionneProperty = new ViewValueProperty<AdministrerMenuModule, Guid>("MenuIdSelectionne");
		/// <summary>
		/// Gets a value that indicates if droit acces std est active.
		/// </summary>
		[DependOn("DroitAccesStdPrec")]
		public bool EstActiveDroitAccesStdInfobulle {
			get {
				// True when the standard move tooltip must show: outside read-only mode, either
				// the scope is not standard or the standard list has fewer than two trees, so
				// moving is impossible.
				return (!_estModeConsultation && (!VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre) || CurrentItem != null && CurrentItem.ListeParamArbreStd != null && CurrentItem.ListeParamArbreStd.Count < 2));
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if info bulle deplacement std.
		/// </summary>
		public string InfoBulleDeplacementStd {
			get {
				// The tooltip text explains why moving is disabled: in a standard scope the cause
				// is the number of trees, elsewhere it is the scope itself.
				if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre)) {
					return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerMenuForm.InfoBulleDeplacementDescativeeSelonNombreArbre");
				}
				else {
					return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerMenuForm.InfoBulleDeplacementDescativeeSelonPerimetre");
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the «EstListeModifiee» property of this view.
		/// </summary>
		public static readonly ViewValueProperty<AdministrerMenuModule, bool> EstListeModifieeProperty = new ViewValueProperty<AdministrerMenuModule, bool>("EstListeModifiee", ViewPropertyOptions.NeedEdit);
		/// <summary>
		/// Gets a value that indicates if droit acces std prec.
		/// </summary>
		[DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
		public Lanlavik.Rights.RightType DroitAccesStdPrec {
			get {
				// Standard moves are allowed only in a standard scope and outside read-only mode;
				// the first tree cannot move up.
				if (_estModeConsultation || !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre)) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else if (CurrentItem == null || CurrentItem.ListeArbreAAfficher == null || CurrentItem.ListeArbreAAfficher.CurrentItem == null || CurrentItem.ListeArbreAAfficher.CurrentPosition <= 0) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else {
					return Lanlavik.Rights.RightType.None;
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the «RepositionnerArbreCommand» property of this view.
		/// </summary>
		public static readonly ViewCommandProperty<AdministrerMenuModule> RepositionnerArbreCommandProperty = new ViewCommandProperty<AdministrerMenuModule>("RepositionnerArbreCommand", RepositionnerArbreCommandProperty_Execute);
		private static void RepositionnerArbreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerMenuModule> e) {
			ParamArbreView vueArbreADeplacer = e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem;
			Int32 indexArbreDeplacer = e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentPosition;
			// The neighbour is picked by index in an ordering by OrdreArbreDansMenu, so the view's
			// current position must match that ordering; the sort description re-applied below
			// keeps them aligned. The parameter is the signed step, e.g. position 2 with -1 swaps
			// with the item at index 1. The DroitAcces*Prec/Suiv getters return ReadOnly at the
			// first or last position, which keeps ElementAt inside the list when the buttons
			// follow them.
			ParamArbreView vueArbreASwitcher = e.EntityView.CurrentItem.ListeArbreAAfficher.OrderBy(pa => pa.OrdreArbreDansMenu).ElementAt(indexArbreDeplacer + (Int32)e.Parameter);
			
			// A positive step moves the current tree down, so it is the one that takes the higher
			// order value; a negative step reverses the roles.
			if ((Int32)e.Parameter > 0) {
				InverserElements(vueArbreADeplacer, vueArbreASwitcher);
			}
			else {
				InverserElements(vueArbreASwitcher, vueArbreADeplacer);
			}
			
			// The sort is cleared and re-added so the view re-sorts on the changed order values
			// and the moved tree shows at its new place.
			e.EntityView.CurrentItem.ListeArbreAAfficher.SortDescriptions.Clear();
			e.EntityView.CurrentItem.ListeArbreAAfficher.SortDescriptions.Add(new SortDescription("OrdreArbreDansMenu", ListSortDirection.Ascending));
			
			// These rights depend on the current position, which moved without a new selection, so
			// the move buttons are refreshed by hand.
			e.EntityView.RaisePropertyChanged("DroitAccesStdPrec");
			e.EntityView.RaisePropertyChanged("DroitAccesStdSuiv");
			e.EntityView.RaisePropertyChanged("DroitAccesDomPrec");
			e.EntityView.RaisePropertyChanged("DroitAccesDomSuiv");
			
			// Marking the list as modified inside an edit lets the change be saved or cancelled
			// with the rest of the form.
			e.EntityView.BeginEdit();
			e.EntityView.EstListeModifiee = true;
		}
		
		/// <summary>
		/// Echange l'ordre des éléments menu
		/// </summary>
		/// <param name="elementADescendre">ParamArbreView</param>
		/// <param name="elementAMonter">ParamArbreView</param>
		private static void InverserElements(ParamArbreView elementADescendre, ParamArbreView elementAMonter) {
			// When both trees carry the same order value a swap would change nothing, so the one
			// moving down is bumped by one instead, e.g. both at 3 gives 4 and 3. If the value is
			// null the sum stays null.
			if (elementADescendre.OrdreArbreDansMenu != elementAMonter.OrdreArbreDansMenu) {
				Int32? ordrePrec = elementADescendre.OrdreArbreDansMenu;
				elementADescendre.CheckEditState();
				elementADescendre.OrdreArbreDansMenu = elementAMonter.OrdreArbreDansMenu;
				elementADescendre.EndEdit();
				elementAMonter.CheckEditState();
				elementAMonter.OrdreArbreDansMenu = ordrePrec;
				elementAMonter.EndEdit();
			}
			else {
				elementADescendre.CheckEditState();
				elementADescendre.OrdreArbreDansMenu = elementADescendre.OrdreArbreDansMenu + 1;
				elementADescendre.EndEdit();
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if droit acces std suiv.
		/// </summary>
		[DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
		public Lanlavik.Rights.RightType DroitAccesStdSuiv {
			get {
				if (_estModeConsultation || !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre)) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else if (CurrentItem == null || CurrentItem.ListeArbreAAfficher == null || CurrentItem.ListeArbreAAfficher.CurrentItem == null || CurrentItem.ListeArbreAAfficher.CurrentPosition >= CurrentItem.ListeArbreAAfficher.Count - 1) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else {
					return Lanlavik.Rights.RightType.None;
				}
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if droit affichage info dom.
		/// </summary>
		public bool DroitAffichageInfoDOM {
			get {
				return !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre);
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if droit acces dom.
		/// </summary>
		public Lanlavik.Rights.RightType DroitAccesDom {
			get {
				// This compares with Standard directly, while the other rights use
				// EstPerimetreStandard; both decide that Domaine edits are read-only in a standard
				// scope.
				if (_estModeConsultation || ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeStandardEditeur) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else {
					return Lanlavik.Rights.RightType.None;
				}
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if droit acces dom prec.
		/// </summary>
		[DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
		public Lanlavik.Rights.RightType DroitAccesDomPrec {
			get {
				// Domaine moves are the mirror of the standard ones: allowed only outside a
				// standard scope, and checked on the same displayed list.
				if (_estModeConsultation || VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre)) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else if (CurrentItem == null || CurrentItem.ListeArbreAAfficher == null || CurrentItem.ListeArbreAAfficher.CurrentItem == null || CurrentItem.ListeArbreAAfficher.CurrentPosition <= 0) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else {
					return Lanlavik.Rights.RightType.None;
				}
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if droit acces dom suiv.
		/// </summary>
		[DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
		public Lanlavik.Rights.RightType DroitAccesDomSuiv {
			get {
				if (_estModeConsultation || VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre)) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else if (CurrentItem == null || CurrentItem.ListeArbreAAfficher == null || CurrentItem.ListeArbreAAfficher.CurrentItem == null || CurrentItem.ListeArbreAAfficher.CurrentPosition >= CurrentItem.ListeArbreAAfficher.Count - 1) {
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else {
					return Lanlavik.Rights.RightType.None;
				}
			}
		}
		
		/// <summary>
		/// Gets a value that indicates if droit acces dom infobulle.
		/// </summary>
		[DependOn("DroitAccesDomPrec")]
		public bool EstActiveDroitAccesDomInfobulle {
			get {
				// True when fewer than two Domaine trees exist, so there is nothing to reorder.
				return (!_estModeConsultation && CurrentItem != null && CurrentItem.ListeParamArbreDom != null && CurrentItem.ListeParamArbreDom.Count < 2);
			}
		}
		
		/// <summary>
		/// Gets the value of the «ValiderCommand» property of this view.
		/// </summary>
		public static readonly ViewCommandProperty<AdministrerMenuModule> ValiderCommandProperty = new ViewCommandProperty<AdministrerMenuModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);
		private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerMenuModule> e) {
			// In read-only mode saving is never allowed, whatever the edits.
			e.CanExecute = !e.EntityView._estModeConsultation;
		}
		
		private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerMenuModule> e) {
			// The dialog closes as accepted only when the save succeeds; on failure it stays open
			// with the edits.
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView)) {
				UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
			}
		}
		
		/// <summary>
		/// Gets the value of the «AnnulerCommand» property of this view.
		/// </summary>
		public static readonly ViewCommandProperty<AdministrerMenuModule> AnnulerCommandProperty = new ViewCommandProperty<AdministrerMenuModule>("AnnulerCommand", AnnulerCommandProperty_Execute);
		private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerMenuModule> e) {
			UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// Occurs when the Save command is excuted.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An ExecutedEventArgs that contains the event data.</param>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e) {
			// Setting Success tells the manager whether the save went through; the notification is
			// sent only after a success.
			e.Success = EnregistrerMenu();
			
			if (e.Success) {
				NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
				NotificationManager.EnvoyerMessages();
			}
		}
		
		/// <summary>
		/// Enregistre le parametrage de menu
		/// </summary>
		/// <returns>True si l'enregistrement est reussi, false sinon</returns>
		private Boolean EnregistrerMenu() {
			List<ParamArbre> coordonneeAjouterE = new List<ParamArbre>();
			List<ParamArbre> coordonneeModifierE = new List<ParamArbre>();
			List<ParamArbre> coordonneeSupprimerE = new List<ParamArbre>();
			
			// Only the list of the active scope is saved: the Domaine list in that scope, the
			// standard list in every other.
			if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine) {
				coordonneeAjouterE.AddRange(ParamMenuView.ListeParamArbreDomProperty.GetAddedItems(CurrentItem.ListeParamArbreDom));
				coordonneeModifierE.AddRange(ParamMenuView.ListeParamArbreDomProperty.GetModifiedItems(CurrentItem.ListeParamArbreDom));
				coordonneeSupprimerE.AddRange(ParamMenuView.ListeParamArbreDomProperty.GetRemovedItems(CurrentItem.ListeParamArbreDom));
			}
			else {
                coordonneeAjouterE.AddRange(ParamMenuView.ListeParamArbreStdProperty.GetAddedItems(CurrentItem.ListeParamArbreStd));
                coordonneeModifierE.AddRange(ParamMenuView.ListeParamArbreStdProperty.GetModifiedItems(CurrentItem.ListeParamArbreStd));
                coordonneeSupprimerE.AddRange(ParamMenuView.ListeParamArbreStdProperty.GetRemovedItems(CurrentItem.ListeParamArbreStd));
            }
			
			foreach (ParamArbre paramAModifier in coordonneeModifierE) {
				// A modified tree whose content belongs to another scope is not updated in place:
				// it gets the active scope and a new identifier and is sent as an addition, so the
				// record of the other scope is kept.
				if (!GuidHelper.IsEqual(paramAModifier.PerimetreContenuMenuId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)) {
					paramAModifier.PerimetreContenuMenuId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
					paramAModifier.ContenuMenuId = Guid.NewGuid();
					coordonneeAjouterE.Add(paramAModifier);
				}
			}
			
			// Anything sent as an addition is taken out of the modified list, so no tree is sent
			// twice, including those just moved over by the loop above.
			foreach (ParamArbre paramAModifier in coordonneeAjouterE) {
				coordonneeModifierE.Remove(paramAModifier);
			}
			
			BusinessResult enrgistrementResult = ServiceProviderHelper<IMenuAdministrationService>.Instance.EnregistrerParametrageMenu(CurrentItem.Entity.MenuId, coordonneeAjouterE, coordonneeModifierE, coordonneeSupprimerE, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
			
			// Other windows are refreshed only when the result passes the check; the return value
			// still reports the service's own success flag.
			if (CheckBusinessResult(enrgistrementResult)) {
				ActualiserMenuDansAutresFenetre();
			}
			
			return enrgistrementResult.IsSuccess;
		}
		
		/// <summary>
		/// Actualiser le menu dans autres fenetre
		/// </summary>
		private void ActualiserMenuDansAutresFenetre() {
			List<ParamArbre> listeArbre = null;
			UIMenuPourLookupDataProvider.ClearCache();
			ParamArbreDataProvider paramArbreDataProvider = InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription);
			// The tree cache is cleared before notifying, so windows that reload the menu do not
			// read the old order.
			paramArbreDataProvider.ClearCache();
			
			listeArbre = new List<ParamArbre>();
			
			// The notified list follows the view's current sort order, which is the order just
			// saved.
			foreach (ParamArbreView arbreView in CurrentItem.ListeArbreAAfficher) {
				listeArbre.Add(arbreView.Entity);
			}
			
			InstanceFor<UINotifier<MenuModifieEventArgs>>(NotifierAdministrerArbreDescription.MenuModifieNotifierDescription).Notify(new MenuModifieEventArgs { MenuId = CurrentItem.MenuId, ListeArbre = listeArbre });
		}
		
		/// <summary>
		/// Initialise le formulaire de parametrage des menu
		/// </summary>
		/// <param name="parametres">ParamAdministrerMenuForm</param>
		public void Initialiser(ParamAdministrerMenuForm parametres) {
			BusinessResult<ParamMenu> menuResult = ServiceProviderHelper<IMenuAdministrationService>.Instance.ObtenirParametrageMenu(parametres.MenuId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, UIVersionRules.ObtenirVersionIdPourChargement(parametres.VersionId));
			
			// The entity, the selected menu and the read-only flag are set only when loading
			// succeeds; otherwise the form keeps its defaults, with read-only mode off.
			if (CheckBusinessResult(menuResult)) {
				CurrentEntity = menuResult.Value;
				MenuIdSelectionne = parametres.MenuId;
				_estModeConsultation = parametres.EstModeConsultation;
			}
		}
		
		/// <summary>
		/// Gets or sets the value associated with this description using the specified entity view.
		/// </summary>
		public Guid MenuIdSelectionne {
			get {
				return GetValue<Guid>(MenuIdSelectionneProperty);
			}
			set {
				SetValue<Guid>(MenuIdSelectionneProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value associated with this description using the specified entity view.
		/// </summary>
		public bool EstListeModifiee {
			get {
				return GetValue<bool>(EstListeModifieeProperty);
			}
			set {
				SetValue<bool>(EstListeModifieeProperty, value);
			}
		}
		/// <summary>
		/// Gets the command associated with this description using the specified entity view.
		/// </summary>
		public ViewCommand RepositionnerArbreCommand {
			get {
				return GetValue<ViewCommand>(RepositionnerArbreCommandProperty);
			}
		}
		/// <summary>
		/// Gets the command associated with this description using the specified entity view.
		/// </summary>
		public ViewCommand ValiderCommand {
			get {
				return GetValue<ViewCommand>(ValiderCommandProperty);
			}
		}
		/// <summary>
		/// Gets the command associated with this description using the specified entity view.
		/// </summary>
		public ViewCommand AnnulerCommand {
			get {
				return GetValue<ViewCommand>(AnnulerCommandProperty);
			}
		}
		/// <summary>
		/// Gets the notification manager.
		/// </summary>
		public NotificationManager NotificationManager {
			get {
				// Created on first use, so a form that never saves never builds one.
				if (_notificationManager == null) {
					_notificationManager = new NotificationManager();
				}
				return _notificationManager;
			}
		}
	}
}
#pragma warning restore 0436
