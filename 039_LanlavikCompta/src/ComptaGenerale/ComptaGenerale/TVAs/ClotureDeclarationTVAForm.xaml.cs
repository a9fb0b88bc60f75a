/*
 * Hosts the VAT-closing settings form as a thin WPF shell over a ClotureDeclarationTVAModule. The
 * constructor creates that module through the factory, hooks the load, activation and close
 * events, and picks the online-help address from the application's operating mode. The event
 * handlers hand work to the module: they send tree notifications on load, process received
 * messages on each activation and remove the notification on close.
 */
using System;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    /// <summary>
    /// Classe représentant le formulaire de paramétrage de la clôture de la TVA.
    /// </summary>
    [UIFormArbreProcess(
        "35b80b90-593e-422d-9c5e-71633e6d0dc7",
        "ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.FormTitle",
        "Tva_ClotDeclTva",
        "691DF214-8532-4957-91A8-524A90D152B9")]
    public partial class ClotureDeclarationTVAForm : ContexteFormBase {
        #region "Constructeur"

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ClotureDeclarationTVAForm() {
            InitializeComponent();
            // Must run before any handler fires, because every handler reads Module, which is only
            // a cast of InternalModule.
            InitializeModule();
            Activated += new EventHandler(ClotureDeclarationTVAForm_Activated);
            Closed += new EventHandler(ClotureDeclarationTVAForm_Closed);
            this.Loaded += new RoutedEventHandler(ClotureDeclarationTVAForm_Loaded);

            // Prestataire mode gets the "TVA_Url" help key. Every other mode falls to the else
            // branch and gets "TVA_Url_Indiv".
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire) {
                x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
            }
            else {
                x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
            }
        }

        private void ClotureDeclarationTVAForm_Loaded(object sender, RoutedEventArgs e) {
            // Notifications go out only when the module reports parametrised data. The
            // cache-invalidation notice is sent before the tree-state refresh notice.
            if (Module.NotifierDonneesParametrees) {
                Module.InstanceFor<UINotifier<InvaliderCacheArbreEventArgs>>(InvaliderArbreCacheNotifierDescription.InvaliderCacheArbreNotifierDescription).Notify(new InvaliderCacheArbreEventArgs());
                Module.InstanceFor<UINotifier<RafraichirEtatArbreEventArgs>>(RafraichirArbreEtatNotifierDescription.RafraichirEtatArbreNotifierDescription).Notify(new RafraichirEtatArbreEventArgs());
            }
            // Focus is set on every load, whether or not notifications were sent.
            xEnchainerOperationsClotureButton.Focus();
        }

        #endregion

        #region "Gestion du module"

        /// <summary>
        /// Initialise le module.
        /// </summary>
        private void InitializeModule() {
            InternalModule = UIModuleFactory.CreateModule<ClotureDeclarationTVAModule>();
        }

        /// <summary>
        /// Obtient ou définit le module.
        /// </summary>
        public ClotureDeclarationTVAModule Module {
            // The getter casts InternalModule, so assigning it a module of another type makes this
            // getter throw.
            get { return (ClotureDeclarationTVAModule)InternalModule; }
            set { InternalModule = value; }
        }

        #endregion

        #region "Gestion des évènements du formulaire"

        /// <summary>
        /// Active l'affichage du formulaire.
        /// </summary>
        private void ClotureDeclarationTVAForm_Activated(object sender, EventArgs e) {
            // Runs on every activation, so messages received while the form was in the background
            // are processed when it comes back to the front.
            Module.TraiterMessagesRecus();
        }

        /// <summary>
        /// Ferme l'affichage du formulaire.
        /// </summary>
        private void ClotureDeclarationTVAForm_Closed(object sender, EventArgs e) {
            // Clears the module's notification once the form has closed.
            Module.NotificationManager.RetirerNotification();
        }

        #endregion

        #region "Gestion des certifications UiFormProxy"

        /// <summary>
        /// Utilisé pour activer la simulation de la présence d'échanges.
        /// Cette méthode ne sera appelée que si le contrôle UIFormProxyOpener est défini dans le formulaire.
        /// </summary>
        /// <returns>Code retour : OK</returns>
        [UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest() {
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            // Only switches the module into proxy-test mode. The returned result is a freshly
            // constructed BusinessResult with nothing set on it.
            Module.TestUiFormProxy = true;

            return result;
        }

        #endregion
    }
}
