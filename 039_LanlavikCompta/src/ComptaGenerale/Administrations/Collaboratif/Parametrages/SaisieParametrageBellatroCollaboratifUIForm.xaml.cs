/*
 * Code-behind of the collaborative-settings form that creates its module and keeps the module's
 * read-only flag in step with permissions. Every ParamChanged event re-evaluates
 * EstModificationAutorisee and sets IsReadOnly to its opposite.
 */
using System.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>
    /// Code-behind du UIForm de SaisieParametrageBellatroCollaboratifUIForm.
    /// </summary>
    public partial class SaisieParametrageBellatroCollaboratifUIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieParametrageBellatroCollaboratifUIModule>();
        }

        /// <summary>
        /// Module pour ce bellatroFormulaire.
        /// </summary>
        public SaisieParametrageBellatroCollaboratifUIModule Module
        {
            get { return (SaisieParametrageBellatroCollaboratifUIModule)InternalModule; }
        }

        public SaisieParametrageBellatroCollaboratifUIForm()
        {
            InitializeComponent();
            InitializeModule();
            // The handler is attached after InitializeModule, so Module is set when the handler
            // runs.
            ParamChanged += SaisieParametrageBellatroCollaboratifUIForm_ParamChanged;
        }

        private void SaisieParametrageBellatroCollaboratifUIForm_ParamChanged(object sender, Windows.ParamChangeEventArgs e)
        {
            // When modification is not allowed, the module is made read-only; when it is allowed,
            // the module becomes editable again.
            Module.IsReadOnly = !SaisieParametrageBellatroCollaboratifUIModule.EstModificationAutorisee(Module);
        }
    }
}
