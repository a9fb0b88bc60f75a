/*
 * Runs the year-end closing wizard for one exercice. InitialiserContexte builds or adapts the
 * closing parameters, loads the exercice to close, creates the closing entity and fills the step
 * tree. The SetDefaultValues handler fills that entity from saved closing preferences, falling
 * back to those of the previous exercice. Each change of tree node first validates the sub-view of
 * the current step and is cancelled if that fails. The launch command saves a ClotureParam, runs
 * the closing through ProcessusClotureUIManager and acts on the returned ResultatCloture.
 * ExerciceCloture and ParamContexteCloture are shared state set during initialisation and read by
 * the later handlers.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Module de cloture de l'exercice
    /// </summary>
    public partial class ProcessusClotureExerciceModule :
        UIItemModule<ProcessusClotureExerciceUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ProcessusClotureExercice.ProcessusClotureExerciceUIView>,
        IContexteInitialiseur<ContexteClotureExercice>
    {
        /// <summary>
        /// Gère les évènements propres à l'instance du ProcessusClotureExercice.ProcessusClotureExerciceUIView
        /// </summary>
        public ProcessusClotureExerciceModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The handlers are attached to the view descriptions, not to one view instance. They
            // keep the result-allocation step in line with the carry-forward checkbox and supply
            // default values for a new closing entity.
            Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ProcessusClotureExercice.ProcessusClotureExerciceUIView.ProcessusClotureExerciceUIViewInstance.SetDefaultValues += ProcessusClotureExerciceUIViewInstance_SetDefaultValues;
            Views.ReportANouveauxUIView.EstReportANProperty.Changed += EstReportANProperty_Changed;
            ReportANouveauxUIView.ReportANouveauxUIViewInstance.Initialized += ReportANouveauxUIViewInstance_Initialized;
        }

        /// <summary>
        /// Initialisation du module
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
        
            // The tree module is given this module as owner before its selection events are wired.
            // Every node change then passes through validation (Changing) and step tracking
            // (Changed).
            this.ArbreClotureExerciceModule.InitializeModuleOwner(this);
            this.ArbreClotureExerciceModule.NoeudSelectionneChanging += this.ArbreClotureExerciceModule_NoeudSelectionneChanging;
            this.ArbreClotureExerciceModule.NoeudSelectionneChanged += this.ArbreClotureExerciceModule_NoeudSelectionneChanged;
        }

        private void ReportANouveauxUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ReportANouveauxUI, ReportANouveauxUIView> e)
        {
            // Values loaded from storage keep their saved allocation state. Only other
            // initialisation triggers apply the carry-forward rule to the allocation step.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            this.InitialiserEstAffectationResultat(e.EntityView.EstReportAN);
        }
        /// <summary>
        ///  Met a jour la propriété de l'affectation de résultat dans le CurrentItem.AffectationResultatUI
        /// </summary>
        private void EstReportANProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ReportANouveauxUI, ReportANouveauxUIView, bool?> e)
        {
            // Runs on every user change of EstReportAN, so unchecking carry-forward immediately
            // hides and clears the result allocation.
            this.InitialiserEstAffectationResultat(e.CurrentValue);
        }
        /// <summary>
        /// A null value counts as not selected. For example, EstReportAN = null takes the else
        /// branch, which hides the allocation option and sets EstAffectationResultat to false.
        /// Nothing happens when AffectationResultatUI is null.
        /// </summary>
        private void InitialiserEstAffectationResultat(Boolean? estSelectionneReportANouveau)
        {
            if ((estSelectionneReportANouveau.HasValue) && (true == estSelectionneReportANouveau.Value))
            {
                if (this.CurrentItem.AffectationResultatUI != null)
                {
                    // Carry-forward selected: the allocation option is made editable again, but
                    // its checked state is left as it was.
                    this.CurrentItem.AffectationResultatUI.EstAccessibleAffectationResultatsVVP = Lanlavik.Rights.RightType.Update;
                }
            }
            else
            {
                if ((this.CurrentItem.AffectationResultatUI != null))
                {
                    // BeginEdit is called before the two writes, so the hide and uncheck happen
                    // inside an edit on the allocation sub-view.
                    this.CurrentItem.AffectationResultatUI.BeginEdit();
                    this.CurrentItem.AffectationResultatUI.EstAccessibleAffectationResultatsVVP = Lanlavik.Rights.RightType.Hidden;
                    this.CurrentItem.AffectationResultatUI.EstAffectationResultat = false;
                }

            }
        }
        /// <summary>
        /// Called each time the AffectationResultats step is entered. When the service call fails,
        /// or reports false for the dossier and exercice, the allocation option is hidden and
        /// unchecked.
        /// </summary>
        private void VerifierSoldesComptesResultat()
        {
            // Contrôle existant user case si l'exercice soldé => mise a non coché VVP affectation du résultat
            BusinessResult<bool> br = ServiceProviderHelper<IClotureService>.Instance.VerifierSoldesComptesResultat(
                this.CurrentItem.DossierId,
                this.CurrentItem.ExerciceId);

            // The error is reported, but the code below still runs, so a failed call is treated
            // the same as a false result.
            this.CheckBusinessResult(br);
            if (!br.IsSuccess || !br.Value)
            {
                if (this.CurrentItem.AffectationResultatUI != null)
                {
                    this.CurrentItem.AffectationResultatUI.BeginEdit();
                    this.CurrentItem.AffectationResultatUI.EstAccessibleAffectationResultatsVVP = Lanlavik.Rights.RightType.Hidden;
                    this.CurrentItem.AffectationResultatUI.EstAffectationResultat = false;
                }
            }
        }

        /// <summary>
        /// Défini les valeurs par défaut de la VUE
        /// </summary>
        private void ProcessusClotureExerciceUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ProcessusClotureExerciceUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ProcessusClotureExercice.ProcessusClotureExerciceUIView> e)
        {
            // The context is only used to obtain an ExerciceDataProvider for the previous and next
            // exercice lookups.
            ObjectContext context = new ObjectContext(null);
            // Chargement des préférences
            BusinessResult<ClotureParam> brPref = ServiceProviderHelper<IClotureParamService>.Instance.ChargerClotureParam(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceCloture.Id);
            CheckBusinessResult(brPref);

            // If loading the preferences fails, the whole initialisation below is skipped and the
            // new entity keeps its raw defaults.
            if (brPref.IsSuccess)
            {
                // The filter only carries the dossier id and is reused for both the previous and
                // the next exercice lookups.
                FiltreExercice filtrePrec = new FiltreExercice();
                filtrePrec.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                ///Si il n'existe pas de préférence on cherhce une préférence sur l'exercice précédent pour reprise
                if (brPref.Value == null)
                {
                    //Pas de préférences pour se nouvel exercice donc on récupère les préfences de l'exercice précédent
                    BusinessResult<Exercice> brExoPrec = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirExercicePrecedent(filtrePrec, this.ExerciceCloture.Id);
                    CheckBusinessResult(brExoPrec);
                    if (brExoPrec.IsSuccess && brExoPrec.Value != null)
                    {
                        // brPref is replaced by the previous exercice's preferences. If there is
                        // no previous exercice, brPref.Value stays null.
                        brPref = ServiceProviderHelper<IClotureParamService>.Instance.ChargerClotureParam(EntreeComptaUIContext.DefaultContext.DossierId, brExoPrec.Value.Id);
                        CheckBusinessResult(brPref);
                    }
                }
                // Récupération de l'exercice suivant
                Guid? exerciceSuivant = null;
                // exerciceSuivant stays null when no following exercice exists or the lookup
                // fails.
                BusinessResult<Exercice> brExoProch = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirExerciceSuivant(filtrePrec, this.ExerciceCloture.Id);
                CheckBusinessResult(brExoProch);
                if (brExoProch.IsSuccess && brExoProch.Value != null)
                {
                    exerciceSuivant = brExoProch.Value.Id;                       
                }

                // Exercice suivant à créer
                Exercice newExoSuivant = null;
                // The new exercice is derived from the end date of the exercice being closed. It
                // stays null when creation is off or the call fails.
                if (this.ParamContexteCloture.EstCreationNouvelExcercice)
                {
                    BusinessResult<Exercice> brNewExoSuivant = ExerciceServiceManager.DonnerExerciceSuivantGI(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceCloture.DtFin);
                    if (this.CheckBusinessResult(brNewExoSuivant))
                    {
                        newExoSuivant = brNewExoSuivant.Value;
                    }
                }

                // PreferencesCloture reloads the preference synthesis from its provider on this
                // access.
                Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules.ClotureUIRules.InitialiserProcessusClotureExerciceUI(
                    e.NewEntity,
                    this.PreferencesCloture,
                    brPref.Value,
                    this.ParamContexteCloture,
                    this.ExerciceCloture,
                    this.TypeEntreprise,
                    exerciceSuivant,
                    newExoSuivant);

                // Applies only when neither this exercice nor the previous one has saved
                // preferences, and the dossier is a GC dossier. It then overrides the
                // carry-forward options set just above with a fixed set.
                if (brPref.Value == null && DossierRules.EstDossierGC(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant))
                {
                    e.NewEntity.ReportANouveauxUI.EstReportAN = true;
                    e.NewEntity.ReportANouveauxUI.EstReportQtes = true;
                    e.NewEntity.ReportANouveauxUI.EstDetailMvtNonLettres = true;
                    e.NewEntity.ReportANouveauxUI.EstDetailMvtNonPointes = false;
                    e.NewEntity.ReportANouveauxUI.EstSupprCptesNonUtilises = false;
                    e.NewEntity.ReportANouveauxUI.EstSupprActisNonUtilisees = true;
                }
            }
        }

        /// <summary>
        /// Set by PreparerParamContexteCloture or CreerNouveauParamContexteCloture. It stays null
        /// when the load fails, which makes InitialiserContexte throw.
        /// </summary>
        private Exercice ExerciceCloture 
        { 
            get;
            set;
        }
        /// <summary>
        /// Either the caller's contexte.Parametre, with its module flags restricted, or a default
        /// set built when no context is given.
        /// </summary>
        private ParamContexteCloture ParamContexteCloture
        {
            get;
            set;
        }
        private TypeDenomination TypeEntreprise
        {
            get 
            {
                // A dossier without a type falls back to TypeDenomination.Societe.
                return (this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeEntreprise.HasValue ? 
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeEntreprise.Value : 
                    Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination.Societe); 
            }
        }
        /// <summary>
        /// Each read calls ChargerSynthese again. InitialiserContexte and the defaults handler both
        /// read it, and it returns null when the load fails.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture PreferencesCloture
        {
            get 
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture> BRPrefs = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.PrefClotureDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.PrefClotureDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

                if (this.CheckBusinessResult(BRPrefs))
                    return BRPrefs.Value;

                return null;
            }
        }

        #region IContexteInitialiseur<ContexteClotureExercice> Membres

        /// <summary>
        /// Without a context, a default closing of the first open exercice is prepared; otherwise
        /// the caller's parameters are adapted. The steps must stay in this order: parameters and
        /// exercice, labels, entity creation, tree, then the first selection.
        /// </summary>
        public void InitialiserContexte(ContexteClotureExercice contexte)
        {
            if (contexte != null)
                PreparerParamContexteCloture(contexte);
            else
                CreerNouveauParamContexteCloture();

            // Both preparation paths leave ExerciceCloture null when the exercice cannot be
            // loaded, so the wizard stops here instead of failing later on ExerciceCloture.Id.
            if (this.ExerciceCloture == null)
                throw new ArgumentException("L'exercice n'a pas pu être récupéré");

            // The exercice start and end dates are formatted as short dates into the header
            // resource.
            this.LibelleEnteteExercice = ApplicationResources.Instance.GetString(RESX + "." + "EnteteExercice",
                this.ExerciceCloture.DtDeb.ToShortDateString(),
                this.ExerciceCloture.DtFin.ToShortDateString());

            if (this.ParamContexteCloture.EstClotureProvisoire)
            {
                this.Titre = ApplicationResources.Instance.GetString(RESX + "." + "TitreClotureProvisoire");
            }
            else
            {
                this.Titre = ApplicationResources.Instance.GetString(RESX + "." + "TitreClotureExercice");
            }


            // The entity is added only after ExerciceCloture and ParamContexteCloture are set,
            // because the default-value handler dereferences both.
            this.Manager.Add();

            // The steps shown in the tree are derived from the closing parameters, the preferences
            // and the company type.
            this.ArbreClotureExerciceModule.ChargerArbre(
                    Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules.ClotureUIRules.DonnerArbreCloture(this.ParamContexteCloture, this.PreferencesCloture, this.TypeEntreprise)
                );

            // Définition du noeud sélectionné
            if (null == ArbreClotureExerciceModule.NoeudSelectionne)
                ArbreClotureExerciceModule.NoeudSelectionne = this.ArbreClotureExerciceModule.CurrentItems.FirstOrDefault();

        }
        #endregion
        /// <summary>
        /// Initialise le contexte de creation d'exercice, d'execution de la procédure de cloture
        /// </summary>
        private void CreerNouveauParamContexteCloture()
        {
            // EstClotureExercice and EstClotureProvisoire are both set to true here. The
            // immobilisation, stock, loan/contract and FEC flags follow what the current operating
            // mode allows.
            this.ParamContexteCloture = new ParamContexteCloture()
            {
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                EstClotureExercice = true,
                EstClotureEmpruntContrats = Lanlavik.Compta.ComptaGenerale.Emprunt.EmpruntRules.EstEmpruntContratAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH),
                EstClotureImmos = Lanlavik.Compta.ComptaGenerale.Immobilisations.ImmobilisationRules.EstImmoAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH),
                EstArreteMensuel = true,
                EstClotureStocks = Lanlavik.Compta.ComptaGenerale.Stocks.StockRules.EstStockAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH),
                EstValidationDefinitiveEcriture = true,
                EstClotureProvisoire = true,
                EstCreationNouvelExcercice = true,
                EstGenerationFichierFEC = ClotureRules.EstGenerationFichierFECPossible(ApplicationHelper.EstModeFAH)
            };

            // The first open exercice becomes the one to close. On failure, ExerciceCloture and
            // ExerciceId stay unset and InitialiserContexte throws.
            BusinessResult<Exercice> brExerice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(this.ParamContexteCloture.DossierId);
            if (this.CheckBusinessResult(brExerice))
            {
                this.ExerciceCloture = brExerice.Value;
                this.ParamContexteCloture.ExerciceId = this.ExerciceCloture.Id;
            }


            // S'il existe plus d'un exercice ouvert, l'utilisateur ne peut pas créer de nouvel exercice
            BusinessResult<List<Exercice>> brEnsembleExercices = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(
                new FiltreExercice()
                {
                    DossierId = this.ParamContexteCloture.DossierId,
                    EtatExercice = FiltreEtatExercice.Ouvert
                }
                );

            // With zero or one open exercice, new exercice creation stays on. For example, with
            // two open exercices the following one already exists, so creation is turned off.
            if (this.CheckBusinessResult(brEnsembleExercices) && brEnsembleExercices.Value != null)
            {
                if (brEnsembleExercices.Value.Count > 1)
                {
                    this.ParamContexteCloture.EstCreationNouvelExcercice = false;
                    this.ParamContexteCloture.ExisteExerciceSuivant = true;
                }
            }

        }
        /// <summary>
        /// Met a jour des modules accessibles par le dossier en fonction de sa configuration (emprunts, immos, contrats etc...)
        /// </summary>
        /// <param name="contexte"></param>
        private void PreparerParamContexteCloture(ContexteClotureExercice contexte)
        {
            // Each module flag is ANDed with its accessibility rule: a caller can turn a module
            // off but cannot enable one the mode forbids. For example, EstClotureImmos = true with
            // immobilisations inaccessible becomes false.
            this.ParamContexteCloture = contexte.Parametre;
            this.ParamContexteCloture.EstClotureImmos = this.ParamContexteCloture.EstClotureImmos && Lanlavik.Compta.ComptaGenerale.Immobilisations.ImmobilisationRules.EstImmoAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH);
            this.ParamContexteCloture.EstClotureStocks = this.ParamContexteCloture.EstClotureStocks && Lanlavik.Compta.ComptaGenerale.Stocks.StockRules.EstStockAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH);
            this.ParamContexteCloture.EstClotureEmpruntContrats = this.ParamContexteCloture.EstClotureEmpruntContrats && Lanlavik.Compta.ComptaGenerale.Emprunt.EmpruntRules.EstEmpruntContratAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH);
            this.ParamContexteCloture.EstGenerationFichierFEC = this.ParamContexteCloture.EstGenerationFichierFEC && ClotureRules.EstGenerationFichierFECPossible(ApplicationHelper.EstModeFAH);
            // Loads the exercice named by the caller's ExerciceId. On failure, ExerciceCloture
            // stays null.
            BusinessResult<Exercice> brExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(this.ParamContexteCloture.DossierId, this.ParamContexteCloture.ExerciceId);
            if (this.CheckBusinessResult(brExercice))
            {
                this.ExerciceCloture = brExercice.Value;
            }
        }

        ///<summary>
        /// Module de gestion pour l'evenement "Changer d'etape" de l'arbre de cloture d'exercice
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice.ArbreClotureExerciceModule ArbreClotureExerciceModule
        {
            get
            {
                return (this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice.ArbreClotureExerciceModule>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice.ArbreClotureExerciceModule.Description));
            }
        }

        /// <summary>
        /// Etape selectionne dans l'arbre de cloture d'exercice
        /// </summary>
        public EtapeProcessusCloture? EtapeProcessusSelectionne
        {
            get { return this.GetValue(EtapeProcessusSelectionneProperty); }
            set { this.SetValue(EtapeProcessusSelectionneProperty, value); }
        }

        /// <summary>
        /// Action à réaliser avant un changement de noeud sélectionné dans l'arbre de cloture d'exercice
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void ArbreClotureExerciceModule_NoeudSelectionneChanging(object sender, NoeudSelectionneChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice.NoeudProcessusClotureExerciceView> e)
        {
            // If the current step fails validation, the move is cancelled and the node being left
            // is marked not validated. That keeps the launch command disabled until the step is
            // fixed.
            Lanlavik.Wait.ShowWaitStatus();

            // Validation du noeud courant avant changement
            e.Cancel = !this.ValiderNoeudCourant();
            if (e.Cancel)
            {
                // Repasse l'ancien noeud en non validé
                e.OldValue.EstValideParUtilisateur = false;
            }
        }

        /// <summary>
        /// Action à réaliser après le changement d'etape sélectionné dans l'arbre de cloture d'exercice
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void ArbreClotureExerciceModule_NoeudSelectionneChanged(object sender, NoeudSelectionneChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice.NoeudProcessusClotureExerciceView> e)
        {
            Lanlavik.Wait.ShowWaitStatus();

            if (e.OldValue != null)
            {
                // The node being left is marked as validated by the user, which counts towards
                // enabling LancerClotureCommand.
                e.OldValue.EstValideParUtilisateur = true;
            }

            if (e.NewValue != null)
            {
                this.EtapeProcessusSelectionne = e.NewValue.Etape;
                // The balance check runs on every entry into this step, so a change in the result
                // accounts can hide the allocation again.
                if (this.EtapeProcessusSelectionne == EtapeProcessusCloture.AffectationResultats)
                {
                    this.VerifierSoldesComptesResultat();
                }
            }
            else
            {
                // With no node selected, the step is null, and ValiderNoeudCourant then accepts
                // anything.
                this.EtapeProcessusSelectionne = null;
            }
        }
        #region ViewValueProperty

        /// <summary>
        /// Libelle entete exercice
        /// </summary>
        public string LibelleEnteteExercice
        {
            get { return this.GetValue(LibelleEnteteExerciceProperty); }
            set { this.SetValue(LibelleEnteteExerciceProperty, value); }
        }

        /// <summary>
        /// Valeur Titre
        /// </summary>
        public string Titre
        {
            get { return this.GetValue(TitreProperty); }
            set { this.SetValue(TitreProperty, value); }
        }
        #endregion

        #region ViewCommandProperty

        /// <summary>
        /// Commande LancerCloture
        /// </summary>
        [DependOn("EtapeProcessusSelectionne")]
        public ViewCommand LancerClotureCommand
        {
            get { return this.GetValue(LancerClotureCommandProperty); }
        }
        /// <summary>
        /// With every node validated, the command is enabled; an empty tree gives 0 == 0 and is
        /// enabled too. With exactly one node short, it is enabled only when the last node's step
        /// is selected. For example, with 5 nodes, 4 validated and the last selected, it is
        /// enabled. Otherwise CanExecute is not set here.
        /// </summary>
        private static void LancerClotureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ProcessusClotureExerciceModule> e)
        {
            //Contrôler d'abord l'éventuelle erreur du noeud sélectionné
            int nbNoeudValide = e.EntityView.ArbreClotureExerciceModule.CurrentItems.Count(noeud =>
                                                                                    noeud.EstValideParUtilisateur);
            if (nbNoeudValide == e.EntityView.ArbreClotureExerciceModule.CurrentItems.Count)
            {
                e.CanExecute = true;
            }
            else if (nbNoeudValide >= e.EntityView.ArbreClotureExerciceModule.CurrentItems.Count - 1)
            {
                if (e.EntityView.ArbreClotureExerciceModule.CurrentItems[e.EntityView.ArbreClotureExerciceModule.CurrentItems.Count - 1].Etape == e.EntityView.EtapeProcessusSelectionne)
                    e.CanExecute = true;
            }
        }

        private static void LancerClotureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ProcessusClotureExerciceModule> e)
        {
            // Delegates to the module instance the command is bound to.
            e.EntityView.LancerCloture();
        }

        #endregion

        #region ViewCommand default methods

        /// <summary>
        /// Validation du noeud courant
        /// </summary>
        /// <returns>Booléen indiquant si la validation est réussie</returns>
        private Boolean ValiderNoeudCourant()
        {
            // Maps the selected step to its sub-view. A step absent from the switch, a null step
            // or a null sub-view leaves EntityView null, and that counts as valid.
            IEntityViewBase EntityView = null;
            switch (this.EtapeProcessusSelectionne)
            {
                case EtapeProcessusCloture.CreationExercice:
                    EntityView = this.CurrentItem.CreationExerciceUI;
                    break;
                case EtapeProcessusCloture.ReportValeurs:
                    EntityView = this.CurrentItem.ReportValeursUI;
                    break;
                case EtapeProcessusCloture.ValiderEcritures:
                    EntityView = this.CurrentItem.ArreteEtValidationEcrituresUI;
                    break;
                case EtapeProcessusCloture.GenererANouveaux:
                    EntityView = this.CurrentItem.ReportANouveauxUI;
                    break;
                case EtapeProcessusCloture.AffectationResultats:
                    EntityView = this.CurrentItem.AffectationResultatUI;
                    break;
                case EtapeProcessusCloture.GenererExtournes:
                    EntityView = this.CurrentItem.GenererExtournesUI;
                    break;
                case EtapeProcessusCloture.Immobilisations:
                    EntityView = this.CurrentItem.ClotureImmosUI;
                    break;
            }

            // Sub-views are validated with the current UI culture.
            return EntityView == null || EntityView.Validate(System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Clotûre les écritures comptables de l'exercice
        /// </summary>
        public void LancerCloture()
        {
            if (this.ValiderNoeudCourant())
            {
                // Launching validates the selected node, so it is marked validated like a node
                // that was left normally.
                if (this.ArbreClotureExerciceModule.NoeudSelectionne != null && !this.ArbreClotureExerciceModule.NoeudSelectionne.EstValideParUtilisateur)
                {
                    this.ArbreClotureExerciceModule.NoeudSelectionne.EstValideParUtilisateur = true;
                }

                // The closing is refused while more than one presenter is open: a warning is shown
                // and nothing is saved.
                if (UIManager.DefaultPresenter.Count > 1)
                {
                    DialogBox.Warning(RESX + "." + "MsgAvertissementLancementCloture");
                    return;
                }
                if (DialogBox.Confirm(RESX + "." + "MsgConfirmationLancementTraitement") == System.Windows.MessageBoxResult.OK)
                {
                    BusinessResult brSave = new BusinessResult();

                    // The journal lists come from the extournes and validation sub-views. The
                    // null-conditional operator passes null when a sub-view is absent.
                    ClotureParam p = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules.ClotureUIRules.CreerClotureParam(this.CurrentItem.UpdatingEntity,
                        this.CurrentItem.GenererExtournesUI?.DonnerListeJnlSelectionne(),
                        this.CurrentItem.ArreteEtValidationEcrituresUI?.DonnerListeJnlSelectionne());
                    p.ClotureParamComplement.EstGenerationANDernierExcerciceClos = this.ParamContexteCloture.EstGenerationANDernierExerciceClos;
                    p.ClotureParamComplement.ContexteGC = this.ParamContexteCloture.ContexteGC;

                    // When neither flag is set, nothing is saved and brSave stays as created.
                    if (this.ParamContexteCloture.EstClotureExercice || this.ParamContexteCloture.EstClotureProvisoire)
                        brSave.Merge(ServiceProviderHelper<IClotureParamService>.Instance.EnregistrerClotureParam(p));

                    if (this.CheckBusinessResult(brSave))
                    {
                        // Lancement du traitement de la cloture d'exercice

                        ProcessusClotureUIManager uiMgr = new ProcessusClotureUIManager(this, this.ParamContexteCloture.DossierId, this.ParamContexteCloture.ExerciceId, this.ParamContexteCloture, p, new Echanges.FichierEcrituresComptables.ExportateurFichierFEC());
                        BusinessResult<ResultatCloture> brCloture = uiMgr.LancerClotureExercice();
                        this.TraiterRetourCloture(brCloture);
                    }

                }
            }

        }

        /// <summary>
        /// On success, with or without warning, the default exercice information is refreshed, and
        /// the current form, if any, is closed. After a definitive closing, collaborative and
        /// provider exchanges are then started. Errors before processing and cancellations are
        /// reported. Other values do nothing.
        /// </summary>
        public void TraiterRetourCloture(BusinessResult<ResultatCloture> brCloture)
        {
            switch (brCloture.Value)
            {               
                case ResultatCloture.Succes:
                case ResultatCloture.SuccesAvecAvertissement:
                    Lanlavik.Compta.Common.ChoixEntreeDossierHelper.MettreAjourInfosExerciceDefaut();
                    if (UIManager.Instance.CurrentForm != null)
                    {
                        UIManager.Instance.CurrentForm.Close();

                        // Exchanges are skipped after a provisional closing. They only run when a
                        // current form existed and was closed.
                        if (!this.ParamContexteCloture.EstClotureProvisoire)
                        {
                            Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
                            // Chargement des echanges avec les prestataires 
                            Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.LanceurEchangesPrest.LancerEchangePrestataireApresClotureExercice();
                        }
                    }
                    break;
                case ResultatCloture.ErreurAvantTraitement:
                    // Errors found by the pre-closing controls are displayed by a dedicated
                    // BusinessResult handler.
                    new TraitementBusinessResultControleCloture().TraiterBusinessResult(brCloture);
                    return;
                case ResultatCloture.Annulation:
                    DialogBox.ShowMessage(RESX + "." + "MsgAnnulationTraitement");
                    return;
            }
        }

        #endregion
    }
}
