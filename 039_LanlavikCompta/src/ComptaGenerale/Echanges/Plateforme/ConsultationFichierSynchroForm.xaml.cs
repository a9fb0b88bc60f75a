using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
	/// <summary>
	/// Fenêtre de consultation des fichiers synchronisés avec la plateforme.
	/// </summary>
	public partial class ConsultationFichierSynchroForm
	{
		#region Construction et Initialisation

		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<ConsultationFichierSynchroModule>();
		}

		/// <summary>
		/// Module de la fenêtre de consultation des fichiers synchronisés.
		/// </summary>
		public ConsultationFichierSynchroModule Module
		{
			get { return (ConsultationFichierSynchroModule)InternalModule; }
		}

		/// <summary>
		/// Module standard du résultat.
		/// </summary>
		protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
		{
			get { return Module; }
		}

		/// <summary>
		/// Les contrôles sont créés avant le module, et BaseInitialize s'appuie sur les deux.
		/// </summary>
		public ConsultationFichierSynchroForm()
		{
			InitializeComponent();
			InitializeModule();
			BaseInitialize();
		}

		#endregion
	}
}
