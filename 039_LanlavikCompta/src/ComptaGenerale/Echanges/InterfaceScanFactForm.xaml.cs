/*
 * Code-behind for a form that builds its XAML components and then attaches an
 * InterfaceScanFactModule created by UIModuleFactory, which it exposes through a typed Module
 * property.
 */
using System.Windows;
using System.Windows.Controls;


using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Interaction logic for InterfaceScanFactForm.xaml
    /// </summary>
    public partial class InterfaceScanFactForm : UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<InterfaceScanFactModule>();
        }

        public InterfaceScanFactModule Module
        {
            // The cast expects InternalModule to hold the InterfaceScanFactModule set in
            // InitializeModule. Any other type there would throw InvalidCastException.
            get { return (InterfaceScanFactModule)this.InternalModule; }
        }

        public InterfaceScanFactForm()
        {
            InitializeComponent();
            this.InitializeModule();
        }

    }
}
