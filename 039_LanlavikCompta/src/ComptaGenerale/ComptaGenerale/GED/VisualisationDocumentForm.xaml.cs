/*
 * Shows a document in a window driven by a module created at construction.
 * OuvrirVisualisationDocument flags the opening, loads the document into the module's context,
 * then shows the window. Each later activation reloads the context from the module's current
 * entity, unless the session is closed or the activation comes from that opening. Event handlers
 * are detached when the window closes.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.DocumentManagement.Viewers;
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Permet de visualiser un document.
    /// </summary>
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "pixelWidth la valeur du paramètre doit être supérieure à zéro. l'erreur ce produit sur un appel qui est fait dans SaisieSurPiece")]
    public partial class VisualisationDocumentForm : UIForm
    {

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<VisualisationDocumentModule>();
        }

        /// <summary>
        /// Accesseur unique du module associé.
        /// </summary>
        public VisualisationDocumentModule Module
        {
            // The cast throws if InternalModule holds a module of another type.
            get { return (VisualisationDocumentModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        ///  Constructeur par défaut
        /// </summary>
        public VisualisationDocumentForm()
        {
            //LAISSER. Assure la priorité d'initialisation avant le constructeur hérité IUIContainerControl.
            this.Dispatcher.BeginInvoke(new Action(
                delegate()
                {
                })
                , System.Windows.Threading.DispatcherPriority.Input);

            //LAISSER. Assure la priorité d'initialisation après le constructeur hérité IUIContainerControl.
            this.Dispatcher.BeginInvoke(new Action(
                delegate()
                {
                }), System.Windows.Threading.DispatcherPriority.Loaded);


           
            InitializeComponent();
            // The module must exist before the window is first activated, because the Activated
            // handler reads Module.
            InitializeModule();

            this.Activated += VisualisationDocumentForm_Activated;
            this.Closed += VisualisationDocumentForm_Closed;
        }

        #region Events

        private void VisualisationDocumentForm_Closed(object sender, EventArgs e)
        {
            // Detaches both handlers so the closed form no longer reacts to these events.
            this.Activated -= VisualisationDocumentForm_Activated;
            this.Closed -= VisualisationDocumentForm_Closed;
        }

        private void VisualisationDocumentForm_Activated(object sender, EventArgs e)
        {
            if (!ApplicationHelper.EstSessionFermee())
            {
                // The context is skipped when the flag is set, because OuvrirVisualisationDocument
                // has just loaded it. A later reactivation, with the flag false and an entity
                // present, reloads it.
                if (!this.Module.EstOuvertureVisualiseuse && this.Module.CurrentEntity != null)
                {
                    this.Module.InitialiserContexte(this.Module.CurrentEntity);
                }
                // Reset on every activation so only the first activation after opening is skipped.
                this.Module.EstOuvertureVisualiseuse = false;
            }
        }

        #endregion

        /// <summary>
        /// Ouvre la visualisation du document en paramètre
        /// </summary>
        /// <param name="document"></param>
        public void OuvrirVisualisationDocument(ContexteVisualisationDocument document)
        {
            // Set before Show, so the activation raised by showing the window does not initialize
            // the context a second time.
            this.Module.EstOuvertureVisualiseuse = true;
            this.Module.InitialiserContexte(document);
            Show();
        }
    }
}
