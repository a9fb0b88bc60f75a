/*
 * Provides the analytic variant of the general-ledger consultation module. The constructor
 * attaches handlers to property change and validation events that are reached through the view
 * types rather than through an instance: the filter view, activity code, stock/appro info and
 * movement line views. It also subscribes to the module's own selection and repartition events.
 * OnInitialized runs the stock/appro setup around the base initialization, then requests the
 * activity list, completes the default display settings and filter settings, and cancels the
 * filter-change notification. Format state and the previous grouping flag are kept per display
 * mode, either Analytique or StockAppro. Movement lines are loaded by the base loader, then
 * merged, split by activity and filtered by activity, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

using Lanlavik.Compta.ComptaGenerale.Stocks;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	public partial class ConsultationGLAnalytiqueModule : Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLModuleBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.IConsultationMvtUIIntegrationUnCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.IConsultationMvtUIIntegration
	{
		
		/// <summary>
		/// Identifier returned by CodeIdForm for the form opened in this module.
		/// </summary>
		private const string _codeIdForm = "ConsultationGLAna";

		private const string FORMATSTATENAMEUserControlMvt = "xMvtGrilleUC";
        private const string FORMATSTATENAMEDataGridMvt = "xGrilleMouvements";
        private const string FORMATSTATENAMEDataGridMvtAna = "xGrilleMouvementsAnalytique";
        private const string FORMATSTATENAMEDataGridMvtStockAppro = "xGrilleMouvementsStockAppro";

        /// <summary>
        /// Backing field of FormatStateCourant while ModeAffichageCourant is Analytique.
        /// </summary>
        private MainFormatState _formatStateAnalytique;
        /// <summary>
        /// Backing field of FormatStateCourant while ModeAffichageCourant is StockAppro.
        /// </summary>
        private MainFormatState _formatStateStockAppro;
        
        /// <summary>
        /// Filled by ColonnesActivite on its first read once GrilleMouvement exists; that getter
        /// does not rebuild it once it is set, even if the grid columns change later.
        /// </summary>
        private Dictionary<Guid, ActiviteDataGridColumn> _dicColonnesActivite;
        private Dictionary<Guid, IEnumerable<Axe>> _dicAxesParExercice;
        private List<Guid> _listeExerciceModuleStockClos;
        /// <summary>
        /// Set back to null at the start of every ChargerListeLigneConsultationMvt call, before the
        /// base load runs.
        /// </summary>
        private List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI> lignesAvantEclatement;
        /// <summary>
        /// Backing fields of EstRegroupementActivitePrecedentActif, one per display mode, so
        /// switching mode keeps each mode's flag separately.
        /// </summary>
        private bool _estRgpActiviteAnalytiquePrecedentActif;
        private bool _estRgpActiviteStockApprosPrecedentActif;
        /// <summary>
        /// Cache for PreferencesAnalytiques; it stays null while the load fails, so every later
        /// read calls the provider again.
        /// </summary>
        private CO_PrefAnalytique _preferencesAnalytiques;

        /// <summary>
        /// Constructeur de la classe <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueModule" />.
        /// </summary>
		public ConsultationGLAnalytiqueModule()
		{
			this.BackupType = new global::System.Nullable<global::Lanlavik.Data.BackupType>(global::Lanlavik.Data.BackupType.Existing);
			// These handlers hang off members reached through the view types, not through an
			// instance, so they are raised for changes on any instance of those views; every
			// module instance built adds its own subscription.
			global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtGLAnalytiqueView.FiltresConsultationMvtGLAnalytiqueViewInstance.Initialized += new global::System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltresConsultationMvtGLAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtGLAnalytiqueView>>(this.FiltresConsultationMvtGLAnalytiqueViewInstance_Initialized);
            Views.FiltresConsultationMvtGLAnalytiqueView.FiltreEtatCompteStockApproProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, Ecritures.Enumerations.EtatCompteStockAppro>>(FiltreEtatCompteStockApproProperty_Changed);

            Views.FiltresConsultationMvtGLAnalytiqueView.RegrouperParActiviteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>>(RegrouperParActiviteProperty_Changed);
            Views.FiltresConsultationMvtGLAnalytiqueView.VentilerParActiviteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>>(VentilerParActiviteProperty_Changed);
            FiltresConsultationMvtGLAnalytiqueView.EstGestionStockApproActiveeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?>>(EstGestionStockApproActiveeProperty_Changed);
            

            CodeActiviteView.CodeFusionProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CodeActivite, CodeActiviteView, string>>(CodeActiviteProperty_Changed);

            Views.InfosMvtStockApproUIView.AssietteEnCoursProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>>(AssietteEnCoursProperty_Changed);
            Views.InfosMvtStockApproUIView.AssietteEnMagasinProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>>(AssietteEnMagasinProperty_Changed);
            Views.InfosMvtStockApproUIView.PourcentageEnCoursProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>>(PourcentageEnCoursProperty_Changed);
            Views.InfosMvtStockApproUIView.PourcentageEnMagasinProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>>(PourcentageEnMagasinProperty_Changed);

            // Quantite1 and Quantite2 share one handler, and debit and credit amounts share
            // another, so each handler serves both fields.
            LigneConsultationMvtUIView.Quantite1Property.Changed += QuantiteProperty_Changed;
            LigneConsultationMvtUIView.Quantite2Property.Changed += QuantiteProperty_Changed;
            LigneConsultationMvtUIView.MontantDebitProperty.Changed += MontantProperty_Changed;
            LigneConsultationMvtUIView.MontantCreditProperty.Changed += MontantProperty_Changed;
            // Hooks validation of any movement line instance, in addition to the per-field change
            // handlers above.
            Views.LigneConsultationMvtUIView.LigneConsultationMvtUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView>>(LigneConsultationMvtUIViewInstance_Validating);

            // The event args show that this selection property is declared on
            // ConsultationGLModuleBase; this module handles both its Changing and Changed events.
            SelectionEtatAffectationAnalytiqueProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, Ecritures.Enumerations.EtatAffectationAnalytique>>(SelectionEtatAffectationAnalytiqueProperty_Changing);
            SelectionEtatAffectationAnalytiqueProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, Ecritures.Enumerations.EtatAffectationAnalytique>>(SelectionEtatAffectationAnalytiqueProperty_Changed);
            // Three repartition events of ActiviteControl: initialization of a repartition entry,
            // the change before it applies and the change after it applies.
            ActiviteControl.SaisieRepartitionInitialized += new EventHandler<SaisieRepartitionInitializeEventArgs>(ActiviteControl_SaisieRepartitionInitialized);
            ActiviteControl.RepartitionChanging += new EventHandler<RepartitionChangingEventArgs>(ActiviteControl_RepartitionChanging);
            ActiviteControl.RepartitionChanged += new EventHandler<RepartitionChangedEventArgs>(ActiviteControl_RepartitionChanged);
            // Unlike the selection property above, this property is declared on
            // ConsultationGLAnalytiqueModule itself.
            LigneParamStocksApproGLCompteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLAnalytiqueModule, Stocks.LigneParamStocksApproGL>>(this.LigneParamStocksApproGLCompteProperty_Changed);
        }
        #region Constructeur

        #endregion

        #region Membres non générés

        /// <summary>
        /// Evenement levé en cas de changement de mode d'affichage
        /// </summary>
        public event EventHandler<ModeAffichageGLAnalytiqueChangedEventArgs> ModeAffichageGLAnalytiqueChanged;

        /// <summary>
        /// Raises ModeAffichageGLAnalytiqueChanged with the given flag; nothing is raised when no
        /// handler is attached.
        /// </summary>
        private void OnModeAffichageGLAnalytiqueChanged(bool regroupementParActiviteUniquement)
        {
            if (this.ModeAffichageGLAnalytiqueChanged != null)
            {
                this.ModeAffichageGLAnalytiqueChanged(this, new ModeAffichageGLAnalytiqueChangedEventArgs(regroupementParActiviteUniquement));
            }
        }

        /// <summary>
        /// Stock/appro settings are initialized before base.OnInitialized. The activity list
        /// request, the default display settings and the filter settings run after it, and they use
        /// DossierId, IdentifiantExerciceP and CurrentEntity.
        /// </summary>
        public override void OnInitialized()
        {
            InitialiserParametrageStockAppro();

            base.OnInitialized();

            #region Chargement des listes
            // Uses IdentifiantExerciceP.Value, so an exercise identifier must be set by this
            // point.
            InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActiviteAsync(null, this.DossierId, this.IdentifiantExerciceP.Value);
            #endregion Chargement des listes

            ConsultationGLAnalytiqueUIRules.CompleterParametrageVisuelParDefaut(this.CurrentEntity.ParamAffichage);

            InitialiserFiltreParametrageStockAppro();

            // Runs last, after the filter settings have been filled in by the calls above.
            AnnulerNotificationFiltreEnModification();

        }

        /// <summary>
        /// On the first read with a non-null grid, every column is cast to IExtendedDataGridColumn,
        /// so each column must implement it. The column named xColonneActiviteAnalytique is stored
        /// under FiltreAxeParDefautId. Example: a grid with three columns, where only the second
        /// has that name, gives one entry keyed by the default axis id. A second column with the
        /// same name makes Add throw on the duplicate key. The property returns null while
        /// GrilleMouvement is null.
        /// </summary>
        private Dictionary<Guid, ActiviteDataGridColumn> ColonnesActivite
        {
            get
            {
                if (_dicColonnesActivite == null && this.GrilleMouvement != null)
                {
                    _dicColonnesActivite = new Dictionary<Guid, ActiviteDataGridColumn>();
                    foreach (var lColonne in this.GrilleMouvement.Columns)
                    {
                        IExtendedDataGridColumn lDataGridColumnOrigine = (IExtendedDataGridColumn)lColonne;
                        //on ne gère que des ActiviteDataGridColumn
                        if (string.Equals(lDataGridColumnOrigine.Name, "xColonneActiviteAnalytique"))
                        {
                            _dicColonnesActivite.Add(this.FiltreAxeParDefautId, (ActiviteDataGridColumn)lDataGridColumnOrigine);
                        }
                    }
                }

                return _dicColonnesActivite;
            }
        }

        /// <summary>
        /// Un découpage analytique a-t-il été défini dans les paramètres de gestion ?
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                // False when the preferences could not be loaded, and also when GereDecoupe is
                // null; the first read here may trigger the preference load.
                return (PreferencesAnalytiques != null) && PreferencesAnalytiques.GereDecoupe.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Reads and writes the flag of the current display mode. In any mode other than Analytique
        /// or StockAppro, the getter returns false and the setter drops the value.
        /// </summary>
        public bool EstRegroupementActivitePrecedentActif
        {
            get
            {
                bool result = false;
                switch (this.ModeAffichageCourant)
                {
                    case ModeAffichageGLAnalytique.Analytique:
                        result = _estRgpActiviteAnalytiquePrecedentActif;
                        break;
                    case ModeAffichageGLAnalytique.StockAppro:
                        result = _estRgpActiviteStockApprosPrecedentActif;
                        break;
                    default:
                        break;
                }

                return result;
            }
            set
            {
                switch (this.ModeAffichageCourant)
                {
                    case ModeAffichageGLAnalytique.Analytique:
                        _estRgpActiviteAnalytiquePrecedentActif = value;
                        break;
                    case ModeAffichageGLAnalytique.StockAppro:
                        _estRgpActiviteStockApprosPrecedentActif = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Null when no filter has been applied yet or when the applied filter has no
        /// general-ledger part. Otherwise it is that part's analytic filter, which can itself be
        /// null.
        /// </summary>
        private FiltresConsultationMvtGLAnalytique DernierFiltreGLAnalytiqueApplique
        {
            get
            {
                return (DernierFiltreApplique != null) && (DernierFiltreApplique.FiltresGrandLivre != null) ? DernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique : null;
            }
        }

        /// <summary>
        /// Obtient le format state courant grand livre : gl analytique ou gl stocks / appro
        /// </summary>
        public MainFormatState FormatStateCourant
        {
            // Returns the field of the current mode, and null for any mode other than Analytique
            // or StockAppro.
            get
            {
                MainFormatState result = null;

                switch (this.ModeAffichageCourant)
                {
                    case ModeAffichageGLAnalytique.Analytique:
                         result  = _formatStateAnalytique ;
                        break;
                    case ModeAffichageGLAnalytique.StockAppro:
                         result = _formatStateStockAppro;
                        break;
                    default:
                        break;
                }

                return result;
            }

            // The write goes to the field of the mode current at assignment time. Changing
            // ModeAffichageCourant first and then assigning stores into the new mode's field;
            // other modes discard the value.
            set
            {
                switch (this.ModeAffichageCourant)
                {
                    case ModeAffichageGLAnalytique.Analytique:
                        _formatStateAnalytique = value;
                        break;
                    case ModeAffichageGLAnalytique.StockAppro:
                        _formatStateStockAppro = value;
                        break;
                    default:
                        break;
                }
            }
        }
     
        /// <summary>
        /// Obtient les préférences de paramétrage du module analytique (lazy loading)
        /// </summary>
        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                // On first read, loads the synthesis preferences for DossierId. When
                // CheckBusinessResult rejects the result, the field stays null and the next read
                // repeats the load.
                if (_preferencesAnalytiques == null)
                {
                    var prefAna = this.InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(this.DossierId);

                    if (CheckBusinessResult(prefAna))
                    {
                        _preferencesAnalytiques = prefAna.Value;
                    }
                }

                return _preferencesAnalytiques;
            }
        }
        #endregion MEMBRES NON GENERES
        #region PROPRIETES

        /// <summary>
        /// Retourne ou affecte la valeur de la propriété 
        /// <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueModule.ComposantGestionRightType" />.
        /// </summary>
        /// <value>Une énumération de type<see cref="Lanlavik.Rights.RightType" />.</value>
		public new global::Lanlavik.Rights.RightType ComposantGestionRightType
		{
			get
			{
				// Stored under this module's own ComposantGestionRightTypeProperty. Because the
				// member is declared new, code that holds the module as ConsultationGLModuleBase
				// reaches the base member instead.
				return this.GetValue<global::Lanlavik.Rights.RightType>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueModule.ComposantGestionRightTypeProperty);
			}
			set
			{
				this.SetValue<global::Lanlavik.Rights.RightType>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueModule.ComposantGestionRightTypeProperty, value);
			}
		}
		
		/// <summary>
		/// Retourne le service de récupération de données pour le contrôle du plan comptable analytique
		/// au plan comptable étalon.
		/// </summary>
		/// <value>
		/// Une instance de type 
		/// <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FournisseurDonneesControleAnalytiqueEtalon" />.
		/// </value>
		public new global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FournisseurDonneesControleAnalytiqueEtalon FournisseurDonneesControleAnalytiqueEtalon
		{
			get
			{
				// Resolved through InstanceFor with DefaultDescription on every read. Declared
				// new, so it hides the base member of the same name for callers typed as this
				// module.
				return this.InstanceFor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FournisseurDonneesControleAnalytiqueEtalon>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FournisseurDonneesControleAnalytiqueEtalon.DefaultDescription);
			}
		}
		
		/// <summary>
		/// Retourne le code du formulaire ouvert dans le module.
		/// </summary>
		public override string CodeIdForm
		{
			get
			{
				return global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueModule._codeIdForm;
			}
		}
		
		/// <summary>
		/// Retourne si on doit gérer sur les mouvements le champ SoldeProgressif.
		/// </summary>
		protected override bool GereSoldeProgressif
		{
			get
			{
				// Returns true unconditionally, so movement lines of this consultation carry the
				// SoldeProgressif running balance.
				return true;
			}
		}

        /// <summary>
        /// Obtient les droits de saisie de la colonne Quantite
        /// </summary>
        [DependOnAttribute("CurrentItem.ParamAffichage.DroitSaisieTableau")]
        public override RightType DroitColonneQuantite
        {
            // Mirrors ParamAffichage.DroitSaisieTableau of the current item, the path the DependOn
            // attribute declares as its dependency. CurrentItem and its ParamAffichage must be set
            // when this is read.
            get { return this.CurrentItem.ParamAffichage.DroitSaisieTableau; }
        }

		#endregion PROPRIETES

		#region METHODES
			#region PUBLIQUES
			#endregion METHODES PUBLIQUES
			#region PROTECTED
        protected override BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvtInternal(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement)
        {
            // Hands the filter, the load type and this module to ConsultationMvtDataProvider,
            // which performs the raw load.
            return ConsultationMvtDataProvider.ChargerListeLigneConsultationMvt(filtre, this, typeChargement);
        }

        protected override BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvt(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement)
        {
            // Clears the lines saved from a previous load before anything new is fetched, so no
            // earlier result survives into this one.
            lignesAvantEclatement = null;

            // Base load first; the steps below work on its result in place and return that same
            // result object.
            var retour = base.ChargerListeLigneConsultationMvt(filtre, typeChargement);

            // Fusion needs a successful load with at least one line. An empty list, a null value
            // or a failed result skips it, and Merge folds the fusion outcome into retour.
            if (retour.IsSuccess && retour.Value != null && retour.Value.Count > 0)
            {
                retour.Merge(ConsultationGLAnalytiqueUIRules.GenererMvtFusion(retour.Value, SensNormalCompte, this));
            }
            // Called even when the load failed or returned no lines, so it receives retour in
            // whatever state the steps above left it.
            GenererPourEclaterParActivite(filtre, retour);

            if (retour.IsSuccess && retour.Value != null)
            {
                // Activity filtering runs on an empty list too, but not on a failed result or a
                // null value; it uses Compte and the same filter that was passed to the load.
                ConsultationGLAnalytiqueUIRules.FiltrerListeLigneConsultationMvtParActivite(this, Compte, retour.Value, filtre);
            }

            return retour;
        }


        #endregion
			#region INTERNES
			#endregion METHODES INTERNES
			#region PRIVEES
			#endregion METHODES PRIVEES
		#endregion METHODES

    }
}
