/*
 * Code-behind that builds its XAML content, then creates its module through the factory and
 * exposes it through the typed Module property. Unlike the balance form, it subscribes to no
 * dialog or lookup events.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Code behind for the <see cref="RechercheDoublonEcritureGCForm"/>.
    /// </summary>
    //Module:Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGCModule
    public partial class RechercheDoublonEcritureGCForm : Lanlavik.Progiciel.Windows.UIForm
    {
		/// <summary>
		/// Initialise le module.
		/// </summary>
		private void InitializeModule()
		{
            this.InternalModule = UIModuleFactory.CreateModule<RechercheDoublonEcritureGCModule>();
		}
				/// <summary>
		/// Le module MVC.
		/// </summary>
		public RechercheDoublonEcritureGCModule Module
		{
			get
			{
				// This cast returns null until InitializeModule has set InternalModule.
				return (RechercheDoublonEcritureGCModule)this.InternalModule;
			}
		}
        /// <summary>
        /// Constructeur.
        /// </summary>
		public RechercheDoublonEcritureGCForm()
		{
			InitializeComponent();
			
			// This runs after InitializeComponent, so the module is created once the form's
			// controls exist.
			InitializeModule();            
        }
    }
}
