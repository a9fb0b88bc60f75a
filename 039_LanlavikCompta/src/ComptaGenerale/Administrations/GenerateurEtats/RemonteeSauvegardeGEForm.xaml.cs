using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.ComponentModel.Composition;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
#region UIForm

/// <summary>
/// Classe UIForm  export / import de toutes les formes de remontees de sauvegarde du generateur d'états 
/// </summary>
[UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, @"Demande une action utilisateur")]
public partial class RemonteeSauvegardeGEForm : UIForm 
{

		#region Module

		/// <summary>
		/// Initialise le module associé à la traduction de l'UIForm
		/// </summary>
		private void InitializeModule()
		{			
			
			//Création et association du module de la form
            this.InternalModule = UIModuleFactory.CreateModule<RemonteeSauvegardeGEModule>();
		}
		#endregion
#region Propriétés

		/// <summary>
		/// Obtient le module associé au form
		/// </summary>
		public RemonteeSauvegardeGEModule Module
		{
			// The cast holds because InitializeModule always creates a RemonteeSauvegardeGEModule
			// in the constructor.
			get
			{
			  return (RemonteeSauvegardeGEModule)this.InternalModule;
			}
		}

			
	
#endregion

		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public RemonteeSauvegardeGEForm()
		{
			// Appel à la méthode retournée la createur Xaml
            InitializeComponent();
			
			// Initialisation du module
			InitializeModule();

		}


	}

#endregion
	
}
