/*
 * Wraps one closing line of a contract consultation as an editable view over a
 * LigneClotureConsultationContratVisuel entity, exposing its account, amounts, charge nature and
 * detail list through typed properties. Static descriptor fields name each entity value, the
 * instance accessors read and write through them, and the static constructor attaches input rules
 * and a validation hook to those same descriptors once per type. Derived properties build display
 * text, a highlight brush and an edit right for opening-period charges from the line's own values,
 * the owning ConsultationContratsModule and the contract found in that module's Contrats list. The
 * contract is looked up from ContratId on first read and cached until the id changes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
	public class LigneClotureConsultationContratVisuelView : EntityViewBase<LigneClotureConsultationContratVisuel>
	{
		/// <summary>
		/// Whole-instance descriptor rather than a single value; the static constructor subscribes
		/// to its Validating event, which is how validation of any line reaches this class.
		/// </summary>
		public static readonly EntityInstanceProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView> LigneClotureConsultationContratVisuelViewInstance = new EntityInstanceProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView>();

		/// <summary>
		/// Each value descriptor is built from a name string, and the typed properties below store
		/// and fetch their data only through GetValue and SetValue with these descriptors, so a
		/// property and its descriptor must stay paired.
		/// </summary>
		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, System.Guid> ContratIdProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, System.Guid>("ContratId");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, string> CompteProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, string>("Compte");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, string> LibelleCompteProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, string>("LibelleCompte");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantCAPProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantCAP");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantCCAProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantCCA");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantChargesComptabiliteProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantChargesComptabilite");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantRegroupementComptabiliteProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantRegroupementComptabilite");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantRegroupementContratProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantRegroupementContrat");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantRegroupementEcartProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantRegroupementEcart");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantChgeCADebutProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantChgeCADebut");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantChgeAPDebutProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantChgeAPDebut");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantChargesNettesProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantChargesNettes");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantEcartProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantEcart");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantLoyersPeriodeProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantLoyersPeriode");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?> MontantTVAsurCAPProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, decimal?>("MontantTVAsurCAP");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, bool> IsMontantChargesDebutExerciceModifiableProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, bool>("IsMontantChargesDebutExerciceModifiable");

		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, string> RadicalProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, string>("Radical");
	
		public static readonly EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, EnumTypeChargeContrat> NatureChargeProperty = new EntityValueProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, EnumTypeChargeContrat>("NatureCharge");
	
		/// <summary>
		/// List descriptor for the child detail views; DetailsCloture exposes it read-only, so
		/// callers change the list's contents rather than replacing the list.
		/// </summary>
		public static readonly EntityListProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView> DetailsClotureProperty = new EntityListProperty<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView, DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView>("DetailsCloture");

		/// <summary>
		/// Id du contrat 
		/// </summary>
		public Guid ContratId
		{
			get { return GetValue(ContratIdProperty); }
			set { SetValue(ContratIdProperty, value); }
		}
	
		/// <summary>
		/// Compte
		/// </summary>
		public string Compte
		{
			get { return GetValue(CompteProperty); }
			set { SetValue(CompteProperty, value); }
		}
	
		/// <summary>
		/// Libelle
		/// </summary>
		public string LibelleCompte
		{
			get { return GetValue(LibelleCompteProperty); }
			set { SetValue(LibelleCompteProperty, value); }
		}
	
		/// <summary>
		/// Montant CAP
		/// </summary>
		public decimal? MontantCAP
		{
			get { return GetValue(MontantCAPProperty); }
			set { SetValue(MontantCAPProperty, value); }
		}
	
		/// <summary>
		/// Montant CCA
		/// </summary>
		public decimal? MontantCCA
		{
			get { return GetValue(MontantCCAProperty); }
			set { SetValue(MontantCCAProperty, value); }
		}
	
		/// <summary>
		/// Montant charges Comptabilité
		/// </summary>
		public decimal? MontantChargesComptabilite
		{
			get { return GetValue(MontantChargesComptabiliteProperty); }
			set { SetValue(MontantChargesComptabiliteProperty, value); }
		}
	
		/// <summary>
		/// Montant regroupement Comptabilité
		/// </summary>
		public decimal? MontantRegroupementComptabilite
		{
			get { return GetValue(MontantRegroupementComptabiliteProperty); }
			set { SetValue(MontantRegroupementComptabiliteProperty, value); }
		}

		/// <summary>
		/// Montant regroupement Contrat
		/// </summary>
		public decimal? MontantRegroupementContrat
		{
			get { return GetValue(MontantRegroupementContratProperty); }
			set { SetValue(MontantRegroupementContratProperty, value); }
		}

		/// <summary>
		/// Montant regroupement Ecart
		/// </summary>
		public decimal? MontantRegroupementEcart
		{
			get { return GetValue(MontantRegroupementEcartProperty); }
			set { SetValue(MontantRegroupementEcartProperty, value); }
		}
	
		/// <summary>
		/// Montant charges CA début
		/// </summary>
		public decimal? MontantChgeCADebut
		{
			get { return GetValue(MontantChgeCADebutProperty); }
			set { SetValue(MontantChgeCADebutProperty, value); }
		}
	
		/// <summary>
		/// Montant charges AP début
		/// </summary>
		public decimal? MontantChgeAPDebut
		{
			get { return GetValue(MontantChgeAPDebutProperty); }
			set { SetValue(MontantChgeAPDebutProperty, value); }
		}
	
		/// <summary>
		/// Montant charges nettes
		/// </summary>
		public decimal? MontantChargesNettes
		{
			get { return GetValue(MontantChargesNettesProperty); }
			set { SetValue(MontantChargesNettesProperty, value); }
		}
	
		/// <summary>
		/// Montant écart à mettre en charges
		/// </summary>
		public decimal? MontantEcart
		{
			get { return GetValue(MontantEcartProperty); }
			set { SetValue(MontantEcartProperty, value); }
		}
	
		/// <summary>
		/// Montant des loyers payés sur la période
		/// </summary>
		public decimal? MontantLoyersPeriode
		{
			get { return GetValue(MontantLoyersPeriodeProperty); }
			set { SetValue(MontantLoyersPeriodeProperty, value); }
		}
	
		/// <summary>
		/// Montant TVA du CAP
		/// </summary>
		public decimal? MontantTVAsurCAP
		{
			get { return GetValue(MontantTVAsurCAPProperty); }
			set { SetValue(MontantTVAsurCAPProperty, value); }
		}
	
		/// <summary>
		/// Indique si le montant des charges début d'exercice est modifiable
		/// </summary>
		public bool IsMontantChargesDebutExerciceModifiable
		{
			// Stored value set from outside this class; it is independent of
			// RightTypeChargeDebutExercice, which is computed from module and contract state.
			get { return GetValue(IsMontantChargesDebutExerciceModifiableProperty); }
			set { SetValue(IsMontantChargesDebutExerciceModifiableProperty, value); }
		}
	
		/// <summary>
		/// Radical
		/// </summary>
		public string Radical
		{
			get { return GetValue(RadicalProperty); }
			set { SetValue(RadicalProperty, value); }
		}
	
		/// <summary>
		/// Nature de la charge
		/// </summary>
		public EnumTypeChargeContrat NatureCharge
		{
			get { return GetValue(NatureChargeProperty); }
			set { SetValue(NatureChargeProperty, value); }
		}
	
		/// <summary>
		/// détail d'une ligne de cloture
		/// </summary>
		public ListView<DetailClotureConsultationContratVisuelView> DetailsCloture
		{
			get { return GetValue(DetailsClotureProperty); }
		}
	
		/// <summary>
		/// couleur du montant écart
		/// </summary>
		[DependOn("MontantEcart")]
		public SolidColorBrush MontantEcartBrush
		{
			get
			{
				// Uses a lifted nullable comparison, so a null MontantEcart also differs from 0
				// and gets the resource brush; only an exact zero falls back to black.
				// FindResource throws when the key is absent from the application's resources.
				return MontantEcart != 0
						   ? (SolidColorBrush)Application.Current.FindResource("xKeyBrushForegroundConsultationEcartLigne")
						   : Brushes.Black;
			}
		}

		/// <summary>
		/// The as-cast yields null when the base module is of another type, and Contrat and
		/// RightTypeChargeDebutExercice then throw on dereference, so the line must belong to a
		/// ConsultationContratsModule.
		/// </summary>
		public ConsultationContratsModule Module { get { return base.Module as ConsultationContratsModule; } }

		/// <summary>
		/// Second name for the same module, used as the first segment of the DependOn paths on
		/// RightTypeChargeDebutExercice.
		/// </summary>
		public ConsultationContratsModule ModuleConsultationContrats { get { return Module; } }

		/// <summary>
		/// Runs once before first use of the type; static field initializers have already run by
		/// then, so the descriptors exist when the handler and rules are attached.
		/// </summary>
		static LigneClotureConsultationContratVisuelView()
		{
			IntialiserEvenementsGlobaux();
			InitialiserRulesSaisie();
		}

		/// <summary>
		/// Initialise les rules de saisie sur les propriétés
		/// </summary>
		private static void InitialiserRulesSaisie()
		{
			// Applies ComptaViewHelper's positive-amount setup to every decimal? amount
			// descriptor, so the rule holds for all instances of this view.
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantCAPProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantCCAProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantChargesComptabiliteProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantChgeCADebutProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantChgeAPDebutProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantChargesNettesProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantEcartProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantLoyersPeriodeProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantRegroupementComptabiliteProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantRegroupementContratProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantRegroupementEcartProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantRegroupementComptabiliteProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantTVAsurCAPProperty);
		}

		public static bool VerifierAfficherDetailPossible(LigneClotureConsultationContratVisuelView ligneClotureConsultationContratVisuelView)
		{
			// Short-circuit order matters: the null test guards both later calls. Details open
			// only for a line with no current violation and at least one detail entry; an empty
			// DetailsCloture returns false.
			return ligneClotureConsultationContratVisuelView != null
		           && ligneClotureConsultationContratVisuelView.HasViolation() == false
		           && ligneClotureConsultationContratVisuelView.DetailsCloture.Any();
		}

		/// <summary>
		/// Calcule les droits pour le montant des charges début d'exercice
		/// </summary>
		[DependOn("ModuleConsultationContrats.EstExerciceActif")]
		[DependOn("ModuleConsultationContrats.EtatVisaModule")]
		[DependOn("Contrat.IsVisaPose")]
		[DependOn("Contrat.DateRealisation")]
		[DependOn("ModuleConsultationContrats.Filtre.DateDebut")]
		public RightType RightTypeChargeDebutExercice
		{
			get
			{
				// ReadOnly needs four conditions together: the module's exercise is active, the
				// module visa state is not Confirmer, no visa is set on the contract, and
				// DateHelper reports the contract's realisation date as earlier than the filter
				// start date. Every other combination gives Update, including every case where the
				// outer test fails.
				if (ModuleConsultationContrats.EstExerciceActif
				    && ModuleConsultationContrats.EtatVisaModule != EnumTypeVisa.Confirmer
				    && Contrat.IsVisaPose == false)
				{
					// Example: active exercise, module visa pending, contract without visa,
					// realisation date before the filter's start date: this test passes and the
					// right is ReadOnly. Move the realisation date on or after the start date and
					// the same line gets Update.
					if (DateHelper.IsLessThan(
						    Contrat.DateRealisation,
						    ModuleConsultationContrats.Filtre.DateDebut))
					{
						return RightType.ReadOnly;
					}

					return RightType.Update;
				}

				return RightType.Update;
			}
		}

		public string CompteRegroupement
		{
			get
			{
				// Concatenates account and label with one space, e.g. Compte "6132" and
				// LibelleCompte "Locations" give "6132 Locations"; a null part counts as an empty
				// string, leaving a lone leading or trailing space.
				return Compte + " " + LibelleCompte;
			}
		}

		public string TypeRegroupement
		{
			get
			{
				// Display text for the charge nature comes from EnumHelper's resource lookup on
				// the enum value, not from the enum name itself.
				return EnumHelper.GetResourceString(NatureCharge);
			}
		}

		/// <summary>
		/// Public flag that the Validating handler sets to true; nothing in this class sets it back
		/// to false.
		/// </summary>
		public bool IsEventValidatedCalled { get; set; }

		/// <summary>
		/// Cache for the Contrat lookup, tied to the ContratId it was fetched for.
		/// </summary>
		private ContratConsultationContratVisuelView _contratOld;

		public ContratConsultationContratVisuelView Contrat
		{
			get
			{
				// Looks the contract up again when nothing is cached or the cached contract's id
				// no longer matches ContratId, so changing ContratId on a reused line is picked up
				// on the next read instead of returning the old contract.
				if (_contratOld == null ||
				    !_contratOld.ContratId.Equals(ContratId))
				{
					// First throws when Module.Contrats has no contract with this id, so every
					// line's ContratId must refer to a contract already loaded in the module.
					_contratOld = Module.Contrats.First(c => GuidHelper.IsEqual(c.ContratId, this.ContratId));
				}

				return _contratOld;
			}
		}

		private static void IntialiserEvenementsGlobaux()
		{
			// Subscribed once from the static constructor, so one handler serves every instance,
			// and the event arguments identify which line is being validated.
			LigneClotureConsultationContratVisuelViewInstance.Validating += LigneClotureConsultationContratVisuelViewInstance_Validating;
		}

		static void LigneClotureConsultationContratVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView> e)
		{
			// Marks the line being validated through e.EntityView; the sender is not used.
			e.EntityView.IsEventValidatedCalled = true;
		}
	}
}
