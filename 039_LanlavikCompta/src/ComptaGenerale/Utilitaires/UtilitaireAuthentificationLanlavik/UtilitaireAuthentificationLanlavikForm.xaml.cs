/*
 * Hosts the authentication utility module in a form. The constructor builds the XAML content and
 * then creates an UtilitaireAuthentificationLanlavikModule through the module factory, which
 * Module returns by casting InternalModule.
 */
using Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik
{
	/// <summary>
	/// Logique d'interaction pour UtilitaireAuthentificationLanlavikForm.xaml
	/// </summary>
	public partial class UtilitaireAuthentificationLanlavikForm : UIForm
	{
		private void InitializeModule()
		{
			this.InternalModule =
				UIModuleFactory.CreateModule<UtilitaireAuthentificationLanlavikModule>();
		}

		public UtilitaireAuthentificationLanlavikModule Module
		{
			get { return (UtilitaireAuthentificationLanlavikModule)this.InternalModule; }
		}

		public UtilitaireAuthentificationLanlavikForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the module is created only once the XAML content
			// exists.
			InitializeModule();
		}
	}
}
