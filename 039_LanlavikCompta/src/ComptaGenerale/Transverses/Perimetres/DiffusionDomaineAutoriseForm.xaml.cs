/*
 * Code-behind of the dialog listing the domains allowed to share settings; the constructor builds
 * the XAML content and then attaches a new DiffusionDomaineAutoriseModule, which Module exposes
 * with its concrete type.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
	/// <summary>
	/// Formulaire de visualisation de la liste des domaines autorisé à partager des paramètres.
	/// </summary>
	public partial class DiffusionDomaineAutoriseForm : UIForm
	{
		#region Initialization

		private void InitializeModule()
		{
			// The module comes from the factory and is stored in the base InternalModule.
			this.InternalModule = UIModuleFactory.CreateModule<DiffusionDomaineAutoriseModule>();
		}

		#endregion
#pragma warning disable S1186 // Methods should not be empty
		public DiffusionDomaineAutoriseForm()
		{
			InitializeComponent();
			InitializeModule();
		}
#pragma warning restore S1186 // Methods should not be empty

		//
		// Owner module
		//
		public DiffusionDomaineAutoriseModule Module
		{
			get
			{
				// The cast holds because InitializeModule, called from the constructor, stores
				// this module type.
				return (DiffusionDomaineAutoriseModule)InternalModule;
			}
		}
	}
}
