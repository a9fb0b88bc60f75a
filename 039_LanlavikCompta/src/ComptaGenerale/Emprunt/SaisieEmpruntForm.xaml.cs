/*
 * Runs the wizard that creates a loan: a SaisieEmpruntModule holds the item being edited
 * (CurrentItem) and the stored entity (CurrentEntity), and the form reacts to the module's Saving,
 * Saved and Canceled events and filters its commands. The three public Show methods follow one
 * pattern: allocate the preference functions, build the module and the components through
 * InitialiserVisuelEtDonnees, then open the dialog only if the module allows creation. If an
 * exception occurs they release the functions and rethrow; after a normal close the Closed handler
 * releases them. Suivant and Précédent move through the tabs in a fixed order and skip hidden
 * ones. Saving is gated on the Caractéristiques and Echéancier tabs having been revealed by that
 * forward walk.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Rights;
    using System;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// A form that allows to save or modify a loan.
    /// </summary>
    public partial class SaisieEmpruntForm : UIForm
    {
        #region Commandes

        /// <summary>
        /// Routed commands for the wizard buttons; each has a CanExecute and Executed handler pair
        /// below. Being static, they are shared by every instance of the form.
        /// </summary>
        public static readonly RoutedCommand SuivantCommand = new RoutedCommand("SuivantCommand", typeof(Action));
        public static readonly RoutedCommand PrecedentCommand = new RoutedCommand("PrecedentCommand", typeof(Action));
        public static readonly RoutedCommand NouvelEmpruntCommand = new RoutedCommand("NouvelEmpruntCommand", typeof(Action));
        public static readonly RoutedCommand TerminerCommand = new RoutedCommand("TerminerCommand", typeof(Action));

        #endregion

        #region Champs privés

        /// <summary>
        /// Stays null unless the form was opened through ShowModal(ParametresSaisieEmprunt). It
        /// then holds a private copy of the caller's defaults: InitialiserParametres applies it,
        /// Module_Saved refreshes it, and its values are copied back to the caller once the dialog
        /// closes.
        /// </summary>
        private ParametresSaisieEmprunt _parametres = null;

        #endregion

        #region Propriétés

        /// <summary>
        /// Hides the base Module with a typed view of InternalModule; the getter's cast fails if a
        /// module of another type was stored there.
        /// </summary>
        new public SaisieEmpruntModule Module
        {
            get { return (SaisieEmpruntModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        #endregion

        #region Constructeurs

        public SaisieEmpruntForm()
        {
        }

        #endregion

        #region Evènements

        /// <summary>
        /// On désalloue toutes les fonctionalités dépendant du dossier.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaisieEmpruntForm_Closed(object sender, EventArgs e)
        {
            // Releases the functions that each Show method allocated with AllouerFonctions, so
            // allocation and release stay paired over the life of the form.
            ManagerPreferenceEmprunt.DesallouerFonctions();
            // As in ModificationEmpruntForm, the module leaves the static view events on close.
            Module.AfterClose();
        }

        private void SaisieEmpruntForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Frees the GED viewer held by the module's interop service. Setting EstEnFermeture
            // lets Module_Canceled, which can fire while the form closes, skip rebuilding the
            // view.
            GEDHelper.LibererVisualiseurGED(Module.ServiceGEDInteropVisu);
            xSEC.EstEnFermeture = true;
        }

        #endregion

        #region Méthodes privées

        #region Initialisation

        /// <summary>
        /// Cette méthode permet d'initialiser le visuel ainsi que les données du visuel.
        /// </summary>
        private void InitialiserVisuelEtDonnees(Guid exerciceConsultation)
        {
            #region Initialisation du module et de son menu

            // Each call builds a brand new module in creation mode, so after "new loan" or a
            // cancel the form works on a fresh item. The module is created before
            // InitializeComponent runs.
            InitializeModule(exerciceConsultation);

            #endregion

            #region Initialisation des composants

            InitializeComponent();

            #endregion

            #region Initialisation du visuel

            InitialiserFenetre();

            // Does nothing while _parametres is null. In ShowModal(parametres) the field is filled
            // only after this first pass, which is why that method calls InitialiserParametres
            // again itself.
            InitialiserParametres();

            #endregion
        }

        #region Initialisation du module et de son menu

        /// <summary>
        /// Initialise le module ainsi que le module du menu contextuel.
        /// </summary>
        private void InitializeModule(Guid exerciceConsultation)
        {
            Module = new SaisieEmpruntModule(exerciceConsultation);
            // ModeModificationEnCreation starts false; Module_Canceled reads it to decide whether
            // a cancel should rebuild the whole view.
            Module.CurrentItem.ModeCreation = true;
            Module.CurrentItem.ModeModificationEnCreation = false;
            Module.Saving += new EventHandler(Module_Saving);
            Module.Saved += new EventHandler(Module_Saved);
            Module.Canceled += new EventHandler(Module_Canceled);
            Module.DemandeRafraichissementFocusEcheancier += new EventHandler(Module_DemandeRafraichissementFocusEcheancier);
            // Lets the form veto the manager's commands; Manager_PreviewCommandCanExecute uses it
            // to block PostCommand until the save conditions are met.
            Module.Manager.PreviewCommandCanExecute += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandCanExecute);
        }

        #endregion

        /// <summary>
        /// Initialise les paramètres de la fenêtre.
        /// </summary>
        private void InitialiserFenetre()
        {
            #region Onglet d'ouverture

            // Always reopens on the identification tab. Caractéristiques, Echéancier and
            // Graphiques are collapsed through override visibility; Suivant later reveals the
            // first two, and the save checks depend on that.
            xSEC.xEmprunt.SelectedItem = xSEC.xIdentification;
            FunctionManager.SetOverrideVisibility(xSEC.xCaracteristiques, Visibility.Collapsed);
            FunctionManager.SetOverrideVisibility(xSEC.xEcheancier, Visibility.Collapsed);
            FunctionManager.SetOverrideVisibility(xSEC.xGraphiques, Visibility.Collapsed);

            #endregion

            #region Boutons de navigation

            // "New loan" stays hidden until SetSaisieGroupee(true) shows it in grouped-entry mode.
            FunctionManager.SetOverrideVisibility(xNouvelEmprunt, Visibility.Collapsed);

            #endregion
        }

        /// <summary>
        /// Initialise la fenêtre avec les paramètres visuels passés en paramètres.
        /// </summary>
        private void InitialiserParametres()
        {
            if (_parametres != null)
            {
                // SetSaisieGroupee also makes Terminer visible and switches "new loan" on or off.
                SetSaisieGroupee(_parametres.SaisieGroupee);

                #region Initialisation des valeurs par défaut si renseignées

                // Numéro
                if (_parametres.Numero != null)
                {
                    // Each default is applied only when it is non-null, so any field the caller
                    // left unset keeps the value the new module gave it.
                    Module.CurrentEntity.Numero = _parametres.Numero;
                }

                // Compte Comptabilité Générale
                if (_parametres.Compte != null)
                {
                    BusinessResult businessResult;
                    // Looks up the loan account linked to the given general-ledger account.
                    // Guid.Empty means none exists yet, and the branch below then tries to create
                    // one.
                    Guid compteEmprunt = EmpruntAdaptateur.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(_parametres.Compte, out businessResult);

                    if (!businessResult.HasViolations())
                    {
                        if (compteEmprunt.Equals(Guid.Empty)) // Création d'un nouveau compte
                        {
                            // Creating the account needs the uncontrolled radicals from the
                            // preferences and the current folder's default fiscal year.
                            string[] radicauxNonControles = ManagerPreferenceEmprunt.ObtenirRadicauxNonControles();

                            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercice = Module
                                    .InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                                    .ChargerExercice(
                                        Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                        Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
                            // Merges the fiscal-year load into businessResult, so the single
                            // CheckBusinessResult call below sees violations from both the lookup
                            // and the load.
                            businessResult.Merge(exercice);

                            // If the check fails or no fiscal year comes back, no account is
                            // created and compteEmprunt stays Guid.Empty; it is still assigned to
                            // the entity below.
                            if (Module.CheckBusinessResult(businessResult) && exercice.Value != null)
                            {
                                var compteEmpruntDataProvider = new Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders.CompteEmpruntDataProvider();
                                // Creates the loan account attached to the given account, using
                                // the domain, folder, account-number length, radicals and fiscal
                                // year. Its out parameter replaces the earlier businessResult.
                                compteEmprunt = compteEmpruntDataProvider.CreerCompteEmpruntAPartirCompteRattachement(
                                        _parametres.Compte,
                                        EntreeComptaUIContext.DefaultContext.IdDomaine,
                                        Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                        Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                        radicauxNonControles,
                                        exercice.Value.Id,
                                        out businessResult);

                                if (BusinessResultHelperCompta.HasViolations(businessResult))
                                {
                                    Module.ThrowBusinessResult(businessResult);
                                }

                            }
                        }

                        // Receives the account that was found, the one just created, or Guid.Empty
                        // if creation was skipped.
                        Module.CurrentEntity.Compte = compteEmprunt;
                    }
                    else
                    {
                        // Same reporting path as above when the initial lookup itself has
                        // violations; compteEmprunt is then never assigned.
                        Module.ThrowBusinessResult(businessResult);
                        // Validé => une exception est levée.
                    }
                }

                // Libellé
                if (_parametres.Libelle != null)
                {
                    Module.CurrentItem.Libelle = _parametres.Libelle;
                }

                // Date de création
                if (_parametres.DateRealisation != null)
                {
                    // The date goes both to the entity and to the Caractéristiques tab's copy on
                    // the item, so that tab opens with the same value.
                    Module.CurrentEntity.DateRealisation = _parametres.DateRealisation;
                    Module.CurrentItem.DateRealisationOngletCaracteristiques = _parametres.DateRealisation;

                    // Derives the creation fiscal year from the date. If no year is found,
                    // ExerciceId keeps whatever value the module gave it.
                    Guid? idExercice = Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel.EmpruntRulesVisuel.ObtenirIdExerciceDeCreation(Module.CurrentItem, _parametres.DateRealisation.Value);
                    if (idExercice != null)
                    {
                        Module.CurrentEntity.ExerciceId = idExercice.Value;
                    }
                }

                // Montant emprunté
                if (_parametres.MontantEmprunte != null)
                {
                    // Like the date, the amount is written to the entity and to the
                    // Caractéristiques tab's copy.
                    Module.CurrentEntity.MontantEmprunte = _parametres.MontantEmprunte;
                    Module.CurrentItem.MontantEmprunteOngletCaracteristiques = _parametres.MontantEmprunte;
                }

                // Organisme préteur
                if (_parametres.OrganismePreteur != null)
                {
                    Module.CurrentEntity.OrganismePreteur = _parametres.OrganismePreteur;
                }

                // Autorisation de modifier la simulation
                Module.CurrentItem.ForcerSimulationLectureSeule = !_parametres.SimulationEstModifiable;
                Module.CurrentItem.Simulation = _parametres.SimulationEstCochee;

                #endregion

            }
        }

        #endregion

        #region Boutons de navigation/fermeture

        #region Suivant

        private void SuivantCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The last two positions never advance. For example, with 8 tabs Suivant is enabled
            // only while SelectedIndex is 0 to 5.
            e.CanExecute = xSEC != null && xSEC.xEmprunt.SelectedIndex < xSEC.xEmprunt.Items.Count - 2; // <= - 2 pour prendre en compte la visibilité auto ou non de l'onglet "Simulations"
        }

        /// <summary>
        /// Forward order is Identification, Caractéristiques, CapitalInterets, AssuranceAutreFrais,
        /// Engagements, Echéancier. Middle tabs that are not visible are skipped, and only
        /// Caractéristiques and Echéancier are forced visible. Any other selected tab matches no
        /// case, so nothing happens.
        /// </summary>
        private void SuivantCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Traitement différent en fonction de l'onglet actif
            switch (((xSEC.xEmprunt.SelectedItem as ExtendedTabItem)).Name)
            {
                case "xIdentification":
                    // Leaving identification only works when the effective right on
                    // Caractéristiques is Update; otherwise Suivant stays on the current tab.
                    if (FunctionManager.GetEffectiveRightType(xSEC.xCaracteristiques) == RightType.Update)
                    {
                        SetVisibleAndSelect(xSEC.xEmprunt, xSEC.xCaracteristiques);
                    }
                    break;
                case "xCaracteristiques":
                    if (xSEC.xCapitalInterets.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCapitalInterets;
                    }
                    else if (xSEC.xAssuranceAutreFrais.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xAssuranceAutreFrais;
                    }
                    else if (xSEC.xEngagements.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xEngagements;
                    }
                    else
                    {
                        SetVisibleAndSelect(xSEC.xEmprunt, xSEC.xEcheancier);
                    }
                    break;
                case "xCapitalInterets":
                    if (xSEC.xAssuranceAutreFrais.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xAssuranceAutreFrais;
                    }
                    else if (xSEC.xEngagements.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xEngagements;
                    }
                    else
                    {
                        SetVisibleAndSelect(xSEC.xEmprunt, xSEC.xEcheancier);
                    }
                    break;
                case "xAssuranceAutreFrais":
                    if (xSEC.xEngagements.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xEngagements;
                    }
                    else
                    {
                        SetVisibleAndSelect(xSEC.xEmprunt, xSEC.xEcheancier);
                    }

                    FunctionManager.SetOverrideRightType(xPrecedent, RightType.Update); // Ce traitement permet de tenir compte de la visibilité sur l'onglet, comme on est sur la page calcul (c'est le dernier onglet créé de base même si il apparait en 3e position)
                    break;
                case "xEngagements":
                    SetVisibleAndSelect(xSEC.xEmprunt, xSEC.xEcheancier);
                    break;
            }
        }

        /// <summary>
        /// Selects first and reveals the tab only if the selection actually took. If the tab
        /// control refused the change, for instance through its SelectionChanging handler, the tab
        /// stays collapsed and the save checks stay false.
        /// </summary>
        static private void SetVisibleAndSelect(ExtendedTabControl tabControl, ExtendedTabItem tabItem)
        {
            tabControl.SelectedItem = tabItem;
            if (tabControl.SelectedItem.Equals(tabItem) && !tabItem.IsVisible)
            {
                FunctionManager.SetOverrideVisibility(tabItem, Visibility.Visible);
            }
        }

        #endregion

        #region Précédent

        private void PrecedentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled on every tab except the first.
            e.CanExecute = xSEC != null && xSEC.xEmprunt.SelectedIndex > 0;
        }

        /// <summary>
        /// Mirrors Suivant backwards, falling back to Caractéristiques when no visible middle tab
        /// lies before the current one. Identification has no case, and CapitalInterets always
        /// returns straight to Caractéristiques.
        /// </summary>
        private void PrecedentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Traitement différent en fonction de l'onglet actif
            switch (((xSEC.xEmprunt.SelectedItem as ExtendedTabItem)).Name)
            {
                case "xCaracteristiques":
                    xSEC.xEmprunt.SelectedItem = xSEC.xIdentification;
                    break;
                case "xCapitalInterets":
                    xSEC.xEmprunt.SelectedItem = xSEC.xCaracteristiques;
                    break;
                case "xAssuranceAutreFrais":
                    if (xSEC.xCapitalInterets.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCapitalInterets;
                    }
                    else
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCaracteristiques;
                    }
                    break;
                case "xEngagements":
                    if (xSEC.xAssuranceAutreFrais.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xAssuranceAutreFrais;
                    }
                    else if (xSEC.xCapitalInterets.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCapitalInterets;
                    }
                    else
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCaracteristiques;
                    }
                    break;
                case "xEcheancier":
                    if (xSEC.xEngagements.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xEngagements;
                    }
                    else if (xSEC.xAssuranceAutreFrais.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xAssuranceAutreFrais;
                    }
                    else if (xSEC.xCapitalInterets.IsVisible)
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCapitalInterets;
                    }
                    else
                    {
                        xSEC.xEmprunt.SelectedItem = xSEC.xCaracteristiques;
                    }
                    break;
            }
        }

        #endregion

        #region Nouvel emprunt

        private void NouvelEmpruntCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Same three-tab condition as VerifierAutorisationEnregistrementEmprunt, so a new loan
            // can be started only once the current one could itself be saved.
            e.CanExecute = xSEC != null &&
                FunctionManager.GetOverrideVisibility(xSEC.xIdentification) == Visibility.Visible &&
                FunctionManager.GetOverrideVisibility(xSEC.xCaracteristiques) == Visibility.Visible &&
                FunctionManager.GetOverrideVisibility(xSEC.xEcheancier) == Visibility.Visible;
        }

        private void NouvelEmpruntCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // InitialiserVisuelEtDonnees replaces the module, so the grouped-entry flag is read
            // from the old item first and applied to the new one afterwards. The fiscal year
            // argument is also read from the old module before the rebuild.
            bool valeurModeSaisieGroupee = Module.CurrentItem.ModeSaisieGroupee; // Mémorisation du mode de la Saisie groupée avant l'appel au module, à rétablir ensuite
            if (Module.Save())
            {
                InitialiserVisuelEtDonnees(Module.ExerciceConsultationEmprunt.Value);
                SetSaisieGroupee(valeurModeSaisieGroupee);
            }
        }

        #endregion

        #region Terminer

        private void TerminerCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Terminer is enabled under the same condition that gates PostCommand, so both save
            // paths agree.
            e.CanExecute = VerifierAutorisationEnregistrementEmprunt();
        }

        private void TerminerCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The form closes only if the manager's default save succeeds; on failure it stays
            // open for correction.
            if (Module.Manager.SaveExecutedDefault(this))
            {
                Close();
            }
        }

        #endregion

        #endregion

        #region Gestion du module

        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // Starts from true so commands aimed at other modules are never blocked here.
            e.CanExecute = true; // Si la commande ne concerne pas ce module, alors on active la commande

            if (e.Parameter == Module || e.Parameter == null) // On contrôle si la commande est destinée à ce module ou si elle concerne l'ensemble des modules de l'entrée comptable
            {
                // Only PostCommand is filtered, and only when it targets this module or all
                // modules.
                if (e.Command.Equals(UIModuleManager.PostCommand)) // Commande d'enregistrement
                {
                    if (!VerifierAutorisationEnregistrementEmprunt())
                    {
                        e.CanExecute = false;
                    }
                }
            }
        }

        #endregion

        #region Fenêtres créées

        /// <summary>
        /// Affiche la fenêtre de saisie des emprunts.
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowModalMono()
        {
            #region Allocation des fonctionnalités dépendant du contexte
            // Allocated before anything else; released either by the Closed handler or by the
            // catch below.
            ManagerPreferenceEmprunt.AllouerFonctions();
            #endregion

            try
            {
                // Single entry opens on the current folder's default fiscal year.
                Exercice exo = (new ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)).ExerciceParDefaut;
                InitialiserVisuelEtDonnees(exo.Id);
                // The close handlers are attached here, once per form, and not inside
                // InitialiserVisuelEtDonnees, which can run again after "new loan" or a cancel.
                Closed += new EventHandler(SaisieEmpruntForm_Closed);
                Closing += new System.ComponentModel.CancelEventHandler(SaisieEmpruntForm_Closing);

                return ShowModal(false);
            }
            catch (Exception)
            {
                #region Désallocation des fonctionnalités dépendant du contexte
                ManagerPreferenceEmprunt.DesallouerFonctions();
                #endregion

                throw;
            }
        }

        /// <summary>
        /// Affiche la fenêtre de saisie des emprunts sous forme de saisies groupées.
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowModalMulti(Guid exerciceConsultation)
        {
            #region Allocation des fonctionnalités dépendant du contexte
            ManagerPreferenceEmprunt.AllouerFonctions();
            #endregion

            try
            {
                #region Initialisation du visuel et ouverture fenêtre

                InitialiserVisuelEtDonnees(exerciceConsultation);
                // Limits the general navigator to Append and Cancel.
                xSEC.xNavigateurGeneral.Buttons = NavigatorButtons.Append | NavigatorButtons.Cancel;
                Closed += new EventHandler(SaisieEmpruntForm_Closed);
                Closing += new System.ComponentModel.CancelEventHandler(SaisieEmpruntForm_Closing);

                // Stored so that "new loan" and a cancel can rebuild the view for the same fiscal
                // year.
                Module.ExerciceConsultationEmprunt = exerciceConsultation;
                Module.ChargerExoIdAnalytique(true);

                return ShowModal(true);  
                
                #endregion
            }
            catch (Exception)
            {
                #region Désallocation des fonctionnalités dépendant du contexte
                ManagerPreferenceEmprunt.DesallouerFonctions();
                #endregion

                throw;
            }
        }

        /// <summary>
        /// Affiche la fenêtre de saisie des emprunts à partir de valeurs par défaut.
        /// </summary>
        /// <param name="parametres"> Paramètres contenant les valeurs par défaut </param>
        /// <returns></returns>
        public DialogResult ShowModal(ParametresSaisieEmprunt parametres)
        {    
            #region Allocation des fonctionnalités dépendant du contexte
            ManagerPreferenceEmprunt.AllouerFonctions();
            #endregion

            try
            {
                #region Initialisation du visuel et ouverture fenêtre
                // Loads the fiscal year containing the requested date. DateRealisation must be
                // set, because .Value on a null nullable throws and the catch then releases the
                // functions and rethrows.
                Exercice exo = (new ObjectContext().InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(
                    Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExerciceParDate(
                         Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
                         parametres.DateRealisation.Value)).Value;
                // Falls back to the default fiscal year when no year contains the date.
                if (exo == null)
                {
                    exo = (new ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)).ExerciceParDefaut;
                }

                InitialiserVisuelEtDonnees(exo.Id);
                

                // The caller's defaults are applied only after creation has been authorised;
                // otherwise the form closes and returns Abort.
                if (Module.ObtenirAutorisationCreationEmprunt())
                {
                    // Copies the caller's values into a private instance, so the caller's object
                    // is written only after the dialog closes.
                    _parametres = new ParametresSaisieEmprunt();
                    _parametres.SaisieGroupee = parametres.SaisieGroupee;
                    _parametres.OrganismePreteur = parametres.OrganismePreteur;
                    _parametres.Libelle = parametres.Libelle;
                    _parametres.Numero = parametres.Numero;
                    _parametres.Compte = parametres.Compte;
                    _parametres.DateRealisation = parametres.DateRealisation;
                    _parametres.MontantEmprunte = parametres.MontantEmprunte;
                    _parametres.SimulationEstCochee = parametres.SimulationEstCochee;
                    _parametres.SimulationEstModifiable = parametres.SimulationEstModifiable;

                    // This pass applies the defaults; the one inside InitialiserVisuelEtDonnees
                    // found _parametres still null.
                    InitialiserParametres();

                    Closed += new EventHandler(SaisieEmpruntForm_Closed);
                    Closing += new System.ComponentModel.CancelEventHandler(SaisieEmpruntForm_Closing);

                    DialogResult dr = ShowDialog(DialogHostButton.OK);
                    // Returns six fields to the caller; SaisieGroupee and the two simulation flags
                    // are not copied back. After a save, Compte holds the item's
                    // LibelleCompteRattachement written by Module_Saved.
                    parametres.OrganismePreteur = _parametres.OrganismePreteur;
                    parametres.Libelle = _parametres.Libelle;
                    parametres.Numero = _parametres.Numero;
                    parametres.Compte = _parametres.Compte;
                    parametres.DateRealisation = _parametres.DateRealisation;
                    parametres.MontantEmprunte = _parametres.MontantEmprunte;

                    // Passes the save outcome to the caller, then resets the module's flag to
                    // false.
                    parametres.SuccesEnregistrement = Module.SuccesEnregistrement;
                    Module.SuccesEnregistrement = false;

                    // On enlève les boutons de navigation
                    xSEC.xNavigateurGeneral.Buttons = NavigatorButtons.Append | NavigatorButtons.Cancel;

                    return dr;
                }
                else
                {
                    Close();
                    return DialogResult.Abort;
                }
                #endregion
            }
            catch (Exception)
            {
                #region Désallocation des fonctionnalités dépendant du contexte
                ManagerPreferenceEmprunt.DesallouerFonctions();
                #endregion

                throw;
            }
        }

        /// <summary>
        /// Shared by ShowModalMono (false) and ShowModalMulti (true). The Closed handler is already
        /// attached when this runs, so the Close in the refusal branch also releases the functions.
        /// </summary>
        private DialogResult ShowModal(bool saisieGroupee)
        {
            if (Module.ObtenirAutorisationCreationEmprunt())
            {
                SetSaisieGroupee(saisieGroupee);
                return ShowDialog(DialogHostButton.OK);
            }
            else
            {
                Close();
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// Terminer is always shown; "new loan" is shown only in grouped-entry mode.
        /// </summary>
        private void SetSaisieGroupee(bool saisieGroupee)
        {
            Module.CurrentItem.ModeSaisieGroupee = saisieGroupee;

            FunctionManager.SetOverrideVisibility(xTerminer, Visibility.Visible);
            if (saisieGroupee)
            {
                FunctionManager.SetOverrideVisibility(xNouvelEmprunt, Visibility.Visible);
            }
            else
            {
                FunctionManager.SetOverrideVisibility(xNouvelEmprunt, Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Keeps _parametres in step with the last saved item so ShowModal(parametres) can return
        /// the final values; it does nothing when the form was opened in single or grouped mode.
        /// </summary>
        private void Module_Saved(object sender, EventArgs e)
        {
            if (_parametres != null)
            {
                _parametres.Libelle = Module.CurrentItem.Libelle;
                _parametres.Numero = Module.CurrentItem.Numero;
                _parametres.OrganismePreteur = Module.CurrentItem.OrganismePreteur;
                _parametres.Compte = Module.CurrentItem.LibelleCompteRattachement;
                _parametres.DateRealisation = Module.CurrentItem.DateRealisation;
                _parametres.MontantEmprunte = Module.CurrentItem.MontantEmprunte;
            }
        }

        private void Module_Canceled(object sender, EventArgs e)
        {
            // Detaches the tab control's SelectionChanging handler while the view may be rebuilt,
            // so the forced return to identification in InitialiserFenetre bypasses it; it is
            // reattached at the end in every case.
            xSEC.xEmprunt.SelectionChanging -= xSEC.xEmprunt_SelectionChanging;
            // The view is rebuilt only when cancelling a creation and the form is not closing.
            // EstEnFermeture is set by the Closing handler.
            if (!Module.CurrentItem.ModeModificationEnCreation && !xSEC.EstEnFermeture) // si l'action n'est pas une modification
            {
                // On doit tout rafraîchir
                bool valeurModeSaisieGroupee = Module.CurrentItem.ModeSaisieGroupee; // Mémorisation du mode de la Saisie groupée avant l'appel au module, à rétablir ensuite
                InitialiserVisuelEtDonnees(Module.ExerciceConsultationEmprunt.Value);
                SetSaisieGroupee(valeurModeSaisieGroupee);
            }
            xSEC.xEmprunt.SelectionChanging += xSEC.xEmprunt_SelectionChanging;
        }

        private void Module_Saving(object sender, EventArgs e)
        {
            // Activation de la simulation à créer
            if (Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel.EmpruntRulesVisuel.ObtenirRecalculEcheancierNecessaire(Module.CurrentItem))
            {
                // Before saving, asks the module to recalculate the schedule from the rules'
                // default date when the rules report that a recalculation is needed.
                Module.DemanderRecalculEcheancier(Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel.EmpruntRulesVisuel.ObtenirDateRecalculParDefaut(Module.CurrentItem), 1);
            }
        }

        private void Module_DemandeRafraichissementFocusEcheancier(object sender, EventArgs e)
        {
            // Queued at Loaded priority so that BeginEdit runs after pending layout and loading
            // work, when the schedule grid can take the edit.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                xSEC.xGrilleEcheancier.BeginEdit();
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        #endregion

        #region Vérification des autorisations d'enregistrement des données

        /// <summary>
        /// Méthode permettant de vérifier les autorisations d'enregistrement de l'emprunt ou non.
        /// </summary>
        private bool VerifierAutorisationEnregistrementEmprunt()
        {
            // In this form, Caractéristiques and Echéancier start collapsed and become Visible
            // only through SetVisibleAndSelect in Suivant. Saving therefore becomes possible once
            // the user has walked forward to the schedule tab.
            return xSEC != null &&
                FunctionManager.GetOverrideVisibility(xSEC.xIdentification) == Visibility.Visible &&
                FunctionManager.GetOverrideVisibility(xSEC.xCaracteristiques) == Visibility.Visible &&
                FunctionManager.GetOverrideVisibility(xSEC.xEcheancier) == Visibility.Visible;
        }

        #endregion

        #endregion
    }
}
