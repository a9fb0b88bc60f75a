/*
 * Hosts the password-change screen. The constructor builds the UI and attaches a
 * ChangementMotDePasseModule as the form's module. It then subscribes to parameter preparation, so
 * that a MotPasseParam arriving later is passed to the module, which sets limits and rights and
 * hands back the context.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.CFGIP.General.Parametres;

    public partial class ChangementMotDePasseForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            Module = new ChangementMotDePasseModule();
        }

        public ChangementMotDePasseModule Module
        {
            get { return (ChangementMotDePasseModule)InternalModule; }
            set { InternalModule = value; }
        }

        public ChangementMotDePasseForm()
        {
            InitializeComponent();
            InitializeModule();
            PrepareParamChanged += ChangementMotDePasseForm_PrepareParamChanged;
        }

        private void ChangementMotDePasseForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of any other type are ignored, and the module then keeps its constructor
            // defaults.
            if (e.Param is MotPasseParam)
            {
               Module.MiseEnPlaceParametrageEtContexte(e.Param as MotPasseParam);
            }
        }
    }
}

#pragma warning restore 1591
