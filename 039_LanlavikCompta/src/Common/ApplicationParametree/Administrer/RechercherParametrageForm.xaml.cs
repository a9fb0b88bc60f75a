namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description d'une fenêtre de type <see cref="Lanlavik.Progiciel.Windows.UIForm"/>. Composant de visualisation du modèle MVC décrit par le module : <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.RechercherParametrageModule"/>.
    /// </summary>
    public partial class RechercherParametrageForm
    {
        /// <summary>
        /// Initialise le module de liaison.
        /// </summary>
        private void InitializeModule()
        {
            #pragma warning disable S3928	// AddNew Issue
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<RechercherParametrageModule>();
            #pragma warning restore S3928	// AddNew Issue
        }

        /// <summary>
        /// Accéder au module de liaison.
        /// </summary>
        public RechercherParametrageModule Module
        {
            // Throws InvalidCastException if InternalModule holds another module type;
            // InitializeModule only ever assigns a RechercherParametrageModule.
            get { return (RechercherParametrageModule)this.InternalModule; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="RechercherParametrageForm"/>.
        /// </summary>
        public RechercherParametrageForm()
        {
            // The context check runs before any control or module is built, so a missing context
            // fails before InitializeComponent.
            Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext.CheckContext();
            this.InitializeComponent();
            // Runs after InitializeComponent so the named controls exist when the module is
            // created.
            this.InitializeModule();
        }
    }
}
