/*
 * Hosts ConsulterApplicationModule in a form: the constructor builds the XAML components, creates
 * the module and then forwards each parameter change to the module's Initialiser.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour ConsulterApplicationForm.xaml
    /// </summary>
    public partial class ConsulterApplicationForm : UIForm
    {
        private void InitializeModule() { this.Module = new ConsulterApplicationModule(); }
        public ConsulterApplicationModule Module
        {
            get { return (ConsulterApplicationModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }
        public ConsulterApplicationForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            this.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(ConsulterApplicationForm_PrepareParamChanged);
        }
        private void ConsulterApplicationForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter that is not a ParamConsulterApplicationForm reaches Initialiser as null
            // through the as cast.
            Module.Initialiser(e.Param as ParamConsulterApplicationForm);
        }
    }
}
