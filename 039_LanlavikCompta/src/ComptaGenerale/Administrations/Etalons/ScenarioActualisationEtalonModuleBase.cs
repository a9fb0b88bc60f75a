/*
 * Backs the screen that edits a ScenarioActualisationUI against a chosen reference dossier
 * (etalon), as the common base for its modules. OnInitialized records the domain, dossier and
 * perimeter ids. Those ids feed the scenario lookup parameters, the scenario loading in the
 * filter-key handlers, and the lazily cached DossierCourant. From that dossier, ListeRoleEtalon
 * derives the role list behind every tab visibility and DetailScenarioRightType. Changing
 * FiltreScenarioActualisationKey first resolves pending edits in the Changing handler, then loads
 * and shows the new scenario in the Changed handler. SelectionDossierEtalon swaps the reference
 * dossier, invalidates provider caches and rebuilds the current item's lists from a deep copy.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;
	using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
	using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
	using Lanlavik.Data;
	using Lanlavik.Progiciel.ServiceModel;
	using Lanlavik.Rights;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Windows.Lookups.Internal;

	/// <summary>
	/// Base class for the module SaisieScenarioActualisationEtalon.
	/// </summary>
	public class ScenarioActualisationEtalonModuleBase : UIItemModule<ScenarioActualisationUI, ScenarioActualisationUIView>, IScenarioActualisationEtalonModuleBase
	{
		/// <summary>
		/// Key of the scenario picked in the filter lookup. The constructor hooks its Changing and
		/// Changed events, so every assignment runs the save prompt first and then loads the
		/// matching scenario into the manager.
		/// </summary>
		public static readonly ViewValueProperty<ScenarioActualisationEtalonModuleBase,EntityKey> FiltreScenarioActualisationKeyProperty = new ViewValueProperty<ScenarioActualisationEtalonModuleBase, EntityKey>("FiltreScenarioActualisationKey", ViewPropertyOptions.None);
		public EntityKey FiltreScenarioActualisationKey
		{
			get { return GetValue(FiltreScenarioActualisationKeyProperty); }
			set { SetValue(FiltreScenarioActualisationKeyProperty,value); }
		}

		/// <summary>
		/// Identifiant du domaine sélectionné a l'ouverture du module.
		/// </summary>
		public int DomaineId { get; private set; }

		/// <summary>
		/// Identifiant du dossier sélectionné a l'ouverture du module.
		/// </summary>
		public Guid DossierId { get; private set; }

		/// <summary>
		/// Identifiant du périmètre du domaine sélectionné a l'ouverture du module.
		/// </summary>
		public Guid PerimetreId { get; private set; }

		/// <summary>
		/// Dossier liée à l'entreprise en cours.
		/// </summary>
		private Dossier _dossierCourant = null;
		/// <summary>
		/// Cached dossier for DossierId, reloaded at DossierRules.NiveauContenuMaximum only when
		/// nothing is cached or the cached Id differs. For example, after SelectionDossierEtalon
		/// assigns a new DossierId, the next read triggers one service call. Reads with the same id
		/// reuse the field.
		/// </summary>
		public Dossier DossierCourant
		{
			get
			{
				// An empty or null DossierId returns null without touching the cache, so
				// ListeRoleEtalon then yields an empty role list and every tab is collapsed.
				if (GuidHelper.IsNullOrEmpty(this.DossierId))
				{
					return null;
				}
				if (this._dossierCourant == null || !GuidHelper.IsEqual(this._dossierCourant.Id, this.DossierId))
				{
					var dossierResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(this.DossierId, DossierRules.NiveauContenuMaximum);
					// A failed or empty load leaves _dossierCourant as it was, and that value is
					// what the getter returns.
					if (dossierResult.IsSuccess && dossierResult.Value != null)
					{
						this._dossierCourant = dossierResult.Value;
					}
				}
				return this._dossierCourant;
			}
		}

		/// <summary>
		/// False here; subclasses can override. It decides where ListeRoleEtalon takes roles from,
		/// which data provider method loads a scenario, and the flag passed to the lookup and to
		/// ScenarioActualisationTransformation.
		/// </summary>
		protected virtual bool EstModeParametrage
		{
			get { return false; }
		}

		/// <summary>
		/// Forwarded as-is to ScenarioActualisationTransformation.ChargeScenarioActualisationUI
		/// when the filter key changes.
		/// </summary>
		protected virtual bool EstHorsEntreprise
		{
			get { return false; }
		}

		/// <summary>
		/// Mimique la propriété ListeRoleEtalon présente dans l'interface 
		/// <br /> Permet d'automatiser l'ouverture des onglets au changement de filtre de scénario et au changement du scénario courant
		/// </summary>
		private List<RoleEtalon> _listeRoleEtalon = null;
		/// <summary>
		/// Role list recomputed on every read; the DependOn attributes tie its notifications to the
		/// scenario's DossierEtalonId and the filter key. The same List instance is cleared and
		/// refilled each time, so a reference kept by a caller changes on the next read. With no
		/// dossier the list is empty.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		protected List<RoleEtalon> ListeRoleEtalon
		{
			get
			{
				if (this._listeRoleEtalon == null)
				{
					this._listeRoleEtalon = new List<RoleEtalon>();
				}
				else
				{
					this._listeRoleEtalon.Clear();
				}

				Dossier dossierEtalon = this.DossierCourant;
				if (dossierEtalon != null)
				{
					// In parametrage mode, roles come from the dossier's own etalon properties,
					// and only when the dossier is itself an etalon with every intermediate object
					// present.
					if (this.EstModeParametrage)
					{
						if (dossierEtalon.EstEtalon && dossierEtalon.DossierEtalon != null && dossierEtalon.DossierEtalon.Proprietes != null && dossierEtalon.DossierEtalon.Proprietes.ListeRoleEtalon != null)
						{
							this._listeRoleEtalon.AddRange(dossierEtalon.DossierEtalon.Proprietes.ListeRoleEtalon);
						}
					}
					else if (this.CurrentItem != null)
					{
						// Outside parametrage, the first link whose DossierEtalonId equals the
						// current scenario's DossierEtalonId supplies the roles. Without such a
						// link, the dossier's AutorisationsEtalon roles are used; if those are
						// absent too, the list stays empty.
						LienDossierEtalon lienEtalon = dossierEtalon.ListeLienDossierEtalon.FirstOrDefault(lien => GuidHelper.IsEqual(lien.DossierEtalonId, this.CurrentItem.CurrentScenarioActualisation.DossierEtalonId));
						if (lienEtalon != null)
						{
							this._listeRoleEtalon.AddRange(lienEtalon.ListeRoleAssocies);
						}
						else if (dossierEtalon.AutorisationsEtalon != null && dossierEtalon.AutorisationsEtalon.ListeRoleEtalon != null)
						{
							this._listeRoleEtalon.AddRange(dossierEtalon.AutorisationsEtalon.ListeRoleEtalon);
						}
					}
				}

				return this._listeRoleEtalon;
			}
		}

		/// <summary>
		/// Update when at least one of the listed roles is present, otherwise None. The Caisse role
		/// counts only if the CAISSE licence module is active. For example, roles {Caisse} without
		/// that licence give None, while roles {TVA} give Update.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public RightType DetailScenarioRightType
		{
			get
			{
				// Each Contains call reads ListeRoleEtalon again, which rebuilds the list each
				// time. DossierCourant is then served from its cache while DossierId is unchanged.
				if (this.ListeRoleEtalon.Contains(RoleEtalon.Lecture)
					|| this.ListeRoleEtalon.Contains(RoleEtalon.ReferentielsUniquementActif)
					|| this.ListeRoleEtalon.Contains(RoleEtalon.Journaux)
					|| this.ListeRoleEtalon.Contains(RoleEtalon.Analytique)
					|| this.ListeRoleEtalon.Contains(RoleEtalon.LibelleAutomatique)
					|| this.ListeRoleEtalon.Contains(RoleEtalon.TVA)
					|| (this.ListeRoleEtalon.Contains(RoleEtalon.Caisse) && DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, "CAISSE")))
				{
					return RightType.Update;
				}
				return RightType.None;
			}
		}
		#region Droits sur les différents onglets

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs aux comptes comptables.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletPlanComptableVisibility
		{
			get
			{
				// The plan comptable tab is tied to the Lecture role, not to a role of its own.
				if (!this.ListeRoleEtalon.Contains(RoleEtalon.Lecture))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs aux TVAs.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletTVAVisibility
		{
			get
			{
				// Shown only with the TVA role; all these tab getters share the DependOn pair, so
				// they refresh together with DetailScenarioRightType.
				if (!this.ListeRoleEtalon.Contains(RoleEtalon.TVA))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs aux journaux.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletJournauxVisibility
		{
			get
			{
				// Shown only with the Journaux role.
				if (!this.ListeRoleEtalon.Contains(RoleEtalon.Journaux))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs aux des axes, activités et qauntités.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletAnalytiqueVisibility
		{
			get
			{
				// Shown only with the Analytique role, which covers axes, activities and
				// quantities.
				if (!this.ListeRoleEtalon.Contains(RoleEtalon.Analytique))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs aux catégories, rubriques et tops.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletAutresParametresVisibility
		{
			get
			{
				// The catégories, rubriques and tops tab is governed by the
				// ReferentielsUniquementActif role.
				if (!this.ListeRoleEtalon.Contains(RoleEtalon.ReferentielsUniquementActif))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs aux libellés.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletLibelleVisibility
		{
			get
			{
				// Shown only with the LibelleAutomatique role.
				if (!this.ListeRoleEtalon.Contains(RoleEtalon.LibelleAutomatique))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visibilité de l'onglet permettant la saise des paramètres relatifs à la caisse.
		/// </summary>
		[DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
		[DependOn("FiltreScenarioActualisationKey")]
		public Visibility OngletCaisseVisibility
		{
			get
			{
				// Unlike the other tabs, the caisse tab needs both the Caisse role and an active
				// CAISSE licence module, the same pair checked in DetailScenarioRightType.
				bool moduleCaisseLicencie = DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, "CAISSE");
				if (!(this.ListeRoleEtalon.Contains(RoleEtalon.Caisse) && moduleCaisseLicencie))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}
		#endregion

		#region Droits sur les options des onglets caisse

		#region Categories caisse dépense
		/// <summary>
		/// Getter with side effects, re-evaluated whenever any EstSelectionne in
		/// ListeParametreActualisationCaisse changes. It returns Update and opens the dépense
		/// expander when a selected parameter has category code "CATCAISDEPENSE". Otherwise it
		/// returns ReadOnly and unselects every dépense category line, so unchecking the parent
		/// parameter also clears its children. This getter never closes the expander.
		/// </summary>
		[DependOn("CurrentItem.ListeParametreActualisationCaisse[AnyItems].EstSelectionne")]
		public RightType CategorieCaisseDepenseRightType
		{
			get
			{
				RightType rightType = RightType.ReadOnly;
				if (this.CurrentItem != null)
				{
					ParametreActualisationView[] paramCaisseDepenseSelected = this.CurrentItem.ListeParametreActualisationCaisse.Where(p => p.EstSelectionne && string.Equals(p.ParametreActualisationCategorie.Code, "CATCAISDEPENSE")).ToArray();
					if (!EnumerableHelper.IsEmpty(paramCaisseDepenseSelected))
					{
						rightType = RightType.Update;
						this.EstExpanderCaisseDepenseOuvert = true;
					}
					else
					{
						foreach (ScenarioActualisationCaisseCatDepenseUIView catDepense in this.CurrentItem.ListeScenarioActualisationCaisseCatDepense)
						{
							catDepense.EstSelectionne = false;
						}
					}
				}
				return rightType;
			}

		}

		/// <summary>
		/// Expander state for the dépense categories; CategorieCaisseDepenseRightType sets it to
		/// true, and nothing in this class sets it back to false.
		/// </summary>
		public static readonly ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool> EstExpanderCaisseDepenseOuvertProperty = new ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool>("EstExpanderCaisseDepenseOuvert");
		public bool EstExpanderCaisseDepenseOuvert
		{
			get { return GetValue(EstExpanderCaisseDepenseOuvertProperty); }
			set { SetValue(EstExpanderCaisseDepenseOuvertProperty, value); }
		}

		#endregion

		#region Categories caisse apport
		/// <summary>
		/// Same pattern as the dépense block, keyed on category code "CATCAISAPPORT" and acting on
		/// ListeScenarioActualisationCaisseCatApport. With no selected apport parameter, every
		/// apport line is unselected and the right stays ReadOnly.
		/// </summary>
		[DependOn("CurrentItem.ListeParametreActualisationCaisse[AnyItems].EstSelectionne")]
		public RightType CategorieCaisseApportRightType
		{
			get
			{
				RightType rightType = RightType.ReadOnly;
				if (this.CurrentItem != null)
				{
					ParametreActualisationView[] paramCaisseDepenseSelected = this.CurrentItem.ListeParametreActualisationCaisse.Where(p => p.EstSelectionne && string.Equals(p.ParametreActualisationCategorie.Code, "CATCAISAPPORT")).ToArray();
					if (!EnumerableHelper.IsEmpty(paramCaisseDepenseSelected))
					{
						rightType = RightType.Update;
						this.EstExpanderCaisseApportOuvert = true;
					}
					else
					{
						foreach (ScenarioActualisationCaisseCatApportSortieUIView catApport in this.CurrentItem.ListeScenarioActualisationCaisseCatApport)
						{
							catApport.EstSelectionne = false;
						}
					}
				}
				return rightType;
			}

		}

		/// <summary>
		/// Expander state for the apport categories, opened by CategorieCaisseApportRightType.
		/// </summary>
		public static readonly ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool> EstExpanderCaisseApportOuvertProperty = new ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool>("EstExpanderCaisseApportOuvert");
		public bool EstExpanderCaisseApportOuvert
		{
			get { return GetValue(EstExpanderCaisseApportOuvertProperty); }
			set { SetValue(EstExpanderCaisseApportOuvertProperty, value); }
		}
		#endregion

		#region Categories caisse sortie
		/// <summary>
		/// Same pattern keyed on "CATCAISSORTIE", acting on
		/// ListeScenarioActualisationCaisseCatSortie, which uses the same view type as the apport
		/// list.
		/// </summary>
		[DependOn("CurrentItem.ListeParametreActualisationCaisse[AnyItems].EstSelectionne")]
		public RightType CategorieCaisseSortieRightType
		{
			get
			{
				RightType rightType = RightType.ReadOnly;
				if (this.CurrentItem != null)
				{
					ParametreActualisationView[] paramCaisseDepenseSelected = this.CurrentItem.ListeParametreActualisationCaisse.Where(p => p.EstSelectionne && string.Equals(p.ParametreActualisationCategorie.Code, "CATCAISSORTIE")).ToArray();
					if (!EnumerableHelper.IsEmpty(paramCaisseDepenseSelected))
					{
						rightType = RightType.Update;
						this.EstExpanderCaisseSortieOuvert = true;
					}
					else
					{
						foreach (ScenarioActualisationCaisseCatApportSortieUIView catSortie in this.CurrentItem.ListeScenarioActualisationCaisseCatSortie)
						{
							catSortie.EstSelectionne = false;
						}
					}
				}
				return rightType;
			}

		}

		/// <summary>
		/// Expander state for the sortie categories, opened by CategorieCaisseSortieRightType.
		/// </summary>
		public static readonly ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool> EstExpanderCaisseSortieOuvertProperty = new ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool>("EstExpanderCaisseSortieOuvert");
		public bool EstExpanderCaisseSortieOuvert
		{
			get { return GetValue(EstExpanderCaisseSortieOuvertProperty); }
			set { SetValue(EstExpanderCaisseSortieOuvertProperty, value); }
		}
		
		#endregion

		#region Modes de règlement caisse
		/// <summary>
		/// Same pattern keyed on "MODEREGCAISSE", unselecting every entry of
		/// ListeScenarioActualisationModeReglementCaisse when no matching parameter is selected.
		/// </summary>
		[DependOn("CurrentItem.ListeParametreActualisationCaisse[AnyItems].EstSelectionne")]
		public RightType CaisseModeReglementRightType
		{
			get
			{
				RightType rightType = RightType.ReadOnly;
				if (this.CurrentItem != null)
				{
					ParametreActualisationView[] paramCaisseDepenseSelected = this.CurrentItem.ListeParametreActualisationCaisse.Where(p => p.EstSelectionne && string.Equals(p.ParametreActualisationCategorie.Code, "MODEREGCAISSE")).ToArray();
					if (!EnumerableHelper.IsEmpty(paramCaisseDepenseSelected))
					{
						rightType = RightType.Update;
						this.EstExpanderCaisseModeReglementOuvert = true;
					}
					else
					{
						foreach (ScenarioActualisationModeReglementUIView modeReglement in this.CurrentItem.ListeScenarioActualisationModeReglementCaisse)
						{
							modeReglement.EstSelectionne = false;
						}
					}
				}
				return rightType;
			}

		}

		/// <summary>
		/// Expander state for the caisse payment modes, opened by CaisseModeReglementRightType.
		/// </summary>
		public static readonly ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool> EstExpanderCaisseModeReglementOuvertProperty = new ViewValueProperty<ScenarioActualisationEtalonModuleBase, bool>("EstExpanderCaisseModeReglementOuvert");
		public bool EstExpanderCaisseModeReglementOuvert
		{
			get { return GetValue(EstExpanderCaisseModeReglementOuvertProperty); }
			set { SetValue(EstExpanderCaisseModeReglementOuvertProperty, value); }
		}
		#endregion

		/// <summary>
		/// Runs when any favourite's EstSelectionne changes. Every favourite parameter is set to
		/// selected when at least one favourite is selected, and to unselected when none is. For
		/// example, unchecking the last checked favourite clears all of
		/// ListeParametreActualisationFavoris.
		/// </summary>
		private void EstSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView, bool> e)
		{
			if (this.CurrentItem != null && this.CurrentItem.ListeScenarioActualisationFavoris != null)
			{
				bool estFavori = this.CurrentItem.ListeScenarioActualisationFavoris.Any(fav => fav.EstSelectionne);
				foreach (ParametreActualisationView parametreActualisationView in this.CurrentItem.ListeParametreActualisationFavoris)
				{
					// Each parameter view is put into edit mode before its selection is assigned.
					parametreActualisationView.BeginEdit();
					parametreActualisationView.EstSelectionne = estFavori;
				}
			}
		}
		#endregion

		/// <summary>
		/// Hooks the filter key's Changing and Changed events and the scenario lookup's Initialize
		/// event keyed by that property. It also hooks the favourite selection event. All of these
		/// are reached through static descriptors or tables.
		/// </summary>
		public ScenarioActualisationEtalonModuleBase()
		{
			FiltreScenarioActualisationKeyProperty.Changing += this.FiltreScenarioActualisationKeyProperty_Changing;
			FiltreScenarioActualisationKeyProperty.Changed += this.FiltreScenarioActualisationKeyProperty_Changed;

			ScenarioActualisationLookupModule.LookupEvents[FiltreScenarioActualisationKeyProperty].Initialize += this.SaisieScenarioActualisationEtalonModule_Initialize;

			ScenarioActualisationFavoriUIView.EstSelectionneProperty.Changed += this.EstSelectionneProperty_Changed;
		}

		/// <summary>
		/// Captures the ids used later by the lookup parameters and by
		/// ChargerScenarioActualisationJouable. DomaineId comes from the client context and
		/// DossierId from the default compta UI context. PerimetreId comes from the perimeter of
		/// the client's domain.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();

			this.DomaineId = ClientContext.Current.DomainId;
			this.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;

			var perimetreResult = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
			// If the perimeter lookup fails or returns nothing, PerimetreId keeps its previous
			// value, Guid.Empty on a first initialization.
			if (this.CheckBusinessResult(perimetreResult) && perimetreResult.Value != null)
			{
				this.PerimetreId = perimetreResult.Value.Id;
			}
		}

		/// <summary>
		/// Runs before the filter key changes. While editing with pending changes, it asks whether
		/// to apply them. Yes saves and allows the change only if the save succeeds and no
		/// error-level violation remains. No cancels the edit and allows the change. Any other
		/// answer blocks the change.
		/// </summary>
		private void FiltreScenarioActualisationKeyProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ScenarioActualisationUI>, ScenarioActualisationEtalonModuleBase, EntityKey> e)
		{
			bool continueModification = true;
			if (this.CurrentItem != null && this.IsEditing)
			{
				if (this.CurrentItem.IsModifying || this.CurrentItem.IsModified || this.CurrentItem.IsAdded)
				{
					var dialogResult = DialogBox.ShowApplyUpdates(this.SaveRequestMessage);
					switch (dialogResult)
					{
						case MessageBoxResult.Yes:
							continueModification = this.Manager.SaveExecutedDefault(this) && !this.HasViolation(BusinessViolationLevel.Error) && !this.HasPropertiesViolation(BusinessViolationLevel.Error);
							break;
						case MessageBoxResult.No:
							this.CurrentItem.CancelEdit();
							break;
						default:
							continueModification = false;
							break;
					}
				}
				else
				{
					// Editing without modification is dropped silently so the new scenario can
					// replace the current item.
					this.CurrentItem.CancelEdit();
                }
			}
			// A true CancelValue keeps the previous key in place.
			e.CancelValue = !continueModification;
		}

		/// <summary>
		/// Runs after the key changes; a null key or an unchanged value does nothing.
		/// </summary>
		private void FiltreScenarioActualisationKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioActualisationUI>, ScenarioActualisationEtalonModuleBase, EntityKey> e)
		{
			if (e.OldValue != e.CurrentValue && e.CurrentValue != null)
			{
				// Skips loading when the new key already identifies the scenario held by the
				// current entity, which avoids replacing it with a fresh copy.
				if (this.CurrentEntity != null && object.Equals(e.CurrentValue, EntityKey.Create(this.CurrentEntity.CurrentScenarioActualisation)))
				{
					return;
				}

				BusinessResult<ScenarioActualisation> sbResult;
				if (this.EstModeParametrage)
				{
					// Parametrage mode loads the scenario by key alone. Otherwise
					// ChargerScenarioActualisationJouable also takes the current dossier and
					// perimeter ids.
					sbResult = this.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).ChargerScenarioActualisation(e.CurrentValue);
				}
                else
                {
					sbResult = this.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).ChargerScenarioActualisationJouable(e.CurrentValue, this.DossierId, this.PerimetreId);
                }
				if (this.CheckBusinessResult(sbResult) && sbResult.Value != null)
				{
					// A new ScenarioActualisationUI is built from the loaded scenario with the
					// current mode flags and dossier, and only a successful build becomes the
					// manager's current item.
					ScenarioActualisationUI ui = new ScenarioActualisationUI();
					var intitResult = ScenarioActualisationTransformation.ChargeScenarioActualisationUI(this, ui, sbResult.Value, this.EstModeParametrage, this.EstHorsEntreprise, this.DossierCourant);
					if (this.CheckBusinessResult(intitResult))
					{
						this.Manager.MoveCurrentTo(ui);
					}
                    else
                    {
						// A failed transformation or load marks the event as handled and leaves
						// the current item unchanged.
						e.Handled = true;
                    }
				}
                else
                {
					e.Handled = true;
                }
			}
		}
		
		/// <summary>
		/// Passes the module's domain, dossier, perimeter and mode to the scenario lookup, the same
		/// values the Changed handler loads with.
		/// </summary>
		private void SaisieScenarioActualisationEtalonModule_Initialize(object sender, InitializeLookupModuleEventArgs<ScenarioActualisationLookupParams> e)
		{
			e.Params.DomaineId = this.DomaineId;
			e.Params.DossierId = this.DossierId;
			e.Params.PerimetreId = this.PerimetreId;
			e.Params.EstModeParametrage = this.EstModeParametrage;
		}

		/// <summary>
		/// Lets the user pick one dossier from a lookup limited to etalons, then rebinds the
		/// current scenario to it. Returns true only when a dossier is picked, loads as an etalon,
		/// and its perimeter is found. The lists copied back can still be skipped when the
		/// transformation fails.
		/// </summary>
		internal bool SelectionDossierEtalon()
		{
			bool dossierEtalonSelectionne = false;
			var helper = LookupHelper.CreateHelper();
			helper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
			helper.SelectedKeys = new List<Guid>();
			helper.IsMultiSelection = false;
			ChoixEntrepriseLookupModule.LookupEvents[helper].Initialize += this.SaisieScenarioActualisationEtalonForm_Initialize;
			if (helper.ShowDialog() == DialogResult.OK && helper.SelectedKeys.Count > 0)
			{
				// DossierId is replaced as soon as a key is chosen, before the dossier is checked,
				// so DossierCourant follows the new id even when the method returns false.
				this.DossierId = (Guid)helper.SelectedKeys[0];

				// The account, journal, TVA, quantity, activity and scenario provider caches are
				// invalidated before the rebuild, so later reads go back to the providers under
				// the new dossier.
				this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCacheEtalon();
				this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCacheEtalon();
				this.InstanceFor<TVADataProvider>(TVADataProvider.Description).InvaliderCacheEtalon();
				this.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).InvaliderCacheEtalon();
				this.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).InvaliderCacheEtalon();
				this.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).InvaliderCaches();

				// Loaded at NiveauContenuDossier.Principal only to test EstEtalon and read the
				// etalon's domain; DossierCourant still loads its own copy at the maximum level.
				var sfDResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(this.DossierId, NiveauContenuDossier.Principal);
				if (this.CheckBusinessResult(sfDResult) && sfDResult.Value != null && sfDResult.Value.EstEtalon)
				{
					this.DomaineId = sfDResult.Value.DossierEtalon.DomaineId;
					// The perimeter is requested for ClientContext.Current.DomainId, not for the
					// DomaineId just taken from the dossier.
					var perimetreResult = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
					if (this.CheckBusinessResult(perimetreResult) && perimetreResult.Value != null)
					{
						this.PerimetreId = perimetreResult.Value.Id;

						// The transformation works on a deep copy of the current entity carrying
						// the new ids. The rebuilt lists are then pushed onto the current item one
						// by one through SetValueWithoutEdit.
						ScenarioActualisationUI uiCloned = CloneableManager.DeepCopy(this.CurrentItem.Entity);
						uiCloned.CurrentScenarioActualisation.DomaineEtalonId = this.DomaineId;
						uiCloned.CurrentScenarioActualisation.DossierEtalonId = this.DossierId;
						uiCloned.CurrentScenarioActualisation.PerimetreId = this.PerimetreId;

						// Always called with parametrage false and hors-entreprise true, whatever
						// the overridden properties return.
						var initResult = ScenarioActualisationTransformation.ChargeScenarioActualisationUI(this, uiCloned, uiCloned.CurrentScenarioActualisation, false, true, this.DossierCourant);
						if (this.CheckBusinessResult(initResult))
						{
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationTvaProperty, uiCloned.ListeScenarioActualisationTva);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationJournalProperty, uiCloned.ListeScenarioActualisationJournal);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationAxeProperty, uiCloned.ListeScenarioActualisationAxe);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationQuantiteProperty, uiCloned.ListeScenarioActualisationQuantite);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationRubriqueProperty, uiCloned.ListeScenarioActualisationRubrique);

							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationCategorieProperty, uiCloned.ListeScenarioActualisationCategorie);

							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationCaisseCatApportProperty, uiCloned.ListeScenarioActualisationCaisseCatApport);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationCaisseCatDepenseProperty, uiCloned.ListeScenarioActualisationCaisseCatDepense);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationCaisseCatSortieProperty, uiCloned.ListeScenarioActualisationCaisseCatSortie);
							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationModeReglementCaisseProperty, uiCloned.ListeScenarioActualisationModeReglementCaisse);

							this.CurrentItem.SetValueWithoutEdit(ScenarioActualisationUIView.ListeScenarioActualisationFavorisProperty, uiCloned.ListeScenarioActualisationFavoris);
							
							// The three ids are written onto the current scenario only after the
							// lists, and only when the transformation succeeded.
							this.CurrentItem.CurrentScenarioActualisation.SetValueWithoutEdit(ScenarioActualisationView.DomaineEtalonIdProperty, this.DomaineId);
							this.CurrentItem.CurrentScenarioActualisation.SetValueWithoutEdit(ScenarioActualisationView.DossierEtalonIdProperty, this.DossierId);
							this.CurrentItem.CurrentScenarioActualisation.SetValueWithoutEdit(ScenarioActualisationView.PerimetreIdProperty, this.PerimetreId);
						}

						dossierEtalonSelectionne = true;
					}
				}
			}
			return dossierEtalonSelectionne;
		}
		/// <summary>
		/// Restricts the dossier choice lookup to etalon dossiers for SelectionDossierEtalon.
		/// </summary>
		private void SaisieScenarioActualisationEtalonForm_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
		{
			e.Params.VoirUniquementEtalons = true;
		}
	}/* endclass ScenarioActualisationEtalonModuleBase */
} /* endnamespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons */
