/*
 * Code-behind that builds the view, then creates its SaisieLibelleEditionModule through
 * UIModuleFactory and exposes it typed through Module.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Logique d'interaction pour SaisieLibelleEditionForm.xaml
    /// </summary>
    public partial class SaisieLibelleEditionForm
    {
        private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<SaisieLibelleEditionModule>();
		}

		public new SaisieLibelleEditionModule Module
		{
			// Casts InternalModule, which InitializeModule assigns in the constructor. The new
			// modifier hides the base Module.
			get { return ((SaisieLibelleEditionModule)InternalModule); }
		}

		public SaisieLibelleEditionForm()
		{
			InitializeComponent();
			InitializeModule();
		}
	}
}
