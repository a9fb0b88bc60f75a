using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for ClasserListeForm.xaml
    /// </summary>
    public partial class ClasserListeForm
    {
        /// <summary>
        /// Module du formulaire
        /// </summary>
        public new ClasserListeModule Module
        {
            // The base module is cast to the concrete type; the setter expects a
            // ClasserListeModule.
            get { return (ClasserListeModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        private void InitializeModule()
        {
            // Created in the constructor so that Module exists before any ParamChanged event
            // arrives.
            Module = new ClasserListeModule();
        }

        /// <summary>
        /// Constructeur de la classe ClasserListeForm.
        /// </summary>
        public ClasserListeForm()
        {
            // Initialisation des composants graphiques.
            InitializeComponent();

            // Initialisation du module.
            this.InitializeModule();

            this.ParamChanged += ClasserListeForm_ParamChanged;
        }

        void ClasserListeForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of any other type are ignored, and the module keeps its previous state.
            if (e.Param is ParamClasserListeForm)
            {
                Module.Initialiser((ParamClasserListeForm)e.Param);
            }
        }
    }
}
