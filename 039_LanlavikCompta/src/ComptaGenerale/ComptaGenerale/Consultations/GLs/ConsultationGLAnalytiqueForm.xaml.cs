/*
 * Hosts the analytic general-ledger consultation screen on top of ConsultationGLFormBase. The
 * overridden properties hand the base class this form's module, navigators and movement grid, so
 * shared consultation logic runs against the controls declared in XAML. The constructor wires
 * display-mode, grid-load and window-closing handlers. Closing can be cancelled when the transfer
 * to the stock module reports failure, and Closed then cleans up the module. ShowGLStockAppro
 * opens the ledger on a stock-supply account chosen from a stock class and category.
 */
using System;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Data.FormatState;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Windows.Rights;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using ExtendedDataGrid = Lanlavik.Windows.Controls.ExtendedDataGrid;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages;
using Lanlavik.ServiceModel;
using IUIModule = Lanlavik.Windows.Data.Internal.IUIModule;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Interaction logic for ConsultationGLAnalytiqueForm.xaml
    /// </summary>
    public partial class ConsultationGLAnalytiqueForm : ConsultationGLFormBase
    {
        #region Initialisation

        /// <summary>
        /// Initialize the module
        /// </summary>
        private void InitializeModule()
        {
            // The module must exist before anything reads Module, because that getter only casts
            // InternalModule; RenseignerForm then gives the module a reference back to this form.
            InternalModule = UIModuleFactory.CreateModule<ConsultationGLAnalytiqueModule>();
            Module.RenseignerForm(this);

        }

        /// <summary>
        /// Store the current module
        /// </summary>
        public ConsultationGLAnalytiqueModule Module
        {
            // Casts on every read, so InternalModule must hold a ConsultationGLAnalytiqueModule or
            // the cast throws.
            get { return (ConsultationGLAnalytiqueModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Store the consultation module in the base class
        /// </summary>
        protected override ConsultationGLModuleBase ConsultationModule
        {
            get { return Module; }
        }

        /// <summary>
        /// Store the navigator in the base class
        /// </summary>
        protected override Navigator NavigateurGrille
        {
            get { return xNavigatorGrid; }
        }

        /// <summary>
        /// Store the navigateur compte in the base class
        /// </summary>
        protected override ParametresGeneraux.Comptes.UIControls.CptNavigControl NavigateurCompte
        {
            get { return xNavigationCpt; }
        }

        /// <summary>
        /// Exposes the movement grid nested inside the user control rather than a grid declared
        /// directly on the form.
        /// </summary>
        protected override ExtendedDataGrid GrilleMouvement
        {
            get { return xMvtGrilleUC.xGrilleMouvements; }
        }

        protected override ConsultationMvtGrilleControl GrilleMouvementControl
        {
            get { return xMvtGrilleUC; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConsultationGLAnalytiqueForm()
        {
            // Order matters: XAML controls must exist before the module receives the form, and the
            // module is created before base initialisation, which can reach it through
            // ConsultationModule.
            InitializeComponent();
            InitializeModule();
            BaseInitialize();
            // The over-columns binding is attached once the grid has loaded, not here in the
            // constructor.
            xMvtGrilleUC.xGrilleMouvements.Loaded += XGrilleMouvements_Loaded;
            //Désactivation du AllGroupeExpander
            xMvtGrilleUC.xGrilleMouvements.CanOpenAllGroups = false;
            Module.ModeAffichageGLAnalytiqueChanged += Module_OnModeAffichageGLAnalytiqueChanged;
            Closed += ConsultationGLAnalytiqueForm_Closed;
            Closing += ConsultationGLAnalytiqueForm_Closing;
            // Shifts the chat button by 110 while this form is open; closing moves it back to 0.
            ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(110);
        }

        private void XGrilleMouvements_Loaded(object sender, RoutedEventArgs e)
        {
            // Ties the grid's over-columns area to the current item's display setting; false maps
            // to Collapsed, so the area takes no layout space.
            var binding = new DataLink("Module.CurrentItem.ParamAffichage.EstPresentSurColonne");
            binding.Converter = new BooleanToVisibilityConverter {FalseValueDefault = Visibility.Collapsed, TrueValueDefault = Visibility.Visible};
            DataLinkOperations.SetBinding(xMvtGrilleUC.xGrilleMouvements.OverColumnsContent, UIElement.VisibilityProperty, binding);

            // Keeps keyboard tabbing from stopping on the over-columns area.
            xMvtGrilleUC.xGrilleMouvements.OverColumnsContent.IsTabStop = false;
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Selects every grid column whose Name is absent from the default analytic
            // format-state column list.
            var columns = from DataGridColumn c in xMvtGrilleUC.xGrilleMouvements.Columns
                          where (from cf in ConsultationMvtFormatStateParDefautManager.ObtenirColonnesFormatStateParDefautGLAnalytique()
                                 select cf.Name).Contains((c as IExtendedDataGridColumn).Name) == false
                          select c;

            foreach (DataGridColumn col in columns)
            {
                // Those columns get a Hidden right override, so only the default analytic columns
                // can show.
                FunctionManager.SetOverrideRightType(col, RightType.Hidden);
            }
        }

        #endregion

        #region Méthodes

        private void Module_OnModeAffichageGLAnalytiqueChanged(object sender, ModeAffichageGLAnalytiqueChangedEventArgs e)
        {
            // The format state is reloaded unless the change concerns only grouping by activity.
            if (!e.RegroupementParActiviteUniquement)
            {
                Module.ChargerFormatStateAnalytiqueGrilleMvt(xMvtGrilleUC);
            }

            // Grouping is reloaded only when the activity-grouping state has flipped. Example:
            // previous false, now true reloads and stores true; a later event still at true skips
            // the reload.
            if (Module.EstRegroupementActivitePrecedentActif != Module.EstModeRegrouperParActiviteActif)
            {
                Module.ChargerRegroupementActiviteGrilleMvt();
                Module.EstRegroupementActivitePrecedentActif = Module.EstModeRegrouperParActiviteActif;
            }

        }

        #endregion

        #region Evénements

        private void ConsultationGLAnalytiqueForm_Closing(object sender, CancelEventArgs e)
        {
            if(ApplicationHelper.EstInteropAutorise)
            {
                // The transfer result decides whether the window may close; false sets Cancel and
                // keeps the form open.
                var reponse = Module.TransfertVersModuleStock(true, true);
                e.Cancel = !reponse;
            }
            
            // The chat button is reset only when the close goes ahead and at most one form still
            // counts as shifting it.
            if (!e.Cancel && ConsultationBtChatUIRules.ObtenirNbDeplacementBtChatFormOuverte() <= 1)
            {
                // Revenir à la position neutre du botton chatbot et sonde d'aide (pas decalé)
                ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(0);
            }

        }

        private void ConsultationGLAnalytiqueForm_Closed(object sender, EventArgs e)
        {
            // Runs after the window has closed, once Closing was not cancelled.
            Module.Nettoyer();
        }

        #endregion

        #region methodes ouverture

        public void ShowGLStockAppro(string classeStock, string categorieStock)
        {
            string compte = null;
            ContexteInformationGL contextGl = null;

            // On recupere le contexte de la fenetre GL.
            contextGl = Module.ObtenirContexteInformationGLDefaut(false);

            // On force la consultation des comptes des lignes de demande de stock.
            contextGl.Parametre.GLAnaEstGestionStockApproActivee = true;
            // Together with the line above, limits the consultation to existing stock-supply
            // accounts.
            contextGl.Parametre.GLAnaFiltreEtatCompteStockAppro = EtatCompteStockAppro.CompteExistant;

            // Loads the stock-supply ledger settings for the current dossier.
            var res = ServiceProviderHelper<IParamStockApproGLService>.Instance.ChargerParamStocksApproGL(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);

            // Account lookup needs a successful call with at least one settings line; otherwise
            // compte stays null.
            if (res.IsSuccess && res.Value != null && res.Value.Lignes.IsNullOrEmpty() == false)
            {
                // The account list is loaded for the dossier's default exercise.
                var identifiantExerciceMiseAJour = ConsultationModule.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                                                                     .IdentifiantExerciceParDefaut;

                var result = ConsultationModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(
                                           UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
                                           identifiantExerciceMiseAJour);

                // The account is chosen only if CheckBusinessResult passes and the list is not
                // empty.
                if (ConsultationModule.CheckBusinessResult(result) && result.Value.IsNullOrEmpty() == false)
                {
                    compte = ConsultationGLAnalytiqueUIRules.ObtenirCompteStockApproAAfficher(
                        classeStock,
                        categorieStock,
                        res.Value.Lignes,
                         result.Value.ToList());
                }
            }

            // A null or empty result keeps whatever account the default context already held.
            if (!string.IsNullOrEmpty(compte))
            {
                contextGl.Parametre.Compte = compte;
            }
            // Opens the consultation with the adjusted context whether or not an account was
            // found.
            Show(contextGl);
        }
        #endregion
    }
}
