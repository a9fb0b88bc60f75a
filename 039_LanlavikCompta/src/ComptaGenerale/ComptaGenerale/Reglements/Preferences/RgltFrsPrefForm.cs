// Project Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
#region Usings


using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
{
    /// <summary>
    /// Window RgltFrsPrefForm
    /// </summary>
    public partial class RgltFrsPrefForm
    {
        /// <summary>
        /// Initialisation du module IP
        /// </summary>
        void InitializeModule()
        {
            // Must run after InitializeComponent and before any parameter event, since the
            // handlers use Module.
            InternalModule = UIModuleFactory.CreateModule<RgltFrsPrefModule>();
        }

        /// <summary>
        /// Obtient ou définit le module associé
        /// </summary>
        public RgltFrsPrefModule Module
        {
            get
            {
                // Returns null if InternalModule holds a module of another type.
                return InternalModule as RgltFrsPrefModule;
            }
            set
            {
                InternalModule = value;
            }
        }


        /// <summary>
        /// Constructeur
        /// </summary>
        public RgltFrsPrefForm()
        {
            // The module is created after the XAML is loaded, and the handlers are attached last
            // so no parameter event reaches them without a module.
            InitializeComponent();
            InitializeModule();

            PrepareParamChanged += RgltFrsPrefForm_PrepareParamChanged;
            ParamChanged += RgltFrsPrefForm_ParamChanged;
        }

        /// <summary>
        /// Méthode appelée lors de la préparation du changement d'un paramètre
        /// </summary>
        /// <param name="sender">emetteur</param>
        /// <param name="e">arguments</param>
        void RgltFrsPrefForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        /// <summary>
        /// Méthode appelée après le changement d'un paramètre
        /// </summary>
        /// <param name="sender">emetteur</param>
        /// <param name="e">arguments</param>
        void RgltFrsPrefForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The layout is refreshed before the module handles the change, so it works on an
            // up-to-date visual state.
            UpdateLayout();

            Module.RubriqueChanged(sender, e);
        }
    }
}
