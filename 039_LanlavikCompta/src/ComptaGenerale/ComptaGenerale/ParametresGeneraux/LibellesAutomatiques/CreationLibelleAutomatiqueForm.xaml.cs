/*
 * Hosts the module that creates automatic accounting labels; the module is not built in the
 * constructor but supplied through the parameter passed when the window is opened. The parameter
 * handler obtains the module from the caller's parent module and initialises it with that same
 * parameter. It then points the online help button at an address chosen from the usage mode and
 * the application's operating mode. When the window loads, keyboard focus goes to one of two text
 * boxes depending on a right held by the module, so the load handler relies on the parameter
 * handler having set the module first.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using LanlavikProgiciel = Lanlavik.Progiciel;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Fenêtre de création des libellés comptables automatiques
    /// </summary>
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "Exclusion de cette fenêtre dans les tests d'ouverture de fenêtres : Les paramètres qui permettent de créer le module sont passés par l'appelant. En ouverture auto de la fenêtre, pas de paramètre et donc plante")]
    public partial class CreationLibelleAutomatiqueForm : UIForm
    {


        /// <summary>
        /// Typed view over InternalModule: the getter casts and the setter writes through, so
        /// Module and InternalModule always refer to the same object.
        /// </summary>
        public CreationLibelleAutomatiqueModule Module
        {
            get { return (CreationLibelleAutomatiqueModule)InternalModule; }
            set { InternalModule = value; }
        }


        public CreationLibelleAutomatiqueForm()
        {

            InitializeComponent();

            // The parameter handler is where the module gets created and initialised, and the
            // Loaded handler reads Module, so both subscriptions are made here before either event
            // can fire.
            PrepareParamChanged += UIFormBase_ParamChanged;
            Loaded += CreationLibelleAutomatiqueForm_Loaded;
        }

        private void CreationLibelleAutomatiqueForm_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the Update right on recognition criteria sends focus to the recognition label
            // box; any other right value focuses the piece label box instead.
            if (this.Module.CriteresReconnaissanceDroit == RightType.Update)
            {
                xLibelleReconnaissanceTextBox.Focus();

            }
            else
            {
                xLibellePieceTextBox.Focus();
            }
        }

        /// <summary>
        /// Gérér l'initialisation du bloc de controle lors du passage de paramètre du AutoManualOpener à l'ouverture de la modale.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UIFormBase_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The "as" cast turns a parameter of any other type into null, so the block below is
            // skipped and InternalModule keeps whatever value it already had.
            ParamCreationLibelleAutomatiqueUI param = e.Param as ParamCreationLibelleAutomatiqueUI;

            CheckParam(param);

            if (param != null && param.parentModule != null)
            {
                // The instance comes from the caller's parent module via InstanceFor, keyed by the
                // module's Description, rather than being newly constructed here.
                InternalModule = param.parentModule.InstanceFor<CreationLibelleAutomatiqueModule>(CreationLibelleAutomatiqueModule.Description);

                // Initialise receives the full parameter before the help address is computed; the
                // switch below only reads ModeUtilisationForm and does not depend on module state.
                Module.Initialise(param);

                string idSignet = string.Empty;
                string signetSousCritere = string.Empty;

                // Both transfer modes share a bank statement help entry plus the recognition
                // criterion sub-bookmark, and ParametrageCritere has its own entry with no
                // sub-bookmark. Any other mode leaves both strings empty.
                switch (param.ModeUtilisationForm)
                {
                    case ModeCreationLibelleAutomatique.TransfertCritere:
                    case ModeCreationLibelleAutomatique.TransfertLibelle:
                        // Only the Prestataire operating mode uses the plain bank statement key;
                        // every other operating mode uses the Indiv variant.
                        if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
                        {
                            idSignet = "ReleveBancaire_Url";
                        }
                        else
                        {
                            idSignet = "ReleveBancaire_Url_Indiv";
                        }
                        signetSousCritere = "ReleveBancaire_Signet_CritereReco";
                        break;
                    case ModeCreationLibelleAutomatique.ParametrageCritere:
                        idSignet = "Libelle_Auto_Saisie_Url";
                        break;
                }

                // An empty sub-bookmark selects the single-argument overload; for example,
                // ParametrageCritere calls ConstruireAdresseVersionnee("Libelle_Auto_Saisie_Url").
                // For a mode not listed in the switch, idSignet is also empty and is passed
                // unchanged.
                if (string.IsNullOrEmpty(signetSousCritere))
                {
                    x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee(idSignet);
                }
                else
                {
                    // For both transfer modes, the call receives the operating-mode-specific key
                    // together with "ReleveBancaire_Signet_CritereReco".
                    x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee(idSignet, signetSousCritere);
                }

            }
        }

        private static void CheckParam(ParamCreationLibelleAutomatiqueUI param)
        {
        }
    }
}
