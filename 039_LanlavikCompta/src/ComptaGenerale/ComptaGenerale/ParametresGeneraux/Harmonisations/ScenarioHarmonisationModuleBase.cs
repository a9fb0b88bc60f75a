/*
 * Supplies the shared module logic for entering a harmonisation scenario. InitialiserContexte
 * fills the domain, folder, scope and company ids, either from a parameter object or from the
 * default client context, and then calls an overridable hook. DossierCourant loads the folder for
 * DossierId from the folder service and keeps it in _dossierCourant until the id changes. The
 * right-type properties turn the current item and that folder into field visibility and
 * editability, and DependOn lists what each one is recomputed on. Setting
 * ScenarioHarmonisationSelectedKey loads that scenario and makes it current.
 * SelectionnerDossierEtalon runs a lookup dialog limited to reference folders and builds the
 * parameters that InitialiserContexte accepts.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Module de la saisie du scénario d'harmonisation
    /// </summary>
	public class ScenarioHarmonisationModuleBase : UIItemModule<ScenarioHarmonisationUI, ScenarioHarmonisationUIView>, IContexteInitialiseur<ParamSaisieScenarioHarmo>
    {
        #region constantes

        /// <summary>
        /// Resource prefix for error messages; SelectionnerDossierEtalon appends a message key to
        /// it.
        /// </summary>
        internal const string RESX_Errors = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors";

        #endregion

        #region Attributs

        /// <summary>
        /// Cache behind DossierCourant, compared by id with DossierId on each read.
        /// </summary>
        private Dossier _dossierCourant = null;

        /// <summary>
        /// Propriété de la clé du scénario d'harmonisation sélectionné.
        /// </summary>
        public static readonly ViewValueProperty<ScenarioHarmonisationModuleBase, EntityKey> ScenarioHarmonisationSelectedKeyProperty;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static ScenarioHarmonisationModuleBase()
		{
			// The property is static and so shared by every module instance. Its registered name
			// matches the ScenarioHarmonisationSelectedKey accessor.
			ScenarioHarmonisationSelectedKeyProperty = new ViewValueProperty<ScenarioHarmonisationModuleBase, EntityKey>("ScenarioHarmonisationSelectedKey");
        }

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ScenarioHarmonisationModuleBase()
		{
			// Each constructed module adds its own instance handler to the static property's
			// Changed event. Both constructors do this, so any new constructor must do so as well.
			ScenarioHarmonisationSelectedKeyProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, ScenarioHarmonisationModuleBase, EntityKey>>(ScenarioHarmonisationSelectedKeyProperty_Changed);
        }

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ScenarioHarmonisationModuleBase(params UIModuleOption[] moduleOptions) : base(moduleOptions)
		{
			ScenarioHarmonisationSelectedKeyProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, ScenarioHarmonisationModuleBase, EntityKey>>(ScenarioHarmonisationSelectedKeyProperty_Changed);
		}

		#endregion

		#region Méthodes publiques

		/// <summary>
		/// Accesseur pour l'identifiant du domaine courant.
		/// </summary>
		public int DomaineId { get; private set; }

		/// <summary>
		/// Accesseur pour l'identifiant du dossier courant.
		/// </summary>
		public Guid DossierId { get; private set; }

        /// <summary>
        /// Accesseur pour l'identifiant du périmètre courant.
        /// </summary>
        protected Guid PerimetreId { get; set; }

        /// <summary>
        /// Accesseur pour l'identifiant de l'entreprise courante.
        /// </summary>
        public Guid EntrepriseId { get; private set; }

        /// <summary>
        /// Dossier courant de l'application
        /// </summary>
        public Dossier DossierCourant
        {
            get
            {
                // Before any context is set, DossierId is empty and no service call is made.
                if (GuidHelper.IsNullOrEmpty(DossierId))
                    return null;

                // A reload happens when nothing is cached or when DossierId has moved to another
                // folder since the last load.
                if (_dossierCourant == null || !GuidHelper.IsEqual(_dossierCourant.Id, this.DossierId))
                {
                    var result = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(this.DossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Standard);
                    // On failure or a null value, the module is flagged critical and the cache is
                    // not replaced.
                    if (result.IsSuccess && result.Value != null)
                        _dossierCourant = result.Value;
                    else
                        IsCriticalState = true;

                    // Errors are reported on every reload attempt. As long as the load keeps
                    // failing, each read of this getter calls the service again.
                    this.CheckBusinessResult(result);
                }

                return _dossierCourant;
            }
        }

        /// <summary>
        /// Initialise le contexte du module, notamment lors de l'ouverture depuis le ruban.
        /// </summary>
        public virtual void InitialiserContexte(ParamSaisieScenarioHarmo contexte)
        {
            // A parameter object comes from SelectionnerDossierEtalon. It carries no company, so
            // EntrepriseId is reset to Guid.Empty.
            if (contexte != null)
            {
                this.DomaineId = contexte.DomaineId;
                this.DossierId = contexte.DossierId;
                this.PerimetreId = contexte.PerimetreId;
                this.EntrepriseId = Guid.Empty;
            }
            else
            {
                // Without parameters, the ids come from the default accounting context and the
                // client's domain. The scope is looked up by that domain.
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                DomaineId = ClientContext.Current.DomainId;
                this.EntrepriseId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
                var resultPerimetre = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                this.CheckBusinessResult(resultPerimetre);

                // If the scope lookup fails or returns nothing, PerimetreId keeps its previous
                // value, which is Guid.Empty on a first call.
                if (resultPerimetre.IsSuccess && resultPerimetre.Value != null)
                {
                    this.PerimetreId = resultPerimetre.Value.Id;
                }
            }

            // Runs last, so overrides can read every id set above.
            InitialiserProprietesComplementaires();
        }

        #endregion

        #region Méthodes protégées


        /// <summary>
        /// Empty hook for derived modules, called at the end of InitialiserContexte.
        /// </summary>
        protected virtual void InitialiserProprietesComplementaires()
        {
        }

        #endregion

        #region Méthodes internes

        public override void OnInitialized()
        {
            base.OnInitialized();
        }

        #endregion

        #region gestion des droits

        /// <summary>
        /// Accesseur pour la propriété CodeDossierEtalon.
        /// </summary>
        [DependOn("CurrentItem.IsInitialized")]
        public string CodeDossierEtalon
        {
            get
            {
                // Returns an empty string when there is no current folder or it has no reference
                // folder. Reading DossierCourant here may trigger a service load.
                string codeEtalon = String.Empty;

                if (this.DossierCourant != null && this.DossierCourant.DossierEtalon != null)
                {
                    codeEtalon = this.DossierCourant.DossierEtalon.Code;
                }

                return codeEtalon;
            }
        }


        /// <summary>
        /// Accesseur pour la propriété InfosScenarioRightType.
        /// </summary>
        [DependOn("CurrentItem.ScenarioHarmonisation.Code")]
        [DependOn("CurrentItem.IsAdding")]
        public RightType InfosScenarioRightType
        {
            get
            {
                // Read-only while the current scenario has no code yet; once a code is typed, or
                // with no current item, the info can be edited.
                return RightTypeHelper.ReadOnlyToRightType(CurrentItem != null && (CurrentItem.ScenarioHarmonisation == null || String.IsNullOrEmpty(CurrentItem.ScenarioHarmonisation.Code)));
            }
        }

        /// <summary>
        /// Accesseur pour la propriété CodeScenarioRightType.
        /// </summary>
        [DependOn("CurrentItem.IsAdding")]
        public RightType CodeScenarioRightType
        {
            get
            {
                // For example, an existing scenario (IsAdding false) hides the code field, while a
                // new one or no current item leaves it updatable.
                if (CurrentItem != null && !CurrentItem.IsAdding)
                    return RightType.Hidden;
                else
                    return RightType.Update;
            }
        }

        /// <summary>
        /// Accesseur pour la propriété CodeDossierEtalonRightType.
        /// </summary>
        [DependOn("CurrentItem.IsInitialized")]
        public RightType CodeDossierEtalonRightType
        {
            get
            {
                // The same condition is used by ModeExecutionRighType and LieuExecutionRightType:
                // visible only when the current folder is itself a reference folder.
                return RightTypeHelper.VisibilityToRightType(this.DossierCourant != null && this.DossierCourant.EstEtalon);
            }
        }

        /// <summary>
        /// Accesseur pour la propriété ModeExecutionRighType.
        /// </summary>
        [DependOn("CurrentItem.IsInitialized")]
        public RightType ModeExecutionRighType
        {
            get
            {
                return RightTypeHelper.VisibilityToRightType(this.DossierCourant != null && this.DossierCourant.EstEtalon);
            }
        }

        /// <summary>
        /// Accesseur pour la propriété LieuExecutionRightType.
        /// </summary>
        [DependOn("CurrentItem.IsInitialized")]
        public RightType LieuExecutionRightType
        {
            get
            {
                return RightTypeHelper.VisibilityToRightType(this.DossierCourant != null && this.DossierCourant.EstEtalon);
            }
        }

        #endregion

        #region Comportement à la sélection

        /// <summary>
		/// Accesseur pour la propriété "ScenarioHarmonisationSelectedKey"
		/// </summary>
		public EntityKey ScenarioHarmonisationSelectedKey
		{
			// Reads and writes go through the view value store, and a write raises the property's
			// Changed event handled below.
			get { return base.GetValue<EntityKey>(ScenarioHarmonisationSelectedKeyProperty); }
			set { base.SetValue<EntityKey>(ScenarioHarmonisationSelectedKeyProperty, value); }
		}

		void ScenarioHarmonisationSelectedKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, ScenarioHarmonisationModuleBase, EntityKey> e)
		{
			// A write of the same key does nothing.
			if (e.OldValue != e.CurrentValue)
			{
				// Clearing the key to null loads nothing and leaves the current item in place.
				if (e.CurrentValue != null)
				{
					// No reload happens when the key already matches the scenario of the current
					// entity.
					if (CurrentEntity == null || !object.Equals(e.CurrentValue, EntityKey.Create(CurrentEntity.ScenarioHarmonisation)))
					{
                        // The key's components are read by name and cast: DomaineId as Int32,
                        // DossierId and PerimetreId as Guid, Code as String. A key built without
                        // these components or with other types makes the casts fail.
                        BusinessResult<ScenarioHarmonisation> result = ServiceProviderHelper<IScenarioHarmonisationService>.Instance.ChargerScenarioHarmonisation((Int32)e.CurrentValue["DomaineId"], (Guid)e.CurrentValue["DossierId"], (Guid)e.CurrentValue["PerimetreId"], (String)e.CurrentValue["Code"], true);

                        if (this.CheckBusinessResult(result) && result.Value != null)
                        {
                            // The loaded scenario is wrapped in a new UI item with an empty
                            // candidate folder list before the manager moves to it.
                            var currentItem = new ScenarioHarmonisationUI();
                            currentItem.ScenarioHarmonisation = (result.Value);
                            currentItem.ListeDossierCandidatHarmo = new List<DossierCandidatHarmo>();
                            Manager.MoveCurrentTo(currentItem);
                        }
                        else
                        {
                            // On a failed load or a null scenario, the change is marked handled
                            // and the current item is not moved.
                            e.Handled = true;
                        }
                    }
				}
			}
		}

		#endregion

        #region Sélection du dossier état

        /// <summary>
        /// Permet de sélectionner le dossier état lors du supplément d'un scénario d'harmonisation
        /// </summary>
        public ParamSaisieScenarioHarmo SelectionnerDossierEtalon()
        {
            // Stays null unless every step below succeeds: dialog confirmed, folder loaded, folder
            // is a reference folder, and scope found.
            ParamSaisieScenarioHarmo paramInit = null;

            // The lookup is single-select and starts with no preselected key. Its Initialize event
            // sets the filter to reference folders only.
            LookupHelper lookupHelper = LookupHelper.CreateHelper();

            lookupHelper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            lookupHelper.SelectedKeys = new List<Guid>();
            lookupHelper.IsMultiSelection = false;
            ChoixEntrepriseLookupModule.LookupEvents[lookupHelper].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre>>(LookupSelectionDossierEtalon_Initialize);

            DialogResult lookupResult = lookupHelper.ShowDialog();
            // Cancelling the dialog or confirming with no selection returns null.
            if (lookupResult == DialogResult.OK && lookupHelper.SelectedKeys.Count > 0)
            {
                // Only the first key is used, which matches the single-selection setting.
                Guid idDossier = (Guid)lookupHelper.SelectedKeys[0];

                // The chosen folder is reloaded so the reference flag can be checked on the
                // service data itself.
                BusinessResult<Dossier> result = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(idDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Standard);
                if (this.CheckBusinessResult(result) && (result.Value != null))
                {

                    if ((Boolean)result.Value.EstEtalon)
                    {
                        // The scope is looked up from the client's current domain, while DomaineId
                        // in the result comes from the loaded folder.
                        var resultPerimetre = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                        if (this.CheckBusinessResult(resultPerimetre) && resultPerimetre.Value != null)
                        {
                            // Caches are invalidated before the parameters are built, and the form
                            // invalidates them again after showing itself.
                            COCacheHelper.InvaliderCachesEtalon(this);
                            paramInit = new ParamSaisieScenarioHarmo() { DossierId = idDossier, DomaineId = result.Value.DomaineId, PerimetreId = resultPerimetre.Value.Id };
                        }
                    }
                    else
                    {
                        // A folder that is not a reference folder raises an incorrect-data error
                        // with the message key RESX_Errors + ".SelectionDossierNonEtalon", and
                        // null is returned.
                        this.CheckBusinessError(COBusinessErrorKinds.DonneeIncorrecte, RESX_Errors + ".SelectionDossierNonEtalon");
                    }
                }

            }

            return paramInit;
        }

        private void LookupSelectionDossierEtalon_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // Restricts the lookup's filter to reference folders when the lookup module
            // initializes.
            e.Params.VoirUniquementEtalons = true;
        }

        #endregion

    }
}
