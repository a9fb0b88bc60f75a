using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Windows.Controls;
using comptaGenerale=Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interaction logic for ConsultationCalculsAnalytiquesForm.xaml
    /// </summary>
    public partial class ConsultationCalculsAnalytiquesForm
    {
        #region Properties

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>
        /// The module.
        /// </value>
        public ConsultationCalculsAnalytiquesModule Module
        {
            get
            {
                // Cast of the module set in InitializeModule; it is valid only after the
                // constructor has run.
                return (ConsultationCalculsAnalytiquesModule)base.InternalModule;
            }
        }

        #endregion Properties

        #region UIForm Methods
        /// <summary>
        /// Initializes the module.
        /// </summary>
        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<ConsultationCalculsAnalytiquesModule>();
        }

        #endregion UIForm Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationCalculsAnalytiquesForm"/> class.
        /// </summary>
        public ConsultationCalculsAnalytiquesForm()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent so the module is created once the XAML elements
            // exist; reading Module earlier returns null.
            this.InitializeModule();
        }
    }
}
