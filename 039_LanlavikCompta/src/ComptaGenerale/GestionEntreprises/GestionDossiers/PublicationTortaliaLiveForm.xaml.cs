/*
 * Code-behind for the publication form: the constructor builds the XAML components, then asks the
 * module factory for a PublicationTortaliaLiveModule, which the Module property exposes by casting
 * the stored InternalModule.
 */
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLive;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	/// <summary>
	/// Interaction logic for PublicationTortaliaLiveForm.
	/// </summary>
	public partial class PublicationTortaliaLiveForm : UIForm
	{
        private void InitializeModule() 
        {
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<PublicationTortaliaLiveModule>();
        }
        public PublicationTortaliaLiveModule Module
        {
            // The cast holds because InitializeModule stores this module type.
            get { return (PublicationTortaliaLiveModule)this.InternalModule; }
        }
		public PublicationTortaliaLiveForm()
		{
			// Required to initialize variables
			InitializeComponent();
            InitializeModule();
		}
	}
}
