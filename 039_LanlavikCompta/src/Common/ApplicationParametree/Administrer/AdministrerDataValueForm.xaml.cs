/*
 * Code-behind that routes user actions on a WPF form to an AdministrerDataValueModule, which the
 * constructor creates. Parameters that arrive through PrepareParamChanged go to
 * Module.Initialiser. Double-clicks on four lists run InsererRelationCommand or
 * InsererNomListeCommand on the list's current item. Ctrl+P and Ctrl+D switch between two sets of
 * visible panels. The module must be assigned before any handler runs, because every handler reads
 * Module.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Logique d'interaction pour AdministrerDataValueForm.xaml.
    /// </summary>
    public partial class AdministrerDataValueForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Stores the module through the Module setter, which keeps it in InternalModule for the
        /// base form.
        /// </summary>
        private void InitializeModule() => Module = new AdministrerDataValueModule();

        /// <summary>
        /// Gets or sets le module du formulaire.
        /// </summary>
        public AdministrerDataValueModule Module
        {
            // The cast throws InvalidCastException if InternalModule holds another module type; a
            // null InternalModule is returned as null.
            get => (AdministrerDataValueModule)InternalModule;
            set => InternalModule = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrerDataValueForm"/> class.
        /// </summary>
        public AdministrerDataValueForm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent and before the handlers are attached, so no event can
            // reach a handler while Module is still unset.
            this.InitializeModule();
            PrepareParamChanged += this.AdministrerDataValueForm_PrepareParamChanged;
            KeyDown += this.AdministrerDataValueForm_KeyDown;
        }

        /// <summary>
        /// With "as", a parameter of any other type reaches Initialiser as null.
        /// </summary>
        private void AdministrerDataValueForm_PrepareParamChanged(object sender, ParamChangeEventArgs e) => Module.Initialiser(e.Param as ParamAdministrerDataValueForm);

        private void xListeValueNuple_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // CanExecute receives the list control, while Execute receives that list's current
            // item, so the command's check and its action see different arguments.
            if (Module.InsererRelationCommand != null && Module.InsererRelationCommand.CanExecute(this.xListeValueNuple))
            {
                Module.InsererRelationCommand.Execute(this.xListeValueNuple.CurrentItem);
            }
        }

        private void xListeValueClasse_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Module.InsererRelationCommand != null && Module.InsererRelationCommand.CanExecute(this.xListeValueClasse))
            {
                Module.InsererRelationCommand.Execute(this.xListeValueClasse.CurrentItem);
            }
        }

        /// <summary>
        /// This list and xListeClasse use InsererNomListeCommand; the two value lists above use
        /// InsererRelationCommand.
        /// </summary>
        private void xListeNuple_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Module.InsererNomListeCommand != null && Module.InsererNomListeCommand.CanExecute(this.xListeNuple))
            {
                Module.InsererNomListeCommand.Execute(this.xListeNuple.CurrentItem);
            }
        }

        private void xListeClasse_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Module.InsererNomListeCommand != null && Module.InsererNomListeCommand.CanExecute(this.xListeClasse))
            {
                Module.InsererNomListeCommand.Execute(this.xListeClasse.CurrentItem);
            }
        }

        private void AdministrerDataValueForm_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only the left Ctrl key is tested, and its live state is read when the event fires,
            // so right Ctrl with P or D does nothing.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl))
            {
                if (e.Key == System.Windows.Input.Key.P)
                {
                    // Ctrl+P shows the class and nuple panels and hides the data and relation
                    // panels; Ctrl+D sets the opposite pair, and both shortcuts allow choosing the
                    // master class.
                    Module.EstChoixClasseMaitreAutorise = true;
                    Module.EstClasseVisible = true;
                    Module.EstNupleVisible = true;
                    Module.EstDonneeVisible = false;
                    Module.EstRelationVisible = false;
                }
                if (e.Key == System.Windows.Input.Key.D)
                {
                    Module.EstChoixClasseMaitreAutorise = true;
                    Module.EstDonneeVisible = true;
                    Module.EstRelationVisible = true;
                    Module.EstClasseVisible = false;
                    Module.EstNupleVisible = false;
                }
            }
        }

        #region Test

        /// <summary>
        /// Méthode de test d'ouverture de la form dans un FormProxy.
        /// </summary>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            Lanlavik.Data.BusinessResult startResult = new Lanlavik.Data.BusinessResult();
            // Proxy-opening test hook: it only switches the module into test mode and returns a
            // result with no errors.
            Module.TestUiFormProxy = true;
            return startResult;
        }
        #endregion
    }
}
