using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier
{
	/// <summary>
	/// Logique d'interaction pour RecodificationDossierForm.xaml
	/// </summary>
	public partial class RecodificationDossierForm
	{
		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<RecodificationDossierModule>();
		}

		/// <summary>Module de Recodification du Dossier</summary>
		public RecodificationDossierModule Module
		{
			get { return (RecodificationDossierModule)InternalModule; }
		}

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public RecodificationDossierForm()
		{
			// The component must be built before the module is created and attached.
			InitializeComponent();

			InitializeModule();
		}
	}
}
