using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour VisualiserEcranForm.xaml
    /// </summary>
    public partial class VisualiserEcranForm : UIForm
    {
        /// <summary>
        /// Propriété pour pouvoir référencer le module comme le type personnalisé
        /// </summary>
        public new VisualiserEcranModule Module
		{
			get { return (VisualiserEcranModule)base.InternalModule; }
			set { base.InternalModule = value; }
		}

		/// <summary>
		/// Initialisation du module en tant que module personnalisé
		/// </summary>
		void InitializeModule()
		{
			Module = new VisualiserEcranModule();
		}

		/// <summary>
		/// Constructeur de la fiche principale
		/// </summary>
		public VisualiserEcranForm()
        {
			InitializeComponent();
			InitializeModule();
			// Subscribed after the module is created, so Module is never null when a parameter
			// arrives.
			this.PrepareParamChanged += VisualiserEcranForm_ParamChanged;
		}

        private void VisualiserEcranForm_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			// Two parameter shapes are accepted. Any other type is silently ignored and the form
			// stays empty.
			if (e.Param is ParamVisualiserEcranForm paramVisualiserEcranForm)
			{
				Module.Initialiser(paramVisualiserEcranForm);
			}
			else if (e.Param is Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranInformation ecranInformation)
			{
				Module.Initialiser(ecranInformation);
			}
		}
	}
}
