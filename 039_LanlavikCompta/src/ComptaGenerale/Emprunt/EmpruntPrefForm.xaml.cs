using System.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// UIForm
    /// </summary>
    public partial class EmpruntPrefForm : Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EmpruntPrefForm()
        {
            InitializeComponent();

            // The module is created before the handlers are attached, because both handlers
            // forward to Module.
            InitializeModule();

            PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        /// <summary>
        /// Les strategies globales sur changement de noeud dans l'arbre.
        /// </summary>
        /// <param name="sender">Instance, déclenchant l'évènement.</param>
        /// <param name="e">Paramètres de l'évènement.</param>
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Lets the module act before the selected node changes.
            Module.PrepareRubriqueChanged(sender, e);
        }

        /// <summary>
        /// Les strategies globales sur changement du noeud dans l'arbre.
        /// </summary>
        /// <param name="sender">Instance, déclenchant l'évènement.</param>
        /// <param name="e">Paramètres de l'évènement.</param>
        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Layout is refreshed before the module handles the new node, so the module works on
            // the updated visual state.
            UpdateLayout();
            Module.RubriqueChanged(sender, e);
        }

        /// <summary>
        /// Initialise le module
        /// </summary>
        private void InitializeModule()
        {
            Module = new EmpruntPrefModule();
        }

        /// <summary>
        /// Module
        /// </summary>
        new public EmpruntPrefModule Module
        {
            // Returns null if InternalModule was set to something other than an EmpruntPrefModule.
            get { return InternalModule as EmpruntPrefModule; }
            set { InternalModule = value; }
        }
    }
}
