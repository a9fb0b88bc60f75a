/*
 * Sets up a form whose module, a GenerationEcritureReglementModule made by UIModuleFactory, is
 * stored in the base InternalModule and exposed typed through Module.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Interaction logic for GenerationEcritureReglementForm.xaml
    /// </summary>
    public partial class GenerationEcritureReglementForm : ContexteFormBase
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<GenerationEcritureReglementModule>();
        }

        public GenerationEcritureReglementModule Module
        {
            // The constructor stores a GenerationEcritureReglementModule in InternalModule, so
            // this cast matches it.
            get { return (GenerationEcritureReglementModule)base.InternalModule; }
        }

        public GenerationEcritureReglementForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the module is created once the XAML content is
            // loaded.
            InitializeModule();
        }
    }
}
