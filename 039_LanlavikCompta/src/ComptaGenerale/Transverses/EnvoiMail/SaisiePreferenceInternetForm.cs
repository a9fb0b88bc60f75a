using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail.SaisiePreferenceInternet;
using Lanlavik.Data.Messaging;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
	/// <summary>
	/// Logique d'interaction pour SaisiePreferenceInternetForm.xaml
	/// </summary>
	public partial class SaisiePreferenceInternetForm : UIForm
	{
		/// <summary>
        /// Instancie une nouvelle <see cref="SaisiePreferenceInternetForm"/>.
        /// </summary>
        public SaisiePreferenceInternetForm()
        {
            // The module is created after the XAML is loaded, so that Module is available once the
            // constructor returns.
            this.InitializeComponent();
            this.InitializeModule();
        }

        /// <summary>
        /// Permet d'initialiser le module de la vue.
        /// </summary>
        private void InitializeModule()
        {
            // Module casts InternalModule, so it must hold a SaisiePreferenceInternetModule.
            this.InternalModule = UIModuleFactory.CreateModule<SaisiePreferenceInternetModule>();
        }

        /// <summary>
        /// Obtient le module pour cette vue.
        /// </summary>
        public SaisiePreferenceInternetModule Module => (SaisiePreferenceInternetModule)this.InternalModule;
    }
}
