/*
 * Code-behind of a context form: the constructor builds the XAML, then creates a
 * SaisieDuplicationDecoupeModule through the factory and stores it as InternalModule, which the
 * typed Module property casts back.
 */
using Lanlavik.Compta.Common.Contextes;

using Lanlavik.Windows.Data;

using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Logique d'interaction pour SaisieDuplicationDecoupeForm.xaml
    /// </summary>
    public partial class SaisieDuplicationDecoupeForm : ContexteFormBase
    {
        #region Constructor
        /// <summary>
        /// Called after InitializeComponent; assigning Module later replaces this factory-made
        /// instance.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieDuplicationDecoupeModule>();
        }

        public SaisieDuplicationDecoupeModule Module
        {
            get { return (SaisieDuplicationDecoupeModule)InternalModule; }
            set { InternalModule = value; }
        }

        public SaisieDuplicationDecoupeForm()
        {
            InitializeComponent();
            InitializeModule();
        }
        #endregion
    }
}
