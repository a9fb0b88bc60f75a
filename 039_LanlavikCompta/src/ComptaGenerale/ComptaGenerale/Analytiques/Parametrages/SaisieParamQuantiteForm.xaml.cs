/*
 * A window whose constructor builds its visual tree, then creates its module through the factory
 * and stores it in InternalModule, which the Module property reads back with a cast. When the
 * window closes and interop is allowed, it passes the result of EnregistrerQteEtalonInterop to
 * CheckBusinessResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Interaction logic for SaisieParamQuantiteForm.xaml
    /// </summary>
    public partial class SaisieParamQuantiteForm : UIForm
    {
        #region InitializeModule

        private void InitializeModule()
        {
            base.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieParamQuantiteModule>();
        }

        public SaisieParamQuantiteModule Module
        {
            // The cast throws InvalidCastException if InternalModule holds another type, while
            // null passes through.
            get { return (SaisieParamQuantiteModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        #endregion InitializeModule

        #region Constructeur

        public SaisieParamQuantiteForm()
        {

            this.InitializeComponent();

            // The module is created after InitializeComponent.
            this.InitializeModule();

            base.Closed += new EventHandler(SaisieParamQuantiteForm_Closed);
        }

        private void SaisieParamQuantiteForm_Closed(object sender, EventArgs e)
        {
            // When interop is not allowed, closing the window does nothing more.
            if (ApplicationHelper.EstInteropAutorise)
            {
                Module.CheckBusinessResult(Module.EnregistrerQteEtalonInterop());
            }
        }

        #endregion Constructeur
    }
}
