/*
 * Code-behind that builds the view with InitializeComponent, then creates its
 * ParametrerScenarioActuPrefUtilModule through UIModuleFactory and exposes it typed through
 * Module.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	/// <summary>
	/// Logique d'interaction pour ParametrerScenarioActuPrefUtilForm.xaml
	/// </summary>
	public partial class ParametrerScenarioActuPrefUtilForm
	{
		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<ParametrerScenarioActuPrefUtilModule>();
		}

		public new ParametrerScenarioActuPrefUtilModule Module
		{
			// Casts InternalModule, which the constructor sets. The new modifier hides the base
			// Module behind this typed property.
			get { return ((ParametrerScenarioActuPrefUtilModule)InternalModule); }
		}

		public ParametrerScenarioActuPrefUtilForm()
		{
			InitializeComponent();
			InitializeModule();
		}
	}
}
