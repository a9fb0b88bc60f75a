/*
 * Hosts the secured password-change screen. The constructor builds the UI and attaches a
 * ChangementMotDePasseSecuriseModule as the form's module. It then listens for parameter
 * preparation, so that a MotPasseParam supplied later configures the view's length cap,
 * empty-password rule and old-password rights, and receives the current entity as its context.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.CFGIP.General.Parametres;

    public partial class ChangementMotDePasseSecuriseForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            Module = new ChangementMotDePasseSecuriseModule();
        }

        public ChangementMotDePasseSecuriseModule Module
        {
            get { return (ChangementMotDePasseSecuriseModule)InternalModule; }
            set { InternalModule = value; }
        }

        public ChangementMotDePasseSecuriseForm()
        {
            InitializeComponent();
            InitializeModule();
            PrepareParamChanged += ChangementMotDePasseSecuriseForm_PrepareParamChanged;
        }

        private void ChangementMotDePasseSecuriseForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of any other type leave the module with its constructor defaults.
            if (e.Param is MotPasseParam)
            {
                Module.MiseEnPlaceParametrageEtContexte(e.Param as MotPasseParam);
            }
        }
    }
}

#pragma warning restore 1591
