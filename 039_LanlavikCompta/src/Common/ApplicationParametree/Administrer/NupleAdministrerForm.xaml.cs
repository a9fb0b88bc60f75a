using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for NupleAdministrerForm.xaml
    /// </summary>
    public partial class NupleAdministrerForm : UIForm
    {
        /// <summary>
        /// Creates the module the form works through; it must exist before PrepareParamChanged
        /// fires, because the handler calls Module.Initialiser.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new NupleAdministrerModule();
        }

        /// <summary>
        /// Module associé
        /// </summary>
        public new NupleAdministrerModule Module
        {
            // Explicit cast: if InternalModule holds any other module type, this getter throws
            // InvalidCastException.
            get { return (NupleAdministrerModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public NupleAdministrerForm()
        {
            // Components are created before the module, so the XAML grids already exist when the
            // module is built.
            this.InitializeComponent();
            this.InitializeModule();

            // Mettre à jour les paramètres
            this.PrepareParamChanged += this.NupleAdministrerForm_PrepareParamChanged;
        }

        /// <summary>
        /// Gestion de l'evenement PrepareParamChanged
        /// </summary>
        /// <param name="sender">Obligatoire pour .NET</param>
        /// <param name="e">ParamChangeEventArgs</param>
        private void NupleAdministrerForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The parameter arrives through "as", so anything other than a
            // ParamAdministrerNupleForm reaches Initialiser as null.
            this.Module.Initialiser(e.Param as ParamAdministrerNupleForm);
        }

        #region Methodes

        /// <summary>
        /// Formid permettant de tester l'ouverture de l'UIFormProxy
        /// Cela permet d'empêcher l'appel aux différentes requêtes lors du test.
        /// </summary>
        /// <returns>BusinessResult</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult resultat = new BusinessResult();

            // Only sets a flag on the module and returns an empty result; the module is expected
            // to check it so the test opening skips its queries.
            this.Module.TestUiFormProxy = true;

            return resultat;
        }

        #endregion Methodes
    }
}
