using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour SupprimerBrancheForm.xaml
    /// </summary>
    public partial class SupprimerBrancheForm : UIForm
    {
        /// <summary>
        /// Propriété pour pouvoir référencer le module comme le type personnalisé
        /// </summary>
        public new SupprimerBrancheModule Module
		{
			get { return (SupprimerBrancheModule)base.InternalModule; }
			set { base.InternalModule = value; }
		}

		/// <summary>
		/// Initialisation du module en tant que module personnalisé
		/// </summary>
		void InitializeModule()
		{
			Module = new SupprimerBrancheModule();
		}

		/// <summary>
		/// Constructeur de la fiche principale
		/// </summary>
		public SupprimerBrancheForm()
        {
			// The handler is subscribed before InitializeComponent and before the module exists.
			// It reads Module when the event fires, so the parameter must not arrive until
			// construction has finished.
			this.PrepareParamChanged += SupprimerBrancheForm_PrepareParamChanged;
			InitializeComponent();
			InitializeModule();
        }

        private void SupprimerBrancheForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
			// A parameter of another type becomes null, which the module ignores.
			Module.Initialiser(e.Param as ParamSupprimerBrancheForm);
		}
	}
}
