using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using Microsoft.Windows.Controls;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Microsoft.Win32;
using Action = System.Action;
using DateHelper = Lanlavik.DateHelper;
using EnumException = Lanlavik.Exceptions.EnumException;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// UICustomModule pour le module des consultations des contrats
	/// </summary>
	public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>, IDisposable, INotificationModule
	{
		#region Onglet sélection
		#region StateSelectionOnglet
		/// <summary>
		/// Etat de mémorisation de l'onglet de sélection
		/// </summary>
		private State StateFormStateGereOngletSynthese
		{
			get
			{
				// Created on first read and then reused, so the tab state persists as long as the
				// module.
				if (_stateFormStateGereOngletSynthese == null)
				{
					_stateFormStateGereOngletSynthese = new State("StateFormStateGereOngletSynthese");
				}
				return _stateFormStateGereOngletSynthese;
			}
		}
		/// <summary>
		/// Indicatrice d'ouverture de la synthese
		/// </summary>
		public bool IsOngletSyntheseDejaOuvert { get; set; }
		#endregion StateSelectionOnglet

		#region PrestationsAnnexes
		public void ActualiserPrestationsAnnexeOngletSynthese()
		{
			// Reapplies the charges view so counts and filters shown on the summary tab are
			// recomputed.
			SituationsCharges.Refresh();
		}
		#endregion PrestationsAnnexes

		#endregion Onglet sélection
		#region Onglet liste
		#region StateOngletListe
		/// <summary>
		/// Etat de mémorisation de l'onglet
		/// </summary>
		private State StateFormStateGereOngletListe
		{
			get
			{
				if (_stateFormStateGereOngletListe == null)
				{
					_stateFormStateGereOngletListe = new State("StateFormStateGereOngletListe");
				}
				return _stateFormStateGereOngletListe;
			}
		}
		/// <summary>
		/// Indicatrice d'ouverture de l'onglet liste
		/// </summary>
		public bool IsOngletListeDejaOuvert { get; set; }
		#endregion StateOngletListe
		#endregion Onglet liste
		#region Onglet Cloture
		#region StateOngletCloture
		/// <summary>
		/// Etat de mémorisation de l'onglet
		/// </summary>
		private State StateFormStateGereOngletCloture
		{
			get
			{
				if (_stateFormStateGereOngletCloture == null)
				{
					_stateFormStateGereOngletCloture = new State("StateFormStateGereOngletCloture");
				}
				return _stateFormStateGereOngletCloture;
			}
		}
		/// <summary>
		/// Indicatrice d'ouverture de l'onglet cloture
		/// </summary>
		public bool IsOngletClotureDejaOuvert { get; set; }
		#endregion StateOngletCloture
		#endregion Onglet Cloture

		public Video VideoManager { get; set; }

		#region Axes analytiques

		/// <summary>
		/// Axe analytique pour lequel on souhaite obtenir les postes analytiques
		/// </summary>
		public Guid AxeId
		{
			get => base.GetValue(AxeIdProperty);
			set => base.SetValue(AxeIdProperty, value);
		}

		/// <summary>
		/// Préférences analytiques en cours d'édition
		/// </summary>
		private CO_PrefAnalytique PreferencesAnalytiques
		{
			get
			{
				if (_prefsAnalytiques == null)
				{
					// Loaded once on first read and cached; a failed load leaves the cache null,
					// so the next read tries again.
					var r = InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(DossierId);
					if (CheckBusinessResult(r))
					{
						_prefsAnalytiques = r.Value;
					}
				}
				return _prefsAnalytiques;
			}
		}

		/// <summary>
		/// Détermine si le dossier en cours gère le découpé dans le plan
		/// analytique.
		/// </summary>
		public bool GererDecoupe
		{
			get
			{
				// With no preferences, or GereDecoupe unset, cutting is treated as not handled.
				if (PreferencesAnalytiques != null)
				{
					if (PreferencesAnalytiques.GereDecoupe.HasValue)
					{
						return PreferencesAnalytiques.GereDecoupe.Value;
					}
				}

				return false;
			}
		}
		#endregion

		#region Adaptateurs

		/// <summary>
		/// Adaptateur du module
		/// </summary>
		public ConsultationContratAdaptateur Adaptateur => InstanceFor<ConsultationContratAdaptateur>(ConsultationContratAdaptateur.DefaultDescription);
		#endregion Adaptateurs

		#region ExerciceSelection
		public Exercice ExerciceSelection
		{
			get
			{
				// Every read refreshes the selection first, so the getter can return a different
				// exercice from the one last set.
				ActualiserExerciceSelection();
				return _exerciceSelection;
			}
			set
			{
				if (_exerciceSelection != value)
				{
					_exerciceSelection = value;
					RaisePropertyChanged("ExerciceSelection");
					// The period filter flag follows the assignment: setting null clears it, and
					// it changes only when the value differs.
					EstPeriodeFiltreExercice = value != null;
				}
			}
		}
		#endregion ExerciceSelection

		#region Méthodes Générales

		/// <summary>
		/// Etat de modification des champs du filtre DtDeb et DtFin
		/// </summary>
		public bool? EtatModificationEnCoursDtDebDtFin { get; set; }

		public Guid DossierId => UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

		public Periode PeriodeSelection
		{
			get
			{
				Periode periode = null;
				if (ExerciceSelection != null)
				{
					// Each read goes back to the provider; a failed result yields null rather than
					// an exception.
					var r = PeriodeProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ExerciceSelection.Id);
					if (CheckBusinessResult(r))
					{
						periode = r.Value;
					}
				}
				return periode;
			}
		}

		/// <summary>
		/// Indique si une période spécifique est renseignée ou non
		/// </summary>
		public bool EstPeriodeFiltreExercice
		{
			get { return _EstPeriodeFiltreExercice; }
			set
			{
				_EstPeriodeFiltreExercice = value;
				RaisePropertyChanged("EstPeriodeFiltreExercice");
			}
		}

		#region IsExerciceSelectionne
		/// <summary>
		/// Indique si l'exercice a été sélectionné par l'utilisateur
		/// </summary>
		[DependOn("EstPeriodeFiltreExercice")]
		public bool IsExerciceSelectionne
		{
			get
			{
				return ExerciceSelection != null && !GuidHelper.IsNullOrEmpty(ExerciceSelection.Id);
			}
		}
		#endregion IsExerciceSelectionne

		#region EstExerciceActif
		/// <summary>
		/// Indique si l'exercice est actif
		/// </summary>
		[DependOn("IsExerciceSelectionne")]
		[DependOn("ExerciceSelection.EtatExerciceId")]
		public bool EstExerciceActif
		{
			get
			{
				// Closed or archived exercices are not active, even when selected.
				return IsExerciceSelectionne && !ExerciceRules.EstExerciceClosOuArchive(ExerciceSelection);
			}
		}
		#endregion EstExerciceActif

		#region IsExerciceSelectionneStricte
		[DependOn("IsExerciceSelectionne")]
		public bool IsExerciceSelectionneStricte
		{
			get
			{
				// Dates are compared without time, so a filter from 01/01 00:00 to 31/12 23:59
				// still matches an exercice running 01/01 to 31/12.
				return IsExerciceSelectionne && DateHelper.IsEqualTo(Filtre.DateDebut, ExerciceSelection.DtDeb, DateComparisonType.DateOnly) &&
					   DateHelper.IsEqualTo(Filtre.DateFin, ExerciceSelection.DtFin, DateComparisonType.DateOnly);
			}
		}
		#endregion IsExerciceSelectionneStricte

		#region IsHorsExerciceEtHorsSituation
		[DependOn("IsExerciceSelectionne")]
		public bool IsHorsExerciceEtHorsSituation
		{
			get
			{
				// Exact negation of IsExerciceSelectionneStricte: true when no exercice is
				// selected or either filter bound differs from the exercice dates.
				return !IsExerciceSelectionne || !DateHelper.IsEqualTo(Filtre.DateDebut, ExerciceSelection.DtDeb, DateComparisonType.DateOnly) ||
					   !DateHelper.IsEqualTo(Filtre.DateFin, ExerciceSelection.DtFin, DateComparisonType.DateOnly);
			}
		}
		#endregion IsHorsExerciceEtHorsSituation

		#region IsNotEditing

		[DependOn("IsEditing")]
		public bool IsNotEditing => !IsEditing;
		#endregion IsNotEditing	

		#region RightTypeExerciceSelectionne
		/// <summary>
		/// Droit d'accès selon la sélection d'un exercice
		/// </summary>
		[DependOn("IsExerciceSelectionne")]
		public RightType RightTypeExerciceSelectionne
		{
			get
			{
				// Controls tied to the exercice stay hidden until one with a non-empty Id is
				// selected.
				if (!IsExerciceSelectionne)
					return RightType.Hidden;
				return RightType.Update;
			}
		}

		#endregion RightTypeExerciceSelectionne

		#region VisibiliteRefuseeSelonOnglet
		/// <summary>
		/// Indique si le refus en multi-sélection est visible pour l'onglet courant
		/// </summary>
		[DependOn("VisibilityRefuseeEnMultiSelectionOngletListe")]
		[DependOn("VisibiliteRefuseeEnMultiSelectionOngletCloture")]
		public Visibility VisibiliteRefuseeSelonOnglet
		{
			get
			{
				var visibilite = Visibility.Visible;
				// Tabs other than list and closing always give Visible; closing is checked last,
				// so it would win if both matched.
				if (EnumIndexOngletCourant == EnumIndexCourant.OngletListe)
				{
					visibilite = VisibilityRefuseeEnMultiSelectionOngletListe;
				}
				if (EnumIndexOngletCourant == EnumIndexCourant.OngletCloture)
				{
					visibilite = VisibiliteRefuseeEnMultiSelectionOngletCloture;
				}
				return visibilite;
			}
		}
		#endregion VisibiliteRefuseeSelonOnglet
		#endregion Méthodes Générales

		#region Onglet sélection

		#region PrestationsAnnexes

		/// <summary>
		/// Libellé de l'onglet des prestations annexes à afficher
		/// </summary>
		[DependOn("Filtre.ComptesFournisseurs")]
		[DependOn("Filtre.AssurancesPrestationsAnnexe")]
		public string LibellePrestationsAnnexesOngletSynthese
		{
			get
			{
				var libelle = GetResource("GrillePrestationsAnnexesAssurancesFournisseur");
				var comptesFournisseurs = Filtre.ComptesFournisseurs;
				var assurances = Filtre.AssurancesPrestationsAnnexe;
				// Exactly one ticked option picks its own label; both ticked or neither falls back
				// to the combined insurance and supplier label.
				if (comptesFournisseurs
					&& !assurances)
				{
					libelle = GetResource("GrilleFournisseur");
				}
				else if (!comptesFournisseurs
							&& assurances)
				{
					libelle = GetResource("GrillePrestationsAnnexes");
				}
				return libelle;
			}
		}

		/// <summary>
		/// Indique si les prestations annexes doivent être affichées ou non
		/// </summary>
		[DependOn("SituationsCharges.Count")]
		public bool IsPrestationsAnnexesFiltreVisibleOngletSynthese
		{
			get
			{
				// Ancillary filters show only when one of the two charge calculation preferences
				// is on and at least one charge exists; a null collection counts as none.
				if (ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgePrest.GetValueOrDefault() ||
					ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgeAss.GetValueOrDefault())
				{
					if (SituationsCharges != null)
					{
						return this.SituationsCharges.Count > 0;
					}
					return false;
				}
				return false;
			}
		}

		/// <summary>
		/// Indique si les prestations annexes sont visibles ou non
		/// </summary>
		[DependOn("SituationsCharges.FilteredCount")]
		public bool IsPrestationsAnnexesVisibleOngletSynthese
		{
			get
			{
				// Instance is null-checked here, but the filter property above and the
				// RightAffichage properties read it without a check.
				if (ManagerPreferenceContrat.Instance != null)
				{
					if (ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgeAss.GetValueOrDefault() ||
						ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgePrest.GetValueOrDefault())
					{
						// Uses the filtered count, unlike the filter visibility above, so the
						// panel hides when the filter hides every row, even if charges exist.
						return SituationsCharges != null && this.SituationsCharges.FilteredCount > 0;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Affichage des prestations annexes
		/// </summary>
		[DependOn("IsPrestationsAnnexesVisibleOngletSynthese")]
		public RightType RightTypePrestationsAnnexesOngletSynthese
		{
			get
			{
				if (!IsPrestationsAnnexesVisibleOngletSynthese)
				{
					return RightType.Hidden;
				}

				return RightType.Update;
			}
		}

		/// <summary>
		/// Indique si le volet des prestations annexes doit être pré-déplié
		/// </summary>
		[DependOn("IsPreferencePrestationsAnnexesExpand")]
		public bool IsPrestationsAnnexesExpandOngletSynthese => IsPreferencePrestationsAnnexesExpand;

		public bool IsPreferencePrestationsAnnexesExpand
		{
			get
			{
				return _isPreferencePrestationsAnnexesExpand;
			}
			set
			{
				_isPreferencePrestationsAnnexesExpand = value;
				RaisePropertyChanged("IsPreferencePrestationsAnnexesExpand");
			}
		}
		#endregion PrestationsAnnexes

		#endregion Onglet sélection

		#region Onglet Liste

		#region Libelles des grilles
		/// <summary>
		/// Libellé affichant les contrats sélectionnés
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletListe")]
		public string LibelleNombreElementsSelectionnesOngletListe
		{
			get
			{
				if (NombreElementsSelectionnesOngletListe == 0)
				{
					return GetResource("AucunContratSelectionne");
				}

				// The resource text is expected to hold a {0} placeholder for the count, e.g. 3
				// gives its text with 3 in place of {0}.
				return $"{string.Format(CultureInfo.CurrentCulture, GetResource("PlusieursContratsSelectionnes"), NombreElementsSelectionnesOngletListe)}";
			}
		}

		#endregion Libelles des grilles

		#region Nombre d'elements selectionnes
		/// <summary>
		/// Indique le nombre d'élements sélectionnés dans la grid des contrats
		/// </summary>
		public int NombreElementsSelectionnesOngletListe
		{
			get { return this.GetValue(NombreElementsSelectionnesOngletListeProperty); }
			set { this.SetValue(NombreElementsSelectionnesOngletListeProperty, value); }
		}

		/// <summary>
		/// Indique si la refus de clôture doit etre visible
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletListe")]
		public Visibility VisibilityRefuseeEnMultiSelectionOngletListe => BoolToVisibility(NombreElementsSelectionnesOngletListe <= 1);
		#endregion Nombre d'elements selectionnes

		#region Modes de fonctionnement de l'onglet
		/// <summary>
		/// Mode de fonctionnement de l'onglet
		/// </summary>
		public EnumModeFonctionnementOnglet ModeFonctionnementOngletListe
		{
			get { return _modeFonctionnementOngletListe; }
			set
			{
				if (_modeFonctionnementOngletListe != value)
				{
					_modeFonctionnementOngletListe = value;
					RaisePropertyChanged("ModeFonctionnementOngletListe");
				}
			}
		}

		[DependOn("ModeFonctionnementOngletListe")]
		public DataGridSelectionMode DataGridSelectionModeOngletListe
		{
			get
			{
				// Consultation allows multi-row selection; modification restricts the grid to a
				// single row.
				if (ModeFonctionnementOngletListe == EnumModeFonctionnementOnglet.ModeConsultation)
				{
					return DataGridSelectionMode.Extended;
				}

				return DataGridSelectionMode.Single;
			}
		}

		/// <summary>
		/// Droit d'accès en onglet de liste
		/// </summary>
		[DependOn("ModeFonctionnementOngletListe")]
		public Visibility VisibilityModeConsultationOngletListe => BoolToVisibility(ModeFonctionnementOngletListe == EnumModeFonctionnementOnglet.ModeConsultation);

		/// <summary>
		/// Droit d'accès en onglet de liste
		/// </summary>
		[DependOn("ModeFonctionnementOngletListe")]
		public RightType RightTypeModeModificationOngletListe
		{
			get
			{
				// Any mode other than modification, including consultation, gives read-only
				// access.
				var result = RightType.ReadOnly;

				if (ModeFonctionnementOngletListe == EnumModeFonctionnementOnglet.ModeModification)
				{
					result = RightType.Update;
				}

				return result;
			}
		}

		/// <summary>
		/// Droit d'accès en onglet de liste
		/// </summary>
		[DependOn("ModeFonctionnementOngletListe")]
		public Visibility VisibilityModeModificationOngletListe => BoolToVisibility(ModeFonctionnementOngletListe == EnumModeFonctionnementOnglet.ModeModification);
		#endregion Modes de fonctionnement de l'onglet


		#region Visibilité des totaux
		/// <summary>
		/// Indique si refus mode modification cloture
		/// </summary>
		[DependOn("VisibilityRefuseeEnMultiSelectionOngletListe")]
		[DependOn("VisibilityModeConsultationOngletListe")]
		public Visibility VisibiliteRefuseeEnMultiSelectionEtModeModificationOngletListe => BoolToVisibility((VisibilityRefuseeEnMultiSelectionOngletListe == Visibility.Visible) && (VisibilityModeModificationOngletListe == Visibility.Visible));

		/// <summary>
		/// Indique si lignes liste
		/// </summary>
		[DependOn("VisibilityRefuseeEnMultiSelectionOngletListe")]
		[DependOn("VisibilityModeConsultationOngletListe")]
		public Visibility VisibiliteRefuseeEnMultiSelectionEtModeConsultationOngletListe
			=> BoolToVisibility((VisibilityRefuseeEnMultiSelectionOngletListe == Visibility.Visible) && (VisibilityModeConsultationOngletListe == Visibility.Visible));

		/// <summary>
		/// Indique si les lignes du total général doivent être affichées
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletListe")]
		[DependOn("Contrats.Count")]
		public Visibility VisibiliteLignesMouvementTotalGlobal => BoolToVisibility((NombreElementsSelectionnesOngletListe <= 1) || (NombreElementsSelectionnesOngletListe >= Contrats.Count));

		/// <summary>
		/// Indique si les lignes du total de la sélection doivent être affichées
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletListe")]
		[DependOn("Contrats.Count")]
		public Visibility VisibiliteLignesMouvementTotalSelection => BoolToVisibility((NombreElementsSelectionnesOngletListe > 1) && (NombreElementsSelectionnesOngletListe < Contrats.Count));

		/// <summary>
		/// Libellé du total général de l'onglet de liste
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletListe")]
		[DependOn("Contrats.Count")]
		public string LibelleTotalGeneralOngletListe
		{
			get
			{
				var libelle = string.Empty;
				// Same rule as the total visibility, so the label matches whichever total row is
				// shown.
				if (NombreElementsSelectionnesOngletListe > 1 && NombreElementsSelectionnesOngletListe < Contrats.Count)
				{
					libelle = GetResource("PlusieursContratsSelectionnes");
					return string.Format(CultureInfo.CurrentCulture, libelle, NombreElementsSelectionnesOngletListe);
				}

				libelle = GetResource("TotalGeneral");
				// Formatted with no arguments, so the TotalGeneral text is used as written; a
				// placeholder in it would throw.
				return string.Format(CultureInfo.CurrentCulture, libelle);
			}
		} 
		#endregion Visibilité des totaux


		#region RightType liés aux préférences
		/// <summary>
		/// Droit d'affichage des assurances en fonction des préférences
		/// </summary>
		public RightType RightAffichageAssurances => ManagerPreferenceContrat.PreferenceToRightType(ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgeAss.GetValueOrDefault(), RightType.ReadOnly);

		/// <summary>
		/// Droit d'affichage des prestations annexes en fonction des préférences
		/// </summary>
		public RightType RightAffichagePrestationsAnnexes => ManagerPreferenceContrat.PreferenceToRightType(ManagerPreferenceContrat.Instance.EntitePreference.GestionCalculChgePrest.GetValueOrDefault(), RightType.ReadOnly); 
		#endregion RightType liés aux préférences

		#endregion Onglet Liste

		#region Onglet Cloture

		#region Libelles des grilles
		/// <summary>
		/// Libellé affichant les charges sélectionnées
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletCloture")]
		public string LibelleNombreElementsSelectionnesOngletCloture
		{
			get
			{
				if (NombreElementsSelectionnesOngletCloture == 0)
				{
					return GetResource("AucuneChargeSelectionnee");
				}

				return $"{string.Format(CultureInfo.CurrentCulture, GetResource("PlusieursChargesSelectionnees"), NombreElementsSelectionnesOngletCloture)}";
			}
		}
		#endregion Libelles des grilles

		#region Nombre d'elements selectionnes

		/// <summary>
		/// Nombre d'elements sélectionnés dans la grid des charges
		/// </summary>
		public int NombreElementsSelectionnesOngletCloture
		{
			get
			{
				return base.GetValue(NombreElementsSelectionnesOngletClotureProperty);
			}
			set
			{
				base.SetValue(NombreElementsSelectionnesOngletClotureProperty, value);
			}
		}

		/// <summary>
		/// Indique si la refus de clôture doit etre visible
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletCloture")]
		public Visibility VisibilityRefuseeEnMultiSelectionOngletCloture => BoolToVisibility((NombreElementsSelectionnesOngletCloture <= 1));
		#endregion Nombre d'elements selectionnes

		#region Modes de fonctionnement de l'onglet
		/// <summary>
		/// Mode de fonctionnement de l'onglet
		/// </summary>
		public EnumModeFonctionnementOnglet ModeFonctionnementOngletCloture
		{
			get { return _modeFonctionnementOngletCloture; }
			set
			{
				if (_modeFonctionnementOngletCloture != value)
				{
					_modeFonctionnementOngletCloture = value;
					RaisePropertyChanged("ModeFonctionnementOngletCloture");
				}
			}
		}

		/// <summary>
		/// Indique si on est en mode consultation de l'onglet de clôture
		/// </summary>
		[DependOn("ModeFonctionnementOngletCloture")]
		public Visibility VisibilityModeConsultationOngletCloture => BoolToVisibility(ModeFonctionnementOngletCloture == EnumModeFonctionnementOnglet.ModeConsultation);

		/// <summary>
		/// Indique si on est en mode modification de l'onglet de clôture
		/// </summary>
		[DependOn("ModeFonctionnementOngletCloture")]
		public Visibility VisibilityModeModificationOngletCloture => BoolToVisibility(ModeFonctionnementOngletCloture == EnumModeFonctionnementOnglet.ModeModification);

		/// <summary>
		/// Indique le mode de sélection des lignes de la grid
		/// </summary>
		[DependOn("ModeFonctionnementOngletCloture")]
		public static DataGridSelectionMode DataGridSelectionModeOngletCloture => DataGridSelectionMode.Extended;

		/// <summary>
		/// Type de droit pour l'accès à l'onglet de clôture
		/// </summary>
		[DependOn("ModeFonctionnementOngletCloture")]
		public RightType RightTypeModeModificationOngletCloture
		{
			get
			{
				var result = RightType.ReadOnly;

				// Same rule as the list tab: only modification mode gives edit rights.
				if (ModeFonctionnementOngletCloture == EnumModeFonctionnementOnglet.ModeModification)
				{
					result = RightType.Update;
				}

				return result;
			}
		}
		#endregion Modes de fonctionnement de l'onglet

		#region Visibilité des totaux
		/// <summary>
		/// Indique si les lignes du total général doivent être affichées
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletCloture")]
		[DependOn("LignesCloture.Count")]
		public Visibility VisibiliteLignesClotureTotalGlobal => BoolToVisibility((NombreElementsSelectionnesOngletCloture <= 1) || (NombreElementsSelectionnesOngletCloture >= LignesCloture.Count));

		/// <summary>
		/// Indique si les lignes du total de la sélection doivent être affichées
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletCloture")]
		[DependOn("LignesCloture.Count")]
		public Visibility VisibiliteLignesClotureTotalSelection => BoolToVisibility((NombreElementsSelectionnesOngletCloture > 1));

		/// <summary>
		/// Indique si refus mode modification cloture
		/// </summary>
		[DependOn("LignesCloture[AnyItems].IsSelected")]
		public Visibility VisibiliteRefuseeEnMultiSelectionOngletCloture => BoolToVisibility((LignesCloture.SelectedItems.Count <= 1));

		/// <summary>
		/// Libellé du total général de l'onglet de clôture
		/// </summary>
		[DependOn("NombreElementsSelectionnesOngletCloture")]
		[DependOn("LignesCloture.Count")]
		public string LibelleTotalGeneralOngletCloture
		{
			get
			{
				var libelle = string.Empty;
				// The label uses the list tab's contract resource even though this counts closing
				// lines.
				if (NombreElementsSelectionnesOngletCloture > 1 && NombreElementsSelectionnesOngletCloture < LignesCloture.Count)
				{
					libelle = GetResource("PlusieursContratsSelectionnes");
					return string.Format(CultureInfo.CurrentCulture, libelle, NombreElementsSelectionnesOngletCloture);
				}

				libelle = GetResource("TotalGeneral");
				return string.Format(CultureInfo.CurrentCulture, libelle);
			}
		}
		#endregion Visibilité des totaux

		#endregion Onglet Cloture
		#region Menu contextuel

		#region Sauvegarde

		/// <summary>
		/// Lancer la sauvegarde par défaut du module
		/// </summary>
		public bool SaveExecutedDefault(EnumModeModification actionModeModification)
		{
			return SaveExecutedDefault(EnumActionSauvegarder.Default, actionModeModification);
		}

		/// <summary>
		/// Lancer la sauvegarde par défaut du module
		/// </summary>
		public bool SaveExecutedDefault(EnumActionSauvegarder actionSauvegarde, EnumModeModification actionModeModification)
		{
			// The action is stored in a field before the manager runs, because
			// Manager_SaveExecuted reads it during that call; it is not reset afterwards, so the
			// next call must set it again.
			_actionSauvegarde = actionSauvegarde;
			var exec = Manager.SaveExecutedDefault(this);
			// The tab only returns to consultation mode when the save succeeded, so a failed save
			// leaves the user in edit mode with their changes.
			if (exec && actionModeModification == EnumModeModification.PasserEnLecture)
			{
				this.ModeFonctionnementOngletCourant = EnumModeFonctionnementOnglet.ModeConsultation;
			}
			return exec;
		}

		/// <summary>
		/// Méthode de sauvegarde
		/// </summary>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Success starts true, so a save sent by the filter, or a tab index matched by neither
			// case below, reports success without writing anything.
			e.Success = true;
			if (ReferenceEquals(sender, Filtre))
			{
				return;
			}
			// A specific action chosen through the two-argument SaveExecutedDefault takes priority
			// over the tab-based save and returns before it; any value other than
			// ContratCommentaire throws.
			if (!this._actionSauvegarde.Equals(EnumActionSauvegarder.Default))
			{
				switch (this._actionSauvegarde)
				{
					case EnumActionSauvegarder.ContratCommentaire:
						{
							// Only the comment of the current contract is saved here, not the
							// whole list, whatever rows are selected.
							e.Success = EnregistrerCommentaire(Contrats.CurrentItem);
							break;
						}
					default:
						{
							throw new EnumException(_actionSauvegarde);
						}
				}
				return;
			}
			// Default save writes the grid of the tab that is open: contracts on the list tab,
			// closing lines on the closing tab.
			switch (EnumIndexOngletCourant)
			{
				case EnumIndexCourant.OngletListe:
					e.Success = this.Enregistrer(Contrats);
					break;
				case EnumIndexCourant.OngletCloture:
					e.Success = this.Enregistrer(LignesCloture);
					break;
			}
		}
		#endregion Sauvegarde

		#endregion Menu contextuel
	}
}
