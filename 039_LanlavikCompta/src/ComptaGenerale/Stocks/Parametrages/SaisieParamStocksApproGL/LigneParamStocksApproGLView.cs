/*
 * Holds an editable stock-parameter line for a LigneParamStocksApproGL entity, adding defaults, a
 * rule check, account lookup setup and field access rights around it. Field values live in the
 * base class and are read and written through the static property descriptors declared first. The
 * static constructor attaches the default-values handler once for the type. Each instance
 * constructor attaches handlers for the CompteEnCours change, for entity validation and for the
 * four account lookups. The rights properties make the category and account fields read-only until
 * the matching class code holds non-blank text.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL
{
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Rights;
	using System;
	using InitializeLookupModuleEventHandler = System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>;
	using CompteLookupModule = Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteIntervalleLookupModule, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.CompteView, string, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams, Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>;
	
	
	
	/// <summary>
	/// Each public property below is a thin wrapper over GetValue and SetValue with its descriptor,
	/// so this class keeps no values in its own fields.
	/// </summary>
	public class LigneParamStocksApproGLView : Lanlavik.Windows.Data.EntityViewBase<LigneParamStocksApproGL>
	{
		#region Properties descriptors

		/// <summary>
		/// Descriptor for the whole view rather than for one field: its SetDefaultValues event
		/// fills in a new entity and its Validating event runs the line rules.
		/// </summary>
		public static readonly EntityInstanceProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView> LigneParamStocksApproGLViewInstance = new EntityInstanceProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView>();
		/// <summary>
		/// Each value descriptor carries its property name as a string, which must match the
		/// wrapper property of the same name below; renaming one side alone breaks the link between
		/// GetValue, SetValue and that field.
		/// </summary>
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, int?> NumeroProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, int?>("Numero");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CodeCategorieStockMagasinProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CodeCategorieStockMagasin");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CompteDebutIntervalleProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CompteDebutIntervalle");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CompteFinIntervalleProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CompteFinIntervalle");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CodeClasseStockEnCoursProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CodeClasseStockEnCours");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CodeCategorieStockEnCoursProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CodeCategorieStockEnCours");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> LibelleVentilationEnCoursProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("LibelleVentilationEnCours");
		/// <summary>
		/// The two split flags are nullable, so a line can hold no answer as well as true or false.
		/// </summary>
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, bool?> EstEclateLigneStockMagasinProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, bool?>("EstEclateLigneStockMagasin");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, bool?> EstEclateLigneStockEnCoursProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, bool?>("EstEclateLigneStockEnCours");
		/// <summary>
		/// These four enum fields get their starting values from the default-values handler, not
		/// from the enum's zero value.
		/// </summary>
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeDateVentilStocks> TypeDateVentilStocksProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeDateVentilStocks>("TypeDateVentilStocks");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeQteVentilStocks> TypeQteVentilStocksProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeQteVentilStocks>("TypeQteVentilStocks");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeRepriseQteVentilStocks> TypeRepriseQteVentilStocksProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeRepriseQteVentilStocks>("TypeRepriseQteVentilStocks");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeVentilationStocks> TypeVentilationStocksProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Stocks.Enumerations.TypeVentilationStocks>("TypeVentilationStocks");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CompteEnCoursProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CompteEnCours");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CompteMagasinProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CompteMagasin");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CodeClasseStockMagasinProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CodeClasseStockMagasin");
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> CodeAxeProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>("CodeAxe");
		/// <summary>
		/// Guid is not nullable, so a line with no dossier set reads Guid.Empty rather than null.
		/// </summary>
		public static readonly EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Guid> DossierIdProperty = new EntityValueProperty<LigneParamStocksApproGL, LigneParamStocksApproGLView, Guid>("DossierId");

		#endregion

		#region Initializer

		/// <summary>
		/// A static constructor runs once per type, so the default-values handler is attached a
		/// single time however many views are created.
		/// </summary>
		static LigneParamStocksApproGLView()
		{
            // Subscribing to events on lookups
            LigneParamStocksApproGLViewInstance.SetDefaultValues +=
				new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView>>(
			LigneParamStocksApproGLViewInstance_SetDefaultValues);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LigneParamStocksApproGLView"/> class.
		/// </summary>
		public LigneParamStocksApproGLView()
		{
			// The descriptor is static but the handler belongs to this instance, which is why the
			// subscription happens here rather than in the static constructor.
			CompteEnCoursProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView, string>>(CompteEnCoursProperty_Changed);

			// Hooks the rule check into validation of the instance so a line that breaks the rules
			// is reported before the update completes.
			LigneParamStocksApproGLViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView>>(
				this.LigneParamStocksApproGLViewInstance_Validating);
			// Lookup events are keyed by the descriptor of the field they fill, so each account
			// field gets its own Initialize handler. The four handlers set the same options,
			// except for the completion character of the interval end.
			CompteLookupModule.LookupEvents[CompteDebutIntervalleProperty].Initialize += new InitializeLookupModuleEventHandler(CompteDebutIntervalleProperty_Initialize);
			CompteLookupModule.LookupEvents[CompteFinIntervalleProperty].Initialize += new InitializeLookupModuleEventHandler(CompteFinIntervalleProperty_Initialize);
            CompteLookupModule.LookupEvents[CompteMagasinProperty].Initialize += new InitializeLookupModuleEventHandler(CompteMagasinProperty_Initialize);
			CompteLookupModule.LookupEvents[CompteEnCoursProperty].Initialize += new InitializeLookupModuleEventHandler(CompteEnCoursProperty_Initialize);
		}
        #endregion

		#region Instructions


		#region CompteProperty_Changed

		/// <summary>
		/// Fills in a default label for the in-progress breakdown the first time an account is
		/// entered in CompteEnCours.
		/// </summary>
		private void CompteEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView, string> e)
		{
			// Acts only on the change from empty to filled. For example, null to "3310" writes the
			// label, while "3310" to "3350" keeps any label the user typed. Clearing the account
			// also leaves the label in place.
			if (!string.IsNullOrEmpty(e.CurrentValue)
				&& string.IsNullOrEmpty(e.OldValue))
			{
				// The label text is read from application resources, so its wording depends on the
				// resource set loaded at run time.
				SetValueWithoutEdit(LibelleVentilationEnCoursProperty, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGLForm.LibelleEnCoursParDefaut"));
			}
		}
		#endregion

		#region CompteProperty_Initialize

		/// <summary>
		/// Prepares the account lookup for CompteMagasin each time it is initialised, before the
		/// user picks a value.
		/// </summary>
		private void CompteMagasinProperty_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
		{
			// Accepts a typed code even when no matching account exists. Manual creation,
			// automatic creation and the etalon handling all stay off.
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.AutoriseCreationManuelle = false;
			e.Params.ActiverGestionEtalon = false;
			e.Params.AutoriseCreationAutomatique = false;
			// Aucun is the completion setting used by three of the four lookups; only the interval
			// end uses a different one.
			e.Params.CaractereCompletion = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Aucun;

			// Filtre du dossier et de l'exercice en cours
			e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this.Module).DossierId;
			// Limits the lookup to the dossier from the UI context and to the default exercise of
			// the current dossier context. Both are read from the module inside the handler, so
			// each lookup initialisation uses the values current at that moment.
			e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
		}
		/// <summary>
		/// Same setup as the store account lookup, applied to the start of the account interval.
		/// </summary>
		void CompteDebutIntervalleProperty_Initialize(object sender,
			InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
		{
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.AutoriseCreationManuelle = false;
			e.Params.ActiverGestionEtalon = false;
			e.Params.AutoriseCreationAutomatique = false;
			e.Params.CaractereCompletion = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Aucun;

			// Filtre du dossier et de l'exercice en cours
			e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this.Module).DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
		}

		/// <summary>
		/// Same setup again, for CompteEnCours. The default label for this account is handled
		/// separately by the Changed handler above.
		/// </summary>
		void CompteEnCoursProperty_Initialize(object sender,
			InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
		{
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.AutoriseCreationManuelle = false;
			e.Params.ActiverGestionEtalon = false;
			e.Params.AutoriseCreationAutomatique = false;
			e.Params.CaractereCompletion = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Aucun;

			// Filtre du dossier et de l'exercice en cours
			e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this.Module).DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
		}

		/// <summary>
		/// Differs from the other three lookups only in its completion character, Est_Inf_A instead
		/// of Aucun, which applies to the end of the interval.
		/// </summary>
		void CompteFinIntervalleProperty_Initialize(object sender,
			InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
		{
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.AutoriseCreationManuelle = false;
			e.Params.ActiverGestionEtalon = false;
			e.Params.AutoriseCreationAutomatique = false;
			e.Params.CaractereCompletion = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Est_Inf_A;

			// Filtre du dossier et de l'exercice en cours
			e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this.Module).DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
		}


        /// <summary>
        /// Because this handler is static, it only writes to e.NewEntity and never touches a view
        /// instance.
        /// </summary>
        private static void LigneParamStocksApproGLViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView> e)
        {
            // The default axis code comes from a resource string that belongs to the analytic axis
            // parameter form, so both share the same value.
            e.NewEntity.CodeAxe = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamAxeForm.CodeAxeDefaut");
			// These four assignments decide how a fresh line is set up before any user input;
			// changing one changes every new line.
			e.NewEntity.TypeVentilationStocks = Stocks.Enumerations.TypeVentilationStocks.StocksParStructure;
			e.NewEntity.TypeQteVentilStocks = Stocks.Enumerations.TypeQteVentilStocks.QuantitePiece;
			e.NewEntity.TypeRepriseQteVentilStocks = Stocks.Enumerations.TypeRepriseQteVentilStocks.QuantiteStructureRestanteStockEnCours;
			e.NewEntity.TypeDateVentilStocks = Stocks.Enumerations.TypeDateVentilStocks.DateJournalLigne;
        }
		#endregion

		/// <summary>
		/// Validates the LigneParamStocksApproGLView.
		/// </summary>
		private void LigneParamStocksApproGLViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView> e)
		{
			// Checks the entity being updated, not the last saved one, so the rules see the
			// pending edits.
			Lanlavik.Data.BusinessResult res = LigneParamStocksApproGLRules.ControlerLigneParamStocksApproGL(e.EntityView.UpdatingEntity);
			// Hands the business result to the base class, which decides how a failed check stops
			// the update.
			this.CheckBusinessResult(res);
		}

        #endregion

		#region Droits d'accès

		/// <summary>
		/// The store category is editable only when CodeClasseStockMagasin has non-whitespace text.
		/// For example, null, "" or "  " give ReadOnly, while "A1" gives Update. DependOn names the
		/// property whose changes affect this right.
		/// </summary>
		[Lanlavik.Data.DependOn("CodeClasseStockMagasin")]
		public RightType DroitAccesCodeCategorieStockMagasin
		{
			get { return string.IsNullOrWhiteSpace(CodeClasseStockMagasin) ? RightType.ReadOnly : RightType.Update; }
		}

		/// <summary>
		/// Same rule for the in-progress category, driven by CodeClasseStockEnCours.
		/// </summary>
		[Lanlavik.Data.DependOn("CodeClasseStockEnCours")]
		public RightType DroitAccesCodeCategorieStockEnCours
		{
			get { return string.IsNullOrWhiteSpace(CodeClasseStockEnCours) ? RightType.ReadOnly : RightType.Update; }
		}

		/// <summary>
		/// The store account follows the same class code as the store category, so the two fields
		/// unlock together.
		/// </summary>
		[Lanlavik.Data.DependOn("CodeClasseStockMagasin")]
		public RightType DroitAccesCompteMagasin
		{
			get { return string.IsNullOrWhiteSpace(CodeClasseStockMagasin) ? RightType.ReadOnly : RightType.Update; }
		}

		/// <summary>
		/// The in-progress account unlocks together with its category, since both depend on
		/// CodeClasseStockEnCours.
		/// </summary>
		[Lanlavik.Data.DependOn("CodeClasseStockEnCours")]
		public RightType DroitAccesCompteEnCours
		{
			get { return string.IsNullOrWhiteSpace(CodeClasseStockEnCours) ? RightType.ReadOnly : RightType.Update; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Nullable, so a line can exist with no number assigned.
		/// </summary>
		public int? Numero
		{
			get { return GetValue<int?>(NumeroProperty); }
			set { SetValue<int?>(NumeroProperty, value); }
		}

		public string CodeCategorieStockMagasin
		{
			get { return GetValue<string>(CodeCategorieStockMagasinProperty); }
			set { SetValue<string>(CodeCategorieStockMagasinProperty, value); }
		}

		/// <summary>
		/// Start of the account interval. Its lookup uses no completion character.
		/// </summary>
		public string CompteDebutIntervalle
		{
			get { return GetValue<string>(CompteDebutIntervalleProperty); }
			set { SetValue<string>(CompteDebutIntervalleProperty, value); }
		}

		/// <summary>
		/// End of the account interval. Its lookup is the only one set to the Est_Inf_A completion.
		/// </summary>
		public string CompteFinIntervalle
		{
			get { return GetValue<string>(CompteFinIntervalleProperty); }
			set { SetValue<string>(CompteFinIntervalleProperty, value); }
		}

		/// <summary>
		/// A blank value here keeps both the in-progress category and the in-progress account
		/// read-only.
		/// </summary>
		public string CodeClasseStockEnCours
		{
			get { return GetValue<string>(CodeClasseStockEnCoursProperty); }
			set { SetValue<string>(CodeClasseStockEnCoursProperty, value); }
		}

		public string CodeCategorieStockEnCours
		{
			get { return GetValue<string>(CodeCategorieStockEnCoursProperty); }
			set { SetValue<string>(CodeCategorieStockEnCoursProperty, value); }
		}

		/// <summary>
		/// Written by the CompteEnCours change handler when that account is first filled; after
		/// that it keeps the user's text.
		/// </summary>
		public string LibelleVentilationEnCours
		{
			get { return GetValue<string>(LibelleVentilationEnCoursProperty); }
			set { SetValue<string>(LibelleVentilationEnCoursProperty, value); }
		}

		public bool? EstEclateLigneStockMagasin
		{
			get { return GetValue<bool?>(EstEclateLigneStockMagasinProperty); }
			set { SetValue<bool?>(EstEclateLigneStockMagasinProperty, value); }
		}

		public bool? EstEclateLigneStockEnCours
		{
			get { return GetValue<bool?>(EstEclateLigneStockEnCoursProperty); }
			set { SetValue<bool?>(EstEclateLigneStockEnCoursProperty, value); }
		}

		/// <summary>
		/// This enum and the next three receive their defaults in
		/// LigneParamStocksApproGLViewInstance_SetDefaultValues.
		/// </summary>
		public Stocks.Enumerations.TypeDateVentilStocks TypeDateVentilStocks
		{
			get { return GetValue<Stocks.Enumerations.TypeDateVentilStocks>(TypeDateVentilStocksProperty); }
			set { SetValue<Stocks.Enumerations.TypeDateVentilStocks>(TypeDateVentilStocksProperty, value); }
		}

		public Stocks.Enumerations.TypeQteVentilStocks TypeQteVentilStocks
		{
			get { return GetValue<Stocks.Enumerations.TypeQteVentilStocks>(TypeQteVentilStocksProperty); }
			set { SetValue<Stocks.Enumerations.TypeQteVentilStocks>(TypeQteVentilStocksProperty, value); }
		}

		public Stocks.Enumerations.TypeRepriseQteVentilStocks TypeRepriseQteVentilStocks
		{
			get { return GetValue<Stocks.Enumerations.TypeRepriseQteVentilStocks>(TypeRepriseQteVentilStocksProperty); }
			set { SetValue<Stocks.Enumerations.TypeRepriseQteVentilStocks>(TypeRepriseQteVentilStocksProperty, value); }
		}

		public Stocks.Enumerations.TypeVentilationStocks TypeVentilationStocks
		{
			get { return GetValue<Stocks.Enumerations.TypeVentilationStocks>(TypeVentilationStocksProperty); }
			set { SetValue<Stocks.Enumerations.TypeVentilationStocks>(TypeVentilationStocksProperty, value); }
		}

		/// <summary>
		/// CompteEnCoursProperty_Changed watches changes to this value when deciding whether to
		/// write the default label.
		/// </summary>
		public string CompteEnCours
		{
			get { return GetValue<string>(CompteEnCoursProperty); }
			set { SetValue<string>(CompteEnCoursProperty, value); }
		}

		public string CompteMagasin
		{
			get { return GetValue<string>(CompteMagasinProperty); }
			set { SetValue<string>(CompteMagasinProperty, value); }
		}

		/// <summary>
		/// A blank value here keeps both the store category and the store account read-only.
		/// </summary>
		public string CodeClasseStockMagasin
		{
			get { return GetValue<string>(CodeClasseStockMagasinProperty); }
			set { SetValue<string>(CodeClasseStockMagasinProperty, value); }
		}

		/// <summary>
		/// A new line starts with the resource-based axis code set in the default-values handler.
		/// </summary>
		public string CodeAxe
		{
			get { return GetValue<string>(CodeAxeProperty); }
			set { SetValue<string>(CodeAxeProperty, value); }
		}

		public Guid DossierId
		{
			get { return GetValue<Guid>(DossierIdProperty); }
			set { SetValue<Guid>(DossierIdProperty, value); }
		}

		#endregion
	}
}
