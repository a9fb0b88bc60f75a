/*
 * Runs the screen for the fiscal-year closing process. The constructor builds the XAML components,
 * creates the module that holds the closing tree, and sets the online help address and a click
 * handler on the help button. Once the execution context is initialised, an empty closing tree
 * means there is nothing to show. The form then either warns the user or starts the closing
 * directly, and closes itself. Each help click points the help anchor at the step of the selected
 * tree node.
 */
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    #region ProcessusClotureExerciceForm
    #region class (ProcessusClotureExerciceForm)
    /// <summary>
    /// Processus de cloture d'exercice.
    /// </summary>
    public partial class ProcessusClotureExerciceForm : ContexteFormBase
    {
        #region Methode InitModule
        private void InitializeModule()
        {
            // The Module property casts InternalModule, so it is only usable once this has run.
            this.InternalModule = UIModuleFactory.CreateModule<ProcessusClotureExerciceModule>();
        }
        /// <summary>
        /// Contient les données nécessaires au bon fonctionnement de l'écran, par exemple :
        ///	- la liste des éléments de l'arbre de clôture
        /// </summary>
        public ProcessusClotureExerciceModule Module { get { return (ProcessusClotureExerciceModule)this.InternalModule; } }
        #endregion

        #region Methodes
        /// <summary>
        /// Contructeur classique.
        /// </summary>
        public ProcessusClotureExerciceForm()
        {
            InitializeComponent();
            // Called after InitializeComponent so the module exists before any later code reads
            // Module, such as ExecuterApresInitContexte.
            InitializeModule();

            // Aide En Ligne
            this.x_ToolBarButtonActionAideEnLigne_1.Url = ObtenirAideSelonLicence();
            // The anchor is recomputed on every click, so it follows whichever node is selected at
            // that moment.
            this.x_ToolBarButtonActionAideEnLigne_1.Click += AttribuerSignet;
        }

        /// <summary>
        /// Peremt d'executer du code après initalisation du context d'execution.
        /// </summary>
        protected override void ExecuterApresInitContexte(object param)
        {
            // The base call runs first so the module's tree is filled before its item count is
            // checked.
            base.ExecuterApresInitContexte(param);

            // Si l'arbre est vide, rien à afficher - fermer l'écran
            if (Module.ArbreClotureExerciceModule.CurrentItems.Count == 0)
            {
                // Si des écrans sont ouverts, avertir l'utilisateur
                // Venant des portes où
                if (UIManager.DefaultPresenter.Count > 0)
                {
                    // When other screens are open, the form only shows the warning and never calls
                    // LancerCloture.
                    DialogBox.Warning("ComptaGenerale.Periodes.Exercices.ProcessusClotureExerciceForm.MsgAvertissementLancementCloture");
                }
                // Venant du menu
                else
                {
                    // With no other screen open, the closing runs straight away with no tree
                    // shown.
                    Module.LancerCloture();
                }

                // Closing is deferred to the Loaded event rather than done here, during context
                // initialisation. Both empty-tree branches end with the form closing once it has
                // loaded.
                this.Loaded += (s, e) => this.Close();
            }
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Obtient l'aide selon la licence.
        /// </summary>
        /// <returns>String.</returns>
        private string ObtenirAideSelonLicence()
        {
            string aide = "";
            // Picks one of two versioned help keys from the application's operating mode, so a
            // single address is set once at construction.
            if (ApplicationHelper.ModeFonctionnement == (ModeFonctionnementApplication.Individuel))
            {
                aide = AideEnLigneRules.ConstruireAdresseVersionnee("Cloture_Url");
            }
            else
            {
                aide = AideEnLigneRules.ConstruireAdresseVersionnee("Cloture_Url_Indiv");
            }

            return aide;
        }

        #region Aide
        /// <summary>
        /// Attribue le bon signet à l'aide.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AttribuerSignet(object sender, RoutedEventArgs e)
        {
            // Attribution du signet
            if (this.xTreeView.SelectedItem is NoeudProcessusClotureExerciceView)
            {
                // The is-check above guarantees this cast yields a non-null node. When the
                // selection is not a NoeudProcessusClotureExerciceView, the previous anchor is
                // left untouched.
                NoeudProcessusClotureExerciceView collecProcesCloExo = this.xTreeView.SelectedItem as NoeudProcessusClotureExerciceView;
                AideEnLigneButtonControl aeButton = this.x_ToolBarButtonActionAideEnLigne_1;

                // Each closing step maps to its own resource key for the anchor inside the help
                // page. For example, ReportValeurs selects the Cloture_Signet_report entry.
                switch (collecProcesCloExo.Etape)
                {
                    case EtapeProcessusCloture.CreationExercice:
                        aeButton.UrlAnchor = ApplicationResources.Instance.GetString("AideEnLigne.Cloture_Signet_Exercice");
                        break;

                    case EtapeProcessusCloture.ReportValeurs:

                        aeButton.UrlAnchor = ApplicationResources.Instance.GetString("AideEnLigne.Cloture_Signet_report");
                        break;

                    case EtapeProcessusCloture.AffectationResultats:

                        aeButton.UrlAnchor = ApplicationResources.Instance.GetString("AideEnLigne.Cloture_Signet_Affectation");
                        break;

                    case EtapeProcessusCloture.GenererANouveaux:

                        aeButton.UrlAnchor = ApplicationResources.Instance.GetString("AideEnLigne.Cloture_Signet_A-nouveaux");
                        break;

                    case EtapeProcessusCloture.GenererExtournes:

                        aeButton.UrlAnchor = ApplicationResources.Instance.GetString("AideEnLigne.Cloture_Signet_Extournes");
                        break;

                    case EtapeProcessusCloture.Immobilisations:

                        aeButton.UrlAnchor = ApplicationResources.Instance.GetString("AideEnLigne.Cloture_Signet_Immos");
                        break;

                    default:
                        // Any other step clears the anchor, so an anchor from an earlier selection
                        // does not carry over.
                        aeButton.UrlAnchor = "";
                        break;
                }
            }
        }
        #endregion
        #endregion
    }
    #endregion
    #endregion
}
