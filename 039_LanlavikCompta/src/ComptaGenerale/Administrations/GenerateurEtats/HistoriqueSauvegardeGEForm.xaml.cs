/*
 * Code-behind for a filtered entry form. The constructor builds the XAML components, creates a
 * HistoriqueSauvegardeGEModule through UIModuleFactory and then runs the base initialisation. The
 * typed Module property and the base-required COSaisieAvecFiltreModule both return that one
 * instance.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// HistoriqueSauvegardeGEForm interaction logic
	/// </summary>
	public partial class HistoriqueSauvegardeGEForm : COSaisieAvecFiltreFormBase
	{
		private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<HistoriqueSauvegardeGEModule>();   
        }

        // property generated
        public HistoriqueSauvegardeGEModule Module
        {
            get { return (HistoriqueSauvegardeGEModule) InternalModule; }
        }

        protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            get { return Module; }
        }
        

		public HistoriqueSauvegardeGEForm()
		{
            // Required to initialize variables
			InitializeComponent();
			InitializeModule();
			// InternalModule is already assigned here, so any base-class use of Module or
			// COSaisieAvecFiltreModule during this call sees the created module rather than null.
			BaseInitialize();
		}
	}
}
