/*
 * Lets a user pick a test class and method through its module's lookups, then waits at a named
 * synchronisation point shared with other clients before running them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
	public partial class LoadTestsLauncherForm : Lanlavik.Progiciel.Windows.UIForm
	{
		private void InitializeModule()
		{
			this.InternalModule = global::Lanlavik.Windows.Data.UIModuleFactory.CreateModule<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLauncherModule>();
		}

		/// <summary>
		/// Gets the module.
		/// </summary>
		public global::Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLauncherModule Module
		{
			get
			{
				// InternalModule is assigned in InitializeModule, so before that call this cast
				// yields null.
				return ((global::Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLauncherModule)this.InternalModule);
			}
		}

		public LoadTestsLauncherForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so Module is not yet set while the components are
			// being built.
			InitializeModule();
		}

		private void ExecuteButton_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			// Both lookups must hold a value; otherwise nothing runs and only a message is shown.
			if ((this.Module.ClassLookup != null) && (this.Module.MethodLookup != null))
			{
				// Synchronisation inter-bureau
				global::Lanlavik.Compta.Common.LibrairiesTechniques.DiagnosticService.TestSync.WaitForOtherClientsWithForce("unittest_rdv");

				// Lancement des tests
				this.Module.Execute(this.Module.ClassLookup, this.Module.MethodLookup);
			}
			else
			{
				global::System.Windows.MessageBox.Show("Champs manquants");
			}
		}
	}
}
