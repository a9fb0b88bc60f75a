using System;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossier;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Security;
using Lanlavik.CFGIP.Common;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Module d'initialisation des dossiers
    /// </summary>
    public class InitialisationDossierModule : UIItemModule<ParamInitialisationDossier, ParamInitialisationDossierView>, IContexteInitialiseur<ContexteInfoInitDossier>
    {
        private FournisseurDonneesInitDossierClient _fournisseur;

        /// <summary>
        /// Propriété pour le droit d'accès au code dossier base
        /// </summary>		
        public RightType CodeDossierBaseRightType
        {
            get { return this.GetValue<RightType>(CodeDossierBaseRightTypeProperty); }
            set { this.SetValue<RightType>(CodeDossierBaseRightTypeProperty, value); }
        }
        /// <summary>
        /// Base folder editing starts denied and is only opened by the income category rule in
        /// network mode.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamInitialisationDossier>>.ViewValueProperty<InitialisationDossierModule, RightType> CodeDossierBaseRightTypeProperty = new ViewBase<ItemOfEntity<ParamInitialisationDossier>>.ViewValueProperty<InitialisationDossierModule, RightType>("CodeDossierBaseRightType", (RightType)RightType.Hidden);

        /// <summary>
        /// Mode d'initialisation du dossier
        /// </summary>
        public ModeInitialisationDossier ModeInitialisationDossier
        {
            get { return this.GetValue<ModeInitialisationDossier>(ModeInitialisationDossierProperty); }
            set { this.SetValue<ModeInitialisationDossier>(ModeInitialisationDossierProperty, value); }
        }
        public static readonly ViewBase<ItemOfEntity<ParamInitialisationDossier>>.ViewValueProperty<InitialisationDossierModule, ModeInitialisationDossier> ModeInitialisationDossierProperty = new ViewBase<ItemOfEntity<ParamInitialisationDossier>>.ViewValueProperty<InitialisationDossierModule, ModeInitialisationDossier>("ModeInitialisationDossier", ModeInitialisationDossier.CreationDossier);

        /// <summary>
        /// Indique si l'on est dans un mode de provenance à partir de l'application GI
        /// </summary>
        public bool EstProvenanceGI
        {
            get { return this.GetValue<bool>(EstProvenanceGIProperty); }
            set { this.SetValue<bool>(EstProvenanceGIProperty, value); }
        }
        public static readonly ViewBase<ItemOfEntity<ParamInitialisationDossier>>.ViewValueProperty<InitialisationDossierModule, bool> EstProvenanceGIProperty = new ViewBase<ItemOfEntity<ParamInitialisationDossier>>.ViewValueProperty<InitialisationDossierModule, bool>("EstProvenanceGI", false);

        /// <summary>
        /// Fournisseur de données
        /// </summary>
        protected FournisseurDonneesInitDossierClient Fournisseur
        {
            get
            {
                // The client is created lazily on first use and then reused for the lifetime of
                // the module.
                if (_fournisseur != null)
                {
                    return _fournisseur;
                }
                _fournisseur = new FournisseurDonneesInitDossierClient();
                return _fournisseur;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public InitialisationDossierModule()
		{
            // These handlers are attached to the shared view instance and static properties, so
            // they are added each time a module is constructed.
            ParamInitialisationDossierView.ParamInitialisationDossierViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView>>(ParamInitialisationDossierViewInstance_SetDefaultValues);
            ParamInitialisationDossierView.ParamInitialisationDossierViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView>>(ParamInitialisationDossierViewInstance_Validating);
            ParamInitialisationDossierView.CategorieRevenuIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, string>>(CategorieRevenuIdProperty_Changed);
            // Taille du mot de passe
            ParamInitialisationDossierView.MdpProperty.MaxLength = Lanlavik.CFGIP.Common.Constantes.TailleMotDePasseMax;

            // Enregistrement dans les données de l'utilisateur
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Initialisation de la vue avec le module
        /// </summary>
        public override void OnInitialized()
		{
			base.OnInitialized();
			// Désormais pour la page ChoixEntreprise, on récupère les données du lookup précédent, et donc pas besoin de passer l'élément en courant
			// En revanche, c'est l'additem qui doit être fait (pour tenir l'élément à jour)
            this.Manager.Add();
            ChoixEntrepriseLookupModule.LookupEvents[ParamInitialisationDossierView.DossierBaseIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre>>(this.LookupEventsManager_Initialize);
		}

        /// <summary>
        /// Changement de la category du revenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategorieRevenuIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView, string> e)
        {
            // The base folder is derived from the income category only in network mode; in
            // single-user mode changing the category leaves the base folder and its right
            // unchanged.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Reseau)
            {
                BusinessResult<Guid?> resultat = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierUIRules.InitialiserDossierBaseDepuisCategRevenu(e.CurrentValue, this.Fournisseur);
                if (resultat.IsSuccess)
                {
                    // A category that maps to a base folder fills it in and makes it editable; a
                    // category with no mapping denies editing of the base folder code.
                    if (resultat.Value.HasValue)
                    {
                        e.EntityView.DossierBaseId = resultat.Value.Value;
                        this.CodeDossierBaseRightType = RightType.Update;
                    }
                    else
                    {
                        this.CodeDossierBaseRightType = RightType.Hidden;
                    }
                }

                // Called whether or not the rule succeeded, so errors are shown to the user while
                // success leaves the rights set above.
                this.CheckBusinessResult(resultat);
            }
        }

        /// <summary>
        /// Evènement sur le lookup du choix d'entreprise associé au dossier de base
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // EstDossierEtalon is read with .Value without a null check, so this handler relies on
            // the flag having been set beforehand, either by the default values (false) or by
            // InitialiserContexte when not coming from the GI application.
            if (!this.CurrentItem.EstDossierEtalon.Value)
            {
                e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise;

                if (this.EstProvenanceGI)
                {
                    // When the screen is opened from the GI application, the lookup is limited to
                    // companies kept on Tortalia and excludes the company being created, so it
                    // cannot be chosen as its own base folder.
                    e.Params.UniquementEntreprisesTenuesSurTortalia = true;
                    BusinessResult<ClientCFGIP> resultat = Lanlavik.ServiceModel.ServiceProviderHelper<IClientService>.Instance.LireClient(this.CurrentItem.Code);
                    // The exclusion list is only built when the client read succeeds and returns a
                    // client; otherwise the lookup opens without an exclusion.
                    if (this.CheckBusinessResult(resultat) && resultat.Value != null)
                    {
                        e.Params.ListeAExclure = new List<Guid>();
                        e.Params.ListeAExclure.Add(resultat.Value.TiersId);
                    }

					// Rights checks are bypassed only in the GI case, where the base folder is
					// chosen on behalf of a company coming from the other application.
					e.Params.OutrepasserGestionDroits = true;
				}
			}

            // This applies in every mode, including standard folders, unlike the filters set
            // above.
            e.Params.ExclureListeSociete = true;
        }

        /// <summary>
        /// Contrôle lors de la validation avant la sauvegarde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamInitialisationDossierViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView> e)
        {

            ParamInitialisationDossier entite = ((EditableAdapterBase<ParamInitialisationDossier>)e.EntityView).UpdatingEntity;

            // Base-folder checks run only when creating a folder; in other modes only the form
            // checks at the end apply.
            if (this.ModeInitialisationDossier == ModeInitialisationDossier.CreationDossier)
            {
                e.BusinessResult.Merge(InitialisationDossierUIRules.ControlerCodeDossierBase(entite.CodeDossierBase));

                // Each later check runs only if the previous ones succeeded, so the user sees the
                // first failing reason rather than a cascade of follow-on errors.
                if (e.BusinessResult.IsSuccess)
                {
                    if (entite.EstDossierEtalon)
                    {
                        // For a standard folder the base code must name an existing accounting
                        // folder loaded with its fiscal years, whose domain is then checked.
                        BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> resultatLireDossierEtalon = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParCode(entite.CodeDossierBase, NiveauContenuDossier.ExerciceLigne);
                        e.BusinessResult.Merge(resultatLireDossierEtalon);
                        if (e.BusinessResult.IsSuccess)
                        {
                            e.BusinessResult.Merge(InitialisationDossierUIRules.ControlerDomaineDossierBaseEtalon(resultatLireDossierEtalon.Value));
                        }
                    }
                    else
                    {
                        BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> resultatLireDossierBaseFromCode = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDosssierParCode(entite.CodeDossierBase);
                        e.BusinessResult.Merge(resultatLireDossierBaseFromCode);
                        // For other folders the base is looked up as a company folder; a null
                        // result skips the presence check rather than failing here.
                        if (e.BusinessResult.IsSuccess && resultatLireDossierBaseFromCode.Value != null)
                        {
                            e.BusinessResult.Merge(InitialisationDossierUIRules.ControlerPresenceDossierApplicationDossierBase(resultatLireDossierBaseFromCode.Value));
                        }
                    }
                }
            }

            // Contrôle des infos de la fiche 
            if (e.BusinessResult.IsSuccess)
            {
                // The full form check runs last and only when all base-folder checks passed.
                e.BusinessResult.Merge(InitialisationDossierRules.ControlerInitialisationDossier(entite, false, this.Fournisseur));
            }
        }

        /// <summary>
        /// Initialisation des valeurs par defaut
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamInitialisationDossierViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamInitialisationDossier, ParamInitialisationDossierView> e)
        {
            e.NewEntity.EstDossierEtalon = false;
            e.NewEntity.EstACreerExo2 = false;
            // Marking the new entity recordable lets it be saved even though it was created by the
            // Add in OnInitialized rather than by user input.
            e.IsRecordable = true;

            // Si on en se trouve en mode FAH ET mode monoposte ALORS l'initialisation du dossier est minimaliste
            // Mais si on se trouve dans le mode FAH on n'initialise q'une fois le premier exo : pas d'exo2 à créer
            e.NewEntity.EstInitialisationMinimaliste = ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.MonoPoste;
        }

        /// <summary>
        /// Gestion de la création du dossier lors du enregistrement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The password is encrypted in place on the current entity before initialisation; if
            // initialisation fails the save is marked failed and the entered password is put
            // back, so saving again encrypts the entered value once.
            var mdpSaisi = this.CurrentEntity.Mdp;
            this.CurrentEntity.Mdp = PasswordHelper.CryptPassword(mdpSaisi);

            BusinessResult resultat;
            resultat = InitialisationDossierManager.InitialiserDossier(this.CurrentEntity);
            if (!this.CheckBusinessResult(resultat))
            {
                // Setting Success to false is what stops the save from being treated as complete
                // when the folder initialisation returns errors; the errors themselves are
                // reported by CheckBusinessResult.
                this.CurrentEntity.Mdp = mdpSaisi;
                e.Success = false;
            }
        }

        /// <summary>
        /// Initialise les contextes
        /// </summary>
        /// <param name="contexte">Contexte d'initialisation du dossier</param>
        public void InitialiserContexte(ContexteInfoInitDossier contexte)
        {
            // Récupération de l'entité passé en paramètre 
            if (contexte != null && contexte.Parametre != null)
            {
                if (contexte.Parametre.EstDepuisApplicationGI)
                {
                    // On est depuis l'application gestion d'entreprises alors passage des infos de l'entité passé en paramètre dans l'item du formulaire.
                    this.CurrentItem.Code = contexte.Parametre.Code.ToUpper(CultureInfo.CurrentUICulture);
                    this.CurrentItem.Libelle = contexte.Parametre.Libelle;
                    this.CurrentItem.TypeDossierId = contexte.Parametre.TypeDossierId;
                    // An empty category from GI keeps the current value instead of clearing it.
                    if (!string.IsNullOrEmpty(contexte.Parametre.CategorieRevenuId))
                    {
                        this.CurrentItem.CategorieRevenuId = contexte.Parametre.CategorieRevenuId;
                    }
                    this.CurrentItem.CodeExercice1 = contexte.Parametre.CodeExo1;
                    this.CurrentItem.CodeExercice2 = contexte.Parametre.CodeExo2;

                    // Dates 
                    if (contexte.Parametre.DateDebutExo1 != null && contexte.Parametre.DateFinExo1 != null)
                    {
                        this.CurrentItem.DateDebutExo1 = contexte.Parametre.DateDebutExo1.Value;
                        this.CurrentItem.DateFinExo1 = contexte.Parametre.DateFinExo1.Value;
                        if (contexte.Parametre.DateDebutExo2 != null && contexte.Parametre.DateFinExo2 != null)
                        {
                            this.CurrentItem.DateDebutExo2 = contexte.Parametre.DateDebutExo2.Value;
                            this.CurrentItem.DateFinExo2 = contexte.Parametre.DateFinExo2.Value;
                        }
                    }
                    // Mode provenance GI
                    this.EstProvenanceGI = true;
                }
                else
                {
                    // L'application est démarée simplement depuis "Dossier des sessions de travail" 
                    // ou depuis "Initialisation des dossiers" (FAH).
                    this.CurrentItem.EstDossierEtalon = contexte.Parametre.EstDossierEtalon;
                }
            }
        }


        /// <summary>
        /// Donne les droits de saisie du code et du libellé
        /// </summary>
        [DependOn("EstProvenanceGI")]
        public RightType CodeLibelleDossierRightType
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierUIRules.DonnerDroitsCodeLibelleDossier(this.EstProvenanceGI);
            }
        }

        /// <summary>
        /// Donne les droits de saisie de la catégorie de revenu
        /// </summary>
        [DependOn("EstProvenanceGI")]
        public RightType CategorieRevenuRightType
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierUIRules.DonnerDroitsCategRevenu(this.EstProvenanceGI, this.CurrentItem.CategorieRevenuId);
            }
        }

        /// <summary>
        /// Donne les droits de saisie du type de dossier
        /// </summary>
        [DependOn("EstProvenanceGI")]
        public RightType TypeDossierRightType
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierUIRules.DonnerDroitsTypeDossier(this.EstProvenanceGI, this.CurrentItem.TypeDossierId);
            }
        }

        /// <summary>
        /// Donne les droits de saisie de l'exercice 1
        /// </summary>
        [DependOn("EstProvenanceGI")]
        public RightType Exercice1RightType
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierUIRules.DonnerDroitsExercice(this.EstProvenanceGI, this.CurrentItem.DateDebutExo1, this.CurrentItem.DateFinExo1);
            }
        }

        /// <summary>
        /// Donne les droits de saisie de l'exercice 2 : ReadOnly dès qu'il n'est pas significatif.
        /// </summary>
        [DependOn("EstProvenanceGI")]
        [DependOn("CurrentItem.EstDossierEtalon")]
        public RightType Exercice2RightType
        {
            get
            {
                // A standard folder always makes fiscal year 2 read-only, whatever its dates; a
                // null flag falls through to the date-based rule.
                if (this.CurrentItem.EstDossierEtalon != null && this.CurrentItem.EstDossierEtalon.Value)
                {
                    return RightType.ReadOnly;
                }

                return Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierUIRules.DonnerDroitsExercice(this.EstProvenanceGI, this.CurrentItem.DateDebutExo2, this.CurrentItem.DateFinExo2);
            }
        }
    }
    
    /// <summary>
    /// Paramètre pour le contexte de saisie des exercices d'un dossier
    /// </summary>
    public class ParametreContexteInitDossier
    {
        /// <summary>
        /// Indique si l'application a été démarée depuis l'application gestion d'entreprises
        /// </summary>
        public bool EstDepuisApplicationGI { get; set; }

        /// <summary>
        /// Code du dossier à créer.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libellé du dossier à créer
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Category de revenu
        /// </summary>
        public string CategorieRevenuId { get; set; }

        /// <summary>
        /// Type de dossier
        /// </summary>
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier? TypeDossierId { get; set; }

        /// <summary>
        /// Code exercice 1
        /// </summary>
        public int? CodeExo1 { get; set; }

        /// <summary>
        /// Code exercice 2
        /// </summary>
        public int? CodeExo2 { get; set; }

        /// <summary>
        /// Début de l'exercice 1 (non editable dans l'écran)
        /// </summary>
        public DateTime? DateDebutExo1 { get; set; }

        /// <summary>
        /// Fin de l'exercice 1 (non editable dans l'écran)
        /// </summary>
        public DateTime? DateFinExo1 { get; set; }

        /// <summary>
        /// Début de l'exercice 2 (non editable dans l'écran)
        /// </summary>
        public DateTime? DateDebutExo2 { get; set; }

        /// <summary>
        /// Fin de l'exercice 2 (non editable dans l'écran)
        /// </summary>
        public DateTime? DateFinExo2 { get; set; }

        /// <summary>
        /// Indique si le dossier doit est un dossier étalon
        /// </summary>
        public bool EstDossierEtalon { get; set; }
    }
}
