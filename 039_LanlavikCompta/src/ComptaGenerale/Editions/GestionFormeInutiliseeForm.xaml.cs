/*
 * Window for the list of unused utility forms. The constructor first builds the XAML components
 * and then creates a GestionFormeInutiliseeModule through the module factory, storing it as
 * InternalModule. The Module property casts InternalModule back to that concrete type.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Fiche de gestion des états utilitaires inutilisés
    /// </summary>
    public partial class GestionFormeInutiliseeForm : UIForm
	{
		#region ---------------------------------------------------------- Constructeur --

		/// <summary>
		/// Constructeur de la fiche
		/// </summary>		
		public GestionFormeInutiliseeForm()
		{
			// Builds the XAML tree first, so the controls exist before a module is attached.
			InitializeComponent();
			// Must follow InitializeComponent. Without it, InternalModule stays unset and the
			// Module property has nothing to cast.
			this.InitializeModule();
		}
		#endregion

		#region --------------------------------------------------------------- Methodes --
		private void InitializeModule()
		{
			// The factory-created instance is the one that the cast in Module returns.
			this.InternalModule = UIModuleFactory.CreateModule<GestionFormeInutiliseeModule>();
		}

		#endregion

		#region ------------------------------------------------------------ Propriétés --
		/// <summary>
		/// Module de la fiche
		/// </summary>
		public new GestionFormeInutiliseeModule Module { get { return (GestionFormeInutiliseeModule)base.InternalModule; } }

		#endregion
	}
}
