namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Interaction logic for VirementMvtsForm.xaml
    /// </summary>
    public partial class VirementMvtsForm : ContexteFormBase
    {
        /// <summary>
        /// Initialiser le module
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<VirementMvtsModule>();
        }

        /// <summary>
        /// Module du formulaire de virements de mouvements sur comptes
        /// </summary>
        public new VirementMvtsModule Module
        {
            get
            {
                return (VirementMvtsModule)this.InternalModule;
            }

            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VirementMvtsForm"/> class.
        /// </summary>
        public VirementMvtsForm()
        {
            // InitializeComponent runs before the module is created, so the XAML elements already
            // exist when the module starts.
            this.InitializeComponent();

            this.InitializeModule();
        }

        /// <summary>
        /// Méthode de surcharge de l'ouverture en modale de la form
        /// </summary>
        /// <param name="contexte">contexte du formulaire</param>
        /// <returns>If the user clicked the Ok button, the <see cref="F:Lanlavik.Windows.DialogResult.OK" /> value, otherwise the value <see cref="F:Lanlavik.Windows.DialogResult.Cancel" />.</returns>
        public new DialogResult OuvrirModale(object contexte)
        {
            // A contexte of any other type is passed as null. If the check fails, the dialog is
            // never shown and Cancel is returned.
            if (!this.Module.ControlerVentilationStocksAppros(contexte as VirmtMvtSurCptContexte))
            {
                return DialogResult.Cancel;
            }

            // base.ShowDialog is reached only after the stock and supply breakdown check has
            // passed.
            return base.ShowDialog(contexte);
        }

        /// <summary>
        /// Méthode d'appel du proxy via IW
        /// </summary>
        /// <returns>Les résultats</returns>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var brUIProxy = new BusinessResult();

            // The flag is set on the module, and the returned result is always empty and
            // successful.
            this.Module.TestUiFormProxy = true;
            return brUIProxy;
        }
    }
}
