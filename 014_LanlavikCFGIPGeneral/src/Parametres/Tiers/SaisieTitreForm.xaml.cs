using Lanlavik.Progiciel.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTitre;
using System.Windows;
using Lanlavik.Windows;

namespace Lanlavik.CFGIP.General.Parametres.Tiers {

    /// <summary>
    /// Interaction logic for SaisieTitreForm.xaml
    /// </summary>
    public partial class SaisieTitreForm {
        #region Module Part

        private void InitializeModule() {
            InternalModule = Windows.Data.UIModuleFactory.CreateModule<SaisieTitreModule>();
        }

        /// <summary>
        /// Gets the module object that this view is bound to.
        /// </summary>
        public SaisieTitreModule Module {
            get { return (SaisieTitreModule)InternalModule; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieTitreForm"/> class.
        /// </summary>
        public SaisieTitreForm() {
            InitializeComponent();
            InitializeModule();
            PrepareParamChanged += SaisieTitreForm_PrepareParamChanged;
        }

        /// <summary>
        /// Applied when parameters are prepared. The column binding in XAML is OneTime, so the
        /// value has to be set before the grid binds.
        /// </summary>
        private void SaisieTitreForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // On contrôle que le type d'Entité chargé correspond bien à ce que l'on gère
            if (e.Param is SaisieTitreParam)
            {
                // Other parameter types are ignored, and the column keeps its default visibility.
                var titreParam = (SaisieTitreParam) e.Param;
                Module.VisibiliteColonneLibelleListe = Module.BoolToVisibility(titreParam.AfficherColonneLibelleListe);
            }
        }

        #endregion Module Part
    }

}
