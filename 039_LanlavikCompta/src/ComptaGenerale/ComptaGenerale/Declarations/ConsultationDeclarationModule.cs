/*
 * Lists the declarations of a dossier for the working context chosen in an embedded filter module,
 * and opens either a declaration or one of its instalments for entry. When the filter raises its
 * change event, ChargerListeDeclaration asks whether initialisation is allowed for the period end
 * date, may initialise the declarations on the server, then fetches them and loads them into the
 * list behind a wait dialog. The declaration list and every instalment list are re-sorted and
 * moved to their first row whenever they hold elements. FocusGrille tells the entry command which
 * grid it targets. InitialiserContexte seeds the filter with working periods before applying it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Menus;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// List module over Declaration entities shown through DeclarationView; it receives a list of
    /// working periods as its opening context.
    /// </summary>
    public class ConsultationDeclarationModule : UIListModule<Declaration, DeclarationView>
                                               , IContexteInitialiseur<ContexteInformationBase<List<PeriodeTravail>>>
    {
        #region Attributs

        /// <summary>
        /// La liste des périodes pour distinguer les situations.
        /// </summary>
        private List<Periode> _listePeriode;

        /// <summary>
        /// Le message affiché pendant le chargement des déclarations.
        /// </summary>
        private readonly string _messageChargementAttente = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.ConsultationDeclarationForm.MessageChargementAttente");

        /// <summary>
        /// Le message affiché pendant l'initialisation des déclarations.
        /// </summary>
        private readonly string _messageInitialisationAttente = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.ConsultationDeclarationForm.MessageInitialisationAttente");

        #endregion Attributs

        #region Commandes

        #region OuvrirPreferenceApplicationCommand

        /// <summary>
        /// Référence vers <see cref="Lanlavik.Windows.Data.Internal.ViewBase{TListOfEntities}.ViewCommandProperty{TModuleEntity}"/>
        /// </summary>
        public static readonly ViewBase<ListOfEntities<Declaration>>.ViewCommandProperty<ConsultationDeclarationModule> OuvrirPreferenceApplicationCommandProperty =
                new ViewBase<ListOfEntities<Declaration>>.ViewCommandProperty<ConsultationDeclarationModule>(
                    "OuvrirPreferenceApplicationCommand",
                    OuvrirPreferenceApplicationCommandProperty_Execute);

        /// <summary>
        /// Pour ouvrir le paramétrage des applications.
        /// </summary>
        public ViewCommand OuvrirPreferenceApplicationCommand => GetValue(OuvrirPreferenceApplicationCommandProperty);

        /// <summary>
        /// Ignores the sender and the event data and only opens the application preference screen.
        /// </summary>
        private static void OuvrirPreferenceApplicationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDeclarationModule> e)
        {
            MenuParametreManager.OuvrirEcranPreferenceEtalon();
        }

        #endregion OuvrirPreferenceApplicationCommand

        #region SaisieDeclarationCommand

        /// <summary>
        /// Référence vers <see cref="Lanlavik.Windows.Data.Internal.ViewBase{TListOfEntities}.ViewCommandProperty{TModuleEntity}"/>
        /// </summary>
        public static readonly ViewBase<ListOfEntities<Declaration>>.ViewCommandProperty<ConsultationDeclarationModule> SaisieDeclarationCommandProperty =
                new ViewBase<ListOfEntities<Declaration>>.ViewCommandProperty<ConsultationDeclarationModule>(
                    "SaisieDeclarationCommand",
                    SaisieDeclarationCommandProperty_Execute,
                    SaisieDeclarationCommandProperty_CanExecute);

        /// <summary>
        /// Pour saisir la déclaration
        /// </summary>
        [DependOn("CurrentItems.IsEmpty")]
        public ViewCommand SaisieDeclarationCommand => GetValue(SaisieDeclarationCommandProperty);

        /// <summary>
        /// Enabled when the current declaration or its current instalment is not being edited, and,
        /// if the instalment grid has focus, an instalment is selected. A null anywhere in a chain
        /// makes `!x ?? false` false, so with no current declaration both edit tests fail and the
        /// command is disabled. Example: focus on the instalment grid, declaration not editing, no
        /// instalment selected gives true &amp;&amp; (false || false) = false.
        /// </summary>
        private static void SaisieDeclarationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDeclarationModule> e)
        {
            e.CanExecute = ((!e.EntityView.CurrentItems?.CurrentItem?.IsEditing ?? false)
                           || (!e.EntityView.CurrentItems?.CurrentItem?.ListeAcompte?.CurrentItem?.IsEditing ?? false))
                           && (!e.EntityView.FocusGrille.Equals(ConsultationDeclarationGrille.Acompte)
                               || e.EntityView.CurrentItems?.CurrentItem?.ListeAcompte?.CurrentItem != null);
        }

        /// <summary>
        /// The focused grid decides the target: the instalment grid opens the current instalment,
        /// any other focus opens the current declaration.
        /// </summary>
        private static void SaisieDeclarationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDeclarationModule> e)
        {
            if (e.EntityView.FocusGrille.Equals(ConsultationDeclarationGrille.Acompte))
            {
                e.EntityView.OuvrirArbreAcompte();
            }
            else
            {
                e.EntityView.OuvrirArbreDeclaration();
            }
        }

        #endregion SaisieDeclarationCommand
        #endregion Commandes

        #region Constructeurs
        /// <summary>
        /// The instalment sort handler is static and is added once for the type.
        /// </summary>
        static ConsultationDeclarationModule()
        {
            // Runs once for the type, so every instalment list created for any DeclarationView is
            // sorted by ListeAcompteProperty_Created.
            DeclarationView.ListeAcompteProperty.Created += ListeAcompteProperty_Created;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationDeclarationModule"/>
        /// </summary>
        public ConsultationDeclarationModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The event is static on the filter module type, so each instance of this module is
            // notified whenever it is raised and reloads its own list.
            FiltreContexteTravailModule.FiltreDonneeDefinitionParametrageDossierChanged += FiltreModule_FiltreDonneeDefinitionParametrageDossierChanged;

            // Each change to the declaration collection reapplies the sort and resets the current
            // row.
            CurrentItems.CollectionChanged += CurrentItems_CollectionChanged;
        }

        #endregion Constructeurs

        #region Protected-Methodes

        /// <summary>
        /// The base initialisation runs first, then this module is registered as the owner of its
        /// filter module.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            FiltreModule.InitializeModuleOwner(this);
        }

        #endregion Protected-Methodes

        #region Public-Methodes

        #region IContexteInitialiseur<ContexteInformationBase<List<PeriodeTravail>>>

        /// <inheritdoc />
        public void InitialiserContexte(ContexteInformationBase<List<PeriodeTravail>> contexte)
        {
            // With no period list the filter keeps its current state, but it is still applied.
            if (contexte.Parametre != null)
            {
                FiltreModule.Initialiser(contexte.Parametre);
            }

            FiltreModule.AppliquerFiltre();
        }

        #endregion IContexteInitialiseur<ContexteInformationBase<List<PeriodeTravail>>>

        #endregion Public-Methodes

        #region Private-Methodes

        /// <summary>
        /// The filter entity carried by the event supplies the dates and situation period used for
        /// the load.
        /// </summary>
        private void FiltreModule_FiltreDonneeDefinitionParametrageDossierChanged(object sender, FiltreContexteTravailChangedEventArgs e)
        {
            ChargerListeDeclaration(e.Entity);
        }

        private void CurrentItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // An empty collection is left untouched. Otherwise rows are ordered by label, then by
            // declaration date, both ascending; two declarations with the same label come out
            // earlier date first.
            if(CurrentItems.HasElement())
            {
                CurrentItems.SortDescriptions.Clear();
                CurrentItems.SortDescriptions.Add(new SortDescription(DeclarationView.LibelleProperty.Name, ListSortDirection.Ascending));
                CurrentItems.SortDescriptions.Add(new SortDescription(DeclarationView.DateDeclarationProperty.Name, ListSortDirection.Ascending));
                CurrentItems.MoveCurrentToFirst();
            }
        }

        /// <summary>
        /// Instalments are ordered by their sending deadline, then by label, both ascending, and
        /// the first one becomes current; an empty list is left untouched.
        /// </summary>
        private static void ListeAcompteProperty_Created(object sender, ListPropertyEventArgs<DeclarationAcompteView> e)
        {
            if(e.ListView.HasElement())
            {
                e.ListView.SortDescriptions.Clear();
                e.ListView.SortDescriptions.Add(new SortDescription(DeclarationAcompteView.DateLimiteEnvoiProperty.Name, ListSortDirection.Ascending));
                e.ListView.SortDescriptions.Add(new SortDescription(DeclarationAcompteView.LibelleProperty.Name, ListSortDirection.Ascending));
                e.ListView.MoveCurrentToFirst();
            }
        }

        /// <summary>
        /// Raffraichier le contenu
        /// </summary>
        private void ChargerListeDeclaration(UIFiltreContexteTravail filtre)
        {
            // The wait dialog is started with four steps, and ProgressOne is called once at start,
            // once if initialisation runs, once before fetching and once if declarations come
            // back.
            Wait wait = new Wait();
            BusinessResult result = new BusinessResult();
            var listeDeclaration = new List<Declaration>();

            // The finally block always hides the wait dialog, reports the merged result and loads
            // the grid, even when an exception escapes; on any failure listeDeclaration is still
            // empty, so the grid is cleared.
            try
            {
                Wait.EnableWaitStatus();
                wait.Start(WaitDialogMode.Animate, WaitOptions.None, 4, _messageChargementAttente, _messageChargementAttente);
                wait.ProgressOne();

                // Vérifier s'il est autorisé de faire l'initialisation des arbres de déclaration aux professionnels
                var estAutorise = ContexteArbreDeclarationUIRules.EstDateFinDansExerciceActifOuClosApres01012020(filtre.DateFin.Value, FiltreModule.DossierId, ObjectContext);
                result.Merge(estAutorise);

                if (result.IsSuccess)
                {
                    // Initialiser et charger les déclarations aux professionnels
                    if (estAutorise.Value)
                    {
                        wait.ProgressOne();
                        wait.Status = _messageInitialisationAttente;
                        result.Merge(DeclarationServiceManager.InitialiserListeDeclaration(FiltreModule.DossierId, filtre.DateFin.Value, filtre.PeriodeSituationId, ObjectContext));
                    }

                    // Checked again because the initialisation call may have merged a failure.
                    if (result.IsSuccess)
                        {
                        wait.ProgressOne();
                        wait.Status = _messageChargementAttente;
                        // Fetches the declarations between the filter's start and end dates at the
                        // Declaration content level.
                        var serviceResult = ServiceProviderHelper<IDeclarationService>.Instance.ObtenirListeDeclaration(FiltreModule.DossierId, filtre.DateDebut.Value, filtre.DateFin.Value,
                                                                                          NiveauContenuDeclaration.Declaration);
                        result.Merge(serviceResult);

                        // A failed fetch or a null or empty value leaves the list empty.
                        if (result.IsSuccess && serviceResult.Value.IsNotNullOrEmpty())
                        {
                            wait.ProgressOne();
                            listeDeclaration.AddRange(serviceResult.Value);
                        }
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
                wait.Stop();

                // The result is reported before the grid is loaded.
                CheckBusinessResult(result);
                CurrentEntities.LoadFrom(listeDeclaration);
            }
        }

        /// <summary>
        /// Permet d'nitialiser et d'ouvrir le formulaire <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views.DeclarationView"/>. 
        /// </summary>
        private void OuvrirArbreDeclaration()
        {
            // Reached through the entry command, whose CanExecute is false without a current
            // declaration, so CurrentItem is set here; the filter supplies the entry type, the
            // off-book flag and the working periods.
            CheckBusinessResult(ContexteArbreDeclarationUIRules.OuvrirArbreDeclaration(CurrentItems.CurrentItem.Entity,
                                                                                       FiltreModule.FiltreContexteTravail.TypeEcriture,
                                                                                       FiltreModule.FiltreContexteTravail.EstEcritureExtraComptable,
                                                                                       FiltreModule.ListePeriodeTravail,
                                                                                       ObjectContext));
        }

        /// <summary>
        /// Permet d'ouvrir le formulaire pour modifier un acompte <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views.DeclarationAcompteView"/> qui a doit des écritures
        /// </summary>
        private void OuvrirArbreAcompte()
        {
            // Reached only when the instalment grid has focus, where CanExecute requires a
            // selected instalment, so both the instalment and its parent declaration are
            // available.
            CheckBusinessResult(ContexteArbreDeclarationUIRules.OuvrirArbreAcompte(CurrentItems.CurrentItem.ListeAcompte.CurrentItem.Entity,
                                                                                   CurrentItems.CurrentItem.Entity,
                                                                                   FiltreModule.FiltreContexteTravail.TypeEcriture,
                                                                                   FiltreModule.FiltreContexteTravail.EstEcritureExtraComptable,
                                                                                   FiltreModule.ListePeriodeTravail,
                                                                                   ObjectContext));
        }

        #endregion Private-Methodes

        #region Public-Proprietes
        /// <summary>
        /// La ligne qui a le focus dans la grille des déclarations
        /// </summary>
        public ConsultationDeclarationGrille FocusGrille { get; set; }

        /// <summary>
        /// Le module de la sélection du contexte de travail
        /// </summary>
        public FiltreContexteTravailModule FiltreModule => InstanceFor(FiltreContexteTravailModule.FiltreModuleDescription);

        /// <summary>
        /// Le contexte de travail pour les cas que l'on n'est pas dans un <see cref="OwnedModuleBase{T1}"/>
        /// </summary>
        public static IObjectProvider ObjectContext => new Lanlavik.ComponentModel.ObjectContext((object)null);

        /// <summary>
        /// Déclaration de situation.
        /// </summary>
        [DependOn("CurrentItems[AnyItems].PeriodeId")]
        public bool EstDeclarationSituation
        {
            // The periods are loaded lazily from the period provider for the filter's dossier. If
            // the load fails or returns nothing, the cache stays empty and the next read loads it
            // again.
            get
            {
                if (_listePeriode.IsNullOrEmpty())
                {
                    _listePeriode = new List<Periode>();
                    var result = InstanceFor(PeriodeDataProvider.Description).ChargerListePeriode(FiltreModule.DossierId);
                    if (CheckBusinessResult(result) && result.Value.IsNotNullOrEmpty())
                    {
                        _listePeriode.AddRange(result.Value);
                    }
                }
                // True when any listed declaration belongs to a situation period. Example: periods
                // A (situation) and B (not), declarations in B and A gives true; declarations only
                // in B gives false.
                return CurrentItems.Any(dec => _listePeriode.Any(p => p.EstSituation && p.Id.IsEqual(dec.PeriodeId)));
            }
        }
        #endregion Public-Proprietes
    }
}
