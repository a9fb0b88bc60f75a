/*
 * Builds the collaborative tools preferences form and ties it to a ComptaCollaboratifPrefModule
 * kept in the inherited InternalModule. The form forwards its two parameter-change events to that
 * module: PrepareParamChanged goes to PrepareRubriqueChanged, and ParamChanged refreshes layout,
 * then goes to RubriqueChanged.
 */
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.CptColla.Preferences
{
    /// <summary>
    /// Interaction logic for ComptaCollaboratifPrefForm.xaml
    /// </summary>
    public partial class ComptaCollaboratifPrefForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ComptaCollaboratifPrefForm()
        {
            this.InitializeComponent();
            // Must run before any event fires, since both handlers go through Module.
            this.InitializeModule();

            this.PrepareParamChanged += new System.EventHandler<Windows.ParamChangeEventArgs>(this.ComptaCollaboratifPrefForm_PrepareParamChanged);
            this.ParamChanged += new System.EventHandler<Windows.ParamChangeEventArgs>(this.ComptaCollaboratifPrefForm_ParamChanged);
        }

        #region Private methods

        // Gestion des paramètres
        private void ComptaCollaboratifPrefForm_PrepareParamChanged(object sender, Windows.ParamChangeEventArgs e)
        {
            this.Module.PrepareRubriqueChanged(sender, e);
        }

        private void ComptaCollaboratifPrefForm_ParamChanged(object sender, Windows.ParamChangeEventArgs e)
        {
            // Brings WPF measure and arrange up to date before the module reacts to the new
            // section.
            this.UpdateLayout();
            this.Module.RubriqueChanged(sender, e);
        }

        #endregion

        #region Initialisation du module            

        // Module UI de l'écran de préférences des outils collaboratifs
        private void InitializeModule()
        {
            this.Module = new ComptaCollaboratifPrefModule();
        }

        /// <summary>
        /// Module associé à l'écran de préférences
        /// </summary>
        public ComptaCollaboratifPrefModule Module
        {
            get
            {
                // The as cast yields null if InternalModule holds another type, and each handler
                // would then throw on Module.
                return this.InternalModule as ComptaCollaboratifPrefModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        #endregion
    }
}
