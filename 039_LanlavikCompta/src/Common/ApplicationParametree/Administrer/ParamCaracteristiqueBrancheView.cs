/*
 * Wraps a ParamCaracteristiqueBranche entity for editing and adds view-only values that are either
 * derived from the entity or written back into it. The static constructor subscribes static
 * handlers once for the type; each handler reaches the affected view through e.EntityView. On
 * initialization, the display names are read from the Std or Dom NomAffiche reference, chosen by
 * whether the active perimetre is standard, and later name edits flow back into those references.
 * Two display dates mirror each other under a shared re-entrancy flag. Validation checks the
 * required name, the complementary screen and the ZoneParametrage through a verification service,
 * and computed properties query the selected screen for an event.
 */
using System;
using System.Linq.Expressions;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// View provides a specific representation of data in the business entity <see cref="ParamCaracteristiqueBranche"/>, or a part thereof.
	/// </summary>
	/// <remarks>View provides change tracking and business rules validation.</remarks>
	public class ParamCaracteristiqueBrancheView : EntityViewBase<ParamCaracteristiqueBranche>
	{
		/// <summary>
		/// Re-entrancy flag shared by the two start-date Changed handlers. While one handler writes
		/// the other display property, the flag is true, so the second handler's Changed call
		/// returns at once instead of writing back and looping.
		/// </summary>
		private bool _modificationDateEnCours = false;

		#region Properties

		/// <summary>
		/// Represents the <see cref="DateFinApplication"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, DateTime?> DateFinApplicationProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, DateTime?>("DateFinApplication");

		/// <summary>
		/// Represents the <see cref="DateDebutApplicationPourAffichage"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, DateTime?> DateDebutApplicationPourAffichageProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, DateTime?>("DateDebutApplicationPourAffichage");

		/// <summary>
		/// Represents the <see cref="DateDebutApplicationMillesimePourAffichage"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, int?> DateDebutApplicationMillesimePourAffichageProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, int?>("DateDebutApplicationMillesimePourAffichage");

		/// <summary>
		/// Represents the <see cref="NomAAfficher"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, string> NomAAfficherProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, string>("NomAAfficher", ViewPropertyOptions.None);

		/// <summary>
		/// Get or set the value for the <see cref="NomPourPerimetreOrigine"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, string> NomPourPerimetreOrigineProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, string>("NomPourPerimetreOrigine");

		/// <summary>
		/// Get or set the value for the <see cref="NomModifiablePourPerimetreEnCours"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, string> NomModifiablePourPerimetreEnCoursProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, string>("NomModifiablePourPerimetreEnCours", ViewPropertyOptions.None);

		/// <summary>
		/// Get or set the value for the <see cref="PerimetreIdEnCours"/> property.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, Guid> PerimetreIdEnCoursProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, Guid>("PerimetreIdEnCours");

		/// <summary>
		/// Représente la propriété EstMillesime.
		/// </summary>
		public static readonly ViewValueProperty<ParamCaracteristiqueBrancheView, bool> EstMillesimeProperty = new ViewValueProperty<ParamCaracteristiqueBrancheView, bool>("EstMillesime");

		/// <summary>
		/// Gets or sets the value for the DateFinApplication property.
		/// </summary>
		public DateTime? DateFinApplication
		{
			// DateFinApplication is declared as a view value property, unlike the entity-mapped
			// properties further down; DateFinApplicationMillesimePourAffichage derives its year
			// from it.
			get { return GetValue<DateTime?>(DateFinApplicationProperty); }
			set { SetValue(DateFinApplicationProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the DateDebutApplicationPourAffichage property.
		/// </summary>
		public DateTime? DateDebutApplicationPourAffichage
		{
			// Setting this runs DateDebutApplicationPourAffichageProperty_Changed, which copies
			// the year into DateDebutApplicationMillesimePourAffichage.
			get { return GetValue<DateTime?>(DateDebutApplicationPourAffichageProperty); }
			set { SetValue(DateDebutApplicationPourAffichageProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the DateDebutApplicationMillesimePourAffichage property.
		/// </summary>
		public int? DateDebutApplicationMillesimePourAffichage
		{
			// Setting this year runs DateDebutApplicationMillesimePourAffichageProperty_Changed,
			// which turns it into January 1 of that year in DateDebutApplicationPourAffichage; for
			// example, 2024 gives 2024-01-01.
			get { return GetValue<int?>(DateDebutApplicationMillesimePourAffichageProperty); }
			set { SetValue(DateDebutApplicationMillesimePourAffichageProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the NomAAfficher property.
		/// </summary>
		public string NomAAfficher
		{
			// A change here is copied by NomAAfficherProperty_Changed into the Titre of the Std or
			// Dom reference without putting that reference into edit state.
			get { return GetValue<string>(NomAAfficherProperty); }
			set { SetValue(NomAAfficherProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the NomPourPerimetreOrigine property.
		/// </summary>
		public string NomPourPerimetreOrigine
		{
			// Filled only outside a standard perimetre, with the Std title, so the name from the
			// origin perimetre can be shown next to the editable one.
			get { return GetValue<string>(NomPourPerimetreOrigineProperty); }
			set { SetValue(NomPourPerimetreOrigineProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the NomModifiablePourPerimetreEnCours property.
		/// </summary>
		public string NomModifiablePourPerimetreEnCours
		{
			// This is the name the user edits, and the property on which the missing-name error is
			// reported. A change puts the Std or Dom reference into edit state and sets its Titre,
			// creating the Dom identity when needed.
			get { return GetValue<string>(NomModifiablePourPerimetreEnCoursProperty); }
			set { SetValue(NomModifiablePourPerimetreEnCoursProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the PerimetreIdEnCours property.
		/// </summary>
		public Guid PerimetreIdEnCours
		{
			// Set during initialization from the active perimetre id of the default UI context.
			get { return GetValue<Guid>(PerimetreIdEnCoursProperty); }
			set { SetValue(PerimetreIdEnCoursProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la propriété EstMillesime.
		/// </summary>
		public bool EstMillesime
		{
			// Updated only during initialization when DateDebutApplication is set and the parent
			// view is a ParamBrancheView; otherwise it keeps its previous value.
			get { return GetValue<bool>(EstMillesimeProperty); }
			set { SetValue(EstMillesimeProperty, value); }
		}

		/// <summary>
		/// Represents the <see cref="DateFinApplicationMillesimePourAffichage"/> property.
		/// </summary>
		[DependOn("DateFinApplication")]
		public int? DateFinApplicationMillesimePourAffichage
		{
			get
			{
				// A null end date gives a null year; otherwise only the year is kept, so
				// 2025-06-30 gives 2025. The DependOn attribute ties this value to
				// DateFinApplication.
				if (DateFinApplication == null)
				{
					return null;
				}

				return DateFinApplication.Value.Year;
			}
		}

        #endregion

		#region Entity properties

		/// <summary>
		/// Instance-level property whose Validating, Initialized and SetDefaultValues events are
		/// subscribed in the static constructor.
		/// </summary>
		public static readonly EntityInstanceProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> ParamCaracteristiqueBrancheViewInstance = new EntityInstanceProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>();

		/// <summary>
		/// The entity properties below map to entity members named by their string argument; their
		/// getters and setters go through GetValue and SetValue like the view values.
		/// </summary>
		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid> IdProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid>("Id");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, EnumEtatBranche> ForcageEtatBrancheProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, EnumEtatBranche>("ForcageEtatBranche");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> InfoBulleDesactiveeProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string>("InfoBulleDesactivee");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid?> EcranComplementaireIdProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid?>("EcranComplementaireId");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, EnumEcranModeOuverture> EcranComplementaireModeOuvertureProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, EnumEcranModeOuverture>("EcranComplementaireModeOuverture");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, bool?> EstBrancheViseeSiBFViseeProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, bool?>("EstBrancheViseeSiBFVisee");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid?> EcranIdProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid?>("EcranId");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?> DateDebutApplicationProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?>("DateDebutApplication");

		/// <summary>
		/// Reference to the NomAffiche that holds the branch name for a non-standard perimetre; Std
		/// below holds the standard name.
		/// </summary>
		public static readonly EntityReferenceProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, NomAffiche, NomAfficheView> BrancheNomAfficheDomProperty = new EntityReferenceProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, NomAffiche, NomAfficheView>("BrancheNomAfficheDom");

		public static readonly EntityReferenceProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, NomAffiche, NomAfficheView> BrancheNomAfficheStdProperty = new EntityReferenceProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, NomAffiche, NomAfficheView>("BrancheNomAfficheStd");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> ZoneLibreProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string>("ZoneLibre");

		/// <summary>
		/// The text checked by VerifierSyntaxeEtCleZoneParametrage during validation; a problem is
		/// reported on this property as FormatInvalide.
		/// </summary>
		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> ZoneParametrageProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string>("ZoneParametrage");

		public static readonly EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> FonctionnaliteCodeProperty = new EntityValueProperty<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string>("FonctionnaliteCode");

		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		public EnumEtatBranche ForcageEtatBranche
		{
			get { return GetValue<EnumEtatBranche>(ForcageEtatBrancheProperty); }
			set { SetValue(ForcageEtatBrancheProperty, value); }
		}

		public string InfoBulleDesactivee
		{
			get { return GetValue<string>(InfoBulleDesactiveeProperty); }
			set { SetValue(InfoBulleDesactiveeProperty, value); }
		}

		public Guid? EcranComplementaireId
		{
			get { return GetValue<Guid?>(EcranComplementaireIdProperty); }
			set { SetValue(EcranComplementaireIdProperty, value); }
		}

		public EnumEcranModeOuverture EcranComplementaireModeOuverture
		{
			get { return GetValue<EnumEcranModeOuverture>(EcranComplementaireModeOuvertureProperty); }
			set { SetValue(EcranComplementaireModeOuvertureProperty, value); }
		}

		public bool? EstBrancheViseeSiBFVisee
		{
			get { return GetValue<bool?>(EstBrancheViseeSiBFViseeProperty); }
			set { SetValue(EstBrancheViseeSiBFViseeProperty, value); }
		}

		public Guid? EcranId
		{
			get { return GetValue<Guid?>(EcranIdProperty); }
			set { SetValue(EcranIdProperty, value); }
		}

		public DateTime? DateDebutApplication
		{
			get { return GetValue<DateTime?>(DateDebutApplicationProperty); }
			set { SetValue(DateDebutApplicationProperty, value); }
		}

		/// <summary>
		/// Read-only here; SetDefaultValues assigns the reference on the new entity. Initialization
		/// and validation handle a null reference, and validation also handles an empty Titre.
		/// </summary>
		public NomAfficheView BrancheNomAfficheDom
		{
			get { return GetValue<NomAfficheView>(BrancheNomAfficheDomProperty); }
		}

		public NomAfficheView BrancheNomAfficheStd
		{
			get { return GetValue<NomAfficheView>(BrancheNomAfficheStdProperty); }
		}

		public string ZoneLibre
		{
			get { return GetValue<string>(ZoneLibreProperty); }
			set { SetValue(ZoneLibreProperty, value); }
		}

		public string ZoneParametrage
		{
			get { return GetValue<string>(ZoneParametrageProperty); }
			set { SetValue(ZoneParametrageProperty, value); }
		}

		public string FonctionnaliteCode
		{
			get { return GetValue<string>(FonctionnaliteCodeProperty); }
			set { SetValue(FonctionnaliteCodeProperty, value); }
		}

		#endregion

        #region Events

        /// <summary>
        /// These handlers are wired once per type because they are static and reach the view
        /// through e.EntityView, the view whose event fired. The handlers that need the view's own
        /// state, such as the date re-entrancy flag, read it on e.EntityView.
        /// </summary>
        static ParamCaracteristiqueBrancheView()
		{
			NomModifiablePourPerimetreEnCoursProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string>>(NomModifiablePourPerimetreEnCoursProperty_Changed);
			ParamCaracteristiqueBrancheViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>>(ParamCaracteristiqueBrancheViewInstance_Validating);
			ParamCaracteristiqueBrancheViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>>(ParamCaracteristiqueBrancheViewInstance_Initialized);
			ParamCaracteristiqueBrancheViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView>>(ParamCaracteristiqueBrancheViewInstance_SetDefaultValues);
			// The two date handlers are subscribed as a pair, and each one writes the property the
			// other watches, so both rely on _modificationDateEnCours to stop after one round.
			DateDebutApplicationMillesimePourAffichageProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, int?>>(DateDebutApplicationMillesimePourAffichageProperty_Changed);
			DateDebutApplicationPourAffichageProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?>>(DateDebutApplicationPourAffichageProperty_Changed);
			NomAAfficherProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string>>(NomAAfficherProperty_Changed);
		}

		/// <summary>
		/// Nothing is set here; defaults come from the SetDefaultValues handler and display values
		/// from the Initialized handler.
		/// </summary>
		public ParamCaracteristiqueBrancheView()
		{
		}

		/// <summary>
		/// Handles the Validating event of the entity instance.
		/// </summary>
		private static void ParamCaracteristiqueBrancheViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
		{
			// In a standard perimetre, the Std title is required. Elsewhere, either a Std or a Dom
			// title is enough. For example, a non-standard perimetre with Std titled "X" and Dom
			// null raises no error. The error is attached to NomModifiablePourPerimetreEnCours,
			// the field the user edits.
			if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
			{
				if (e.EntityView.BrancheNomAfficheStd == null || String.IsNullOrEmpty(e.EntityView.BrancheNomAfficheStd.Titre))
				{
					e.EntityView.CheckBusinessError(() => e.EntityView.NomModifiablePourPerimetreEnCours, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
				}
			}
			else
			{
				if (e.EntityView.BrancheNomAfficheStd == null || String.IsNullOrEmpty(e.EntityView.BrancheNomAfficheStd.Titre))
				{
					if (e.EntityView.BrancheNomAfficheDom == null || String.IsNullOrEmpty(e.EntityView.BrancheNomAfficheDom.Titre))
					{
						e.EntityView.CheckBusinessError(() => e.EntityView.NomModifiablePourPerimetreEnCours, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
					}
				}
			}

			// Any opening mode other than Aucun needs a complementary screen, so a missing
			// EcranComplementaireId is reported as required data.
			if (e.EntityView.EcranComplementaireModeOuverture != EnumEcranModeOuverture.Aucun)
			{
				if (e.EntityView.EcranComplementaireId == null)
				{
					e.EntityView.CheckBusinessError(() => e.EntityView.EcranComplementaireId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
				}
			}

            //Vérification que le paramétrage fait par l'utilisateur est conforme à la CFC
            var erreur = e.EntityView.VerifierSyntaxeEtCleZoneParametrage(e.EntityView);
            // An empty or whitespace result means the ZoneParametrage is accepted; any other text
            // is used as the message of a FormatInvalide error on ZoneParametrage.
            if (!string.IsNullOrWhiteSpace(erreur))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ZoneParametrage, BusinessErrorKindsApplicationParametree.FormatInvalide, erreur);
            }

        }
		/// <summary>
		/// A Cancel trigger skips the work so that the names and dates already being edited are not
		/// overwritten. Every other trigger recomputes the current scope and the display names.
		/// </summary>
		private static void ParamCaracteristiqueBrancheViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
		{
			// Delegates to an instance method so the initialization code can use the view's
			// members through this.
			e.EntityView.InitialiserNomsEtPerimetre(e);
		}

		private void InitialiserNomsEtPerimetre(EntityInstancePropertyInitializedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
			{
				return;
			}

			// Each time this runs, not only on first load, it copies the current active perimetre
			// id.
			PerimetreIdEnCours = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
			// Standard perimetres show the Std title, others the Dom title, with an empty string
			// when the reference is missing. The assignment goes through SetValue, so
			// NomAAfficherProperty_Changed may run and write the same value back into that
			// reference's Titre.
			if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
			{
				NomAAfficher = this.BrancheNomAfficheStd != null ? this.BrancheNomAfficheStd.Titre : String.Empty;
			}
			else
			{
				NomAAfficher = this.BrancheNomAfficheDom != null ? this.BrancheNomAfficheDom.Titre : String.Empty;
			}

			// Outside a standard perimetre, the editable name prefers the Dom title and falls back
			// to the Std title. For example, with Dom null and Std titled "Ventes", both
			// NomPourPerimetreOrigine and NomModifiablePourPerimetreEnCours become "Ventes".
			if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
			{
				NomModifiablePourPerimetreEnCours = this.BrancheNomAfficheStd != null ? this.BrancheNomAfficheStd.Titre : String.Empty;
			}
			else
			{
				NomPourPerimetreOrigine = this.BrancheNomAfficheStd != null ? this.BrancheNomAfficheStd.Titre : String.Empty;
				NomModifiablePourPerimetreEnCours = this.BrancheNomAfficheDom != null ? this.BrancheNomAfficheDom.Titre : (this.BrancheNomAfficheStd != null ? this.BrancheNomAfficheStd.Titre : String.Empty);
			}

			//Si la caractéristique est liée à une date ==> on positionne le flag pour dire que la date est une date millesimée
			if (DateDebutApplication != null)
            {
				// The date kind comes from the parent branch; without a ParamBrancheView parent,
				// EstMillesime is left as it was.
				ParamBrancheView laVueBranche = ParentView as ParamBrancheView;
                if (laVueBranche != null)
                {
                    EstMillesime = laVueBranche.TypeDateApplication == EnumTypeDateApplication.Millesime;
				}
			}
		}

		#endregion

		#region Methods

		private static void ParamCaracteristiqueBrancheViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView> e)
		{
			// A new characteristic gets a fresh Id. The Std NomAffiche is always created, and the
			// Dom one is created only outside a standard perimetre, so the name handlers find the
			// reference they write to.
			e.NewEntity.Id = Guid.NewGuid();
			if (!VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
			{
				e.NewEntity.BrancheNomAfficheDom = new NomAffiche();
			}
			e.NewEntity.BrancheNomAfficheStd = new NomAffiche();
		}

		private static void DateDebutApplicationMillesimePourAffichageProperty_Changed(object sender,
			UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, int?>
				e)
		{
			// Trace for a year of 2023: the flag becomes true, and the display date becomes
			// 2023-01-01. The date handler sees the flag and returns, and the finally block clears
			// the flag even if the setter throws. The cast to int is reached only after the null
			// check.
			if (e.EntityView._modificationDateEnCours == false)
			{
				try
				{
					e.EntityView._modificationDateEnCours = true;
					e.EntityView.DateDebutApplicationPourAffichage = e.CurrentValue == null
						? (DateTime?)null
						: new DateTime((int)e.CurrentValue, 1, 1);
				}
				finally
				{
					e.EntityView._modificationDateEnCours = false;
				}
			}
		}

		private static void DateDebutApplicationPourAffichageProperty_Changed(object sender,
			UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, DateTime?>
				e)
		{
			// A date of 2023-07-14 sets the year to 2023. Because the flag blocks the reverse
			// handler, the date keeps July 14 instead of being reset to January 1. A null date
			// gives a null year.
			if (e.EntityView._modificationDateEnCours == false)
			{
				try
				{
					e.EntityView._modificationDateEnCours = true;
					e.EntityView.DateDebutApplicationMillesimePourAffichage = e.CurrentValue == null ? (int?)null : e.CurrentValue.Value.Year;
				}
				finally
				{
					e.EntityView._modificationDateEnCours = false;
				}
			}
		}

		private static void NomAAfficherProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> e)
		{
			// SetValueWithoutEdit writes the title without starting an edit. The name edited by
			// the user goes through NomModifiablePourPerimetreEnCoursProperty_Changed instead,
			// which calls CheckEditState.
			if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
			{
				e.EntityView.BrancheNomAfficheStd.SetValueWithoutEdit(NomAfficheView.TitreProperty, e.CurrentValue);
			}
			else
			{
				e.EntityView.BrancheNomAfficheDom.SetValueWithoutEdit(NomAfficheView.TitreProperty, e.CurrentValue);
			}
		}

		private static void NomModifiablePourPerimetreEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> e)
		{
			// In a standard perimetre, the user's edit goes into the Std name after
			// CheckEditState.
			if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
			{
				e.EntityView.BrancheNomAfficheStd.CheckEditState();
				e.EntityView.BrancheNomAfficheStd.Titre = e.CurrentValue;
			}
			else
			{
				e.EntityView.BrancheNomAfficheDom.CheckEditState();
				// When the Dom name has no Id yet, as with the empty NomAffiche created by
				// SetDefaultValues, it is given its identity before the title is set. This means a
				// new Guid, the active perimetre, this characteristic's Id as ElementId and the
				// Parametrage type.
				if (e.EntityView.BrancheNomAfficheDom.Id.IsNullOrEmpty())
				{
					e.EntityView.BrancheNomAfficheDom.Id = Guid.NewGuid();
					e.EntityView.BrancheNomAfficheDom.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
					e.EntityView.BrancheNomAfficheDom.ElementId = e.EntityView.Id;
					e.EntityView.BrancheNomAfficheDom.TypeNomAffiche = EnumTypeNomAffiche.Parametrage;
				}
				e.EntityView.BrancheNomAfficheDom.Titre = e.CurrentValue;
			}
		}

		#endregion

		#region Methodes Ajoutées
		/// <summary>
		/// Savoir si le paramétrage de la zone de paramétrage est conforme à ce qui est attendu (syntaxe et clé de vérification) et retourner le message résultat de l'analyse.
		/// </summary>
		/// <param name="param">La caractéristique de la branche en cours d'ajout ou de modification.</param>
		/// <returns>Le message d'erreur donnant les raisons pour lesquelles la zone de paramétrage n'est pas correcte ou une chaîne vide si le paramétrage est correct.</returns>
		private string VerifierSyntaxeEtCleZoneParametrage(ParamCaracteristiqueBrancheView param)
		{
			// An empty result is how the caller learns that no problem was found.
			string resultat = string.Empty;
			string arbreNom = string.Empty;

            // The tree name is used only in the message. It stays empty when the module is not a
            // DevelopperApplicationModule, has no ArbreIdEnCours, or the tree lookup fails or
            // returns no value.
            DevelopperApplicationModule dev = Module as DevelopperApplicationModule;
			if (dev != null && dev.ArbreIdEnCours != null)
			{
				BusinessResult<ParamArbreSimplifie> resultArbre = this.Module.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirArbre((Guid)dev.ArbreIdEnCours, null);
				if (CheckBusinessResult(resultArbre) && resultArbre.Value != null)
				{
					arbreNom = resultArbre.Value.Titre;
				}
			}

			// Without an EcranId, no check runs and the empty result is returned. A failed screen
			// lookup gives the same result.
			if (param.EcranId != null)
			{
				BusinessResult<ParamEcran> resultEcran = this.Module.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran((Guid)param.EcranId, null);
				if (CheckBusinessResult(resultEcran) && resultEcran.Value != null)
				{
					IVerificationZoneParametrageService verifZoneService =
						ServiceProviderHelper<IVerificationZoneParametrageService>.Instance;
					// The service checks the text against the screen, given the authorized
					// perimetre ids and the active perimetre. A non-empty reply becomes a resource
					// message filled with the display name, the tree name, the screen title and
					// the service's own text.
					BusinessResult<string> result =
						verifZoneService.VerifierZoneParametragePourEcran((Guid)param.EcranId, param.ZoneParametrage,
							ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
					if (CheckBusinessResult(result) && !string.IsNullOrWhiteSpace(result.Value))
					{
						resultat = ApplicationResources.Instance.GetString(
							"ApplicationParametree.Administrer.VerificationZoneParametrage.MsgCompletValidationCaracteristiqueBranche", param.NomAAfficher,
							arbreNom, resultEcran.Value.Titre, result.Value);
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Gets a value indicating whether the selected screen contains an event.
		/// </summary>
		/// <value><b>true</b> if [Ecran Contient Evenement]; otherwise, <b>false</b>.</value>
		[DependOn("EcranId")]
		public bool EcranContientEvenement
		{
			get
			{
				// False without an EcranId or when the screen lookup fails. Each read calls the
				// screen data provider again, and the two icon properties below each read this
				// value.
				bool contient = false;

				if (this.EcranId != null)
				{
					BusinessResult<ParamEcran> resultat =
						this.Module.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran((Guid)this.EcranId, null);
					if (this.CheckBusinessResult(resultat) && resultat.Value != null &&
					    resultat.Value.EcranContientEvenement)
					{
						contient = true;
					}
				}

				return contient;
			}
		}

		/// <summary>
		/// Used to determine Evenement Icone
		/// </summary>
		/// <remarks>The returned value contains the name of the icon to display in the table to report the presence of an event on the screen chosen for this characteristic.</remarks>
		/// <value>The Evenement Icone.</value>
		[DependOn("EcranContientEvenement")]
		public string IconeEvenement
		{
			get
			{
				if (this.EcranContientEvenement)
				{
					// The icon name is returned only when the screen has an event; null means no
					// icon is shown.
					return "IconeAutomatisation";
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the tooltip text shown when the selected screen contains an event.
		/// </summary>
		/// <value>The tooltip text, or <b>null</b> if the screen contains no event.</value>
		[DependOn("EcranContientEvenement")]
		public string IconeEvenementToolTip
		{
			get
			{
				if (this.EcranContientEvenement)
				{
					// The tooltip text is taken from the application resources; null when the
					// screen has no event, matching IconeEvenement.
					return ApplicationResources.Instance.GetString(
						"ApplicationParametree.Administrer.DevelopperApplicationForm.IconeEvenementToolTip");
				}
				return null;
			}
		}

		#endregion
	}
}
