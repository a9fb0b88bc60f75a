using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    public partial class InitialisationDossierForm : ContexteFormBase
    {
        #region Constructeur

        /// <summary>
        /// Initializes a new instance of the <see cref="InitialisationDossierForm"/> class.
        /// </summary>
        public InitialisationDossierForm()
        {
            // The visual tree is built before the module is created.
            this.InitializeComponent();
            this.InitializeModule();
        }
        #endregion Constructeur

        #region Initialisation du module
        /// <summary>
        /// Instancie une vue dans le module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<InitialisationDossierModule>();
        }
        #endregion

        #region Propriétés Getter Setter

        /// <summary>
        /// Obtient ou définit la vue.
        /// </summary>
        public new InitialisationDossierModule Module
        {
            // The cast assumes InternalModule holds an InitialisationDossierModule. The setter
            // does not check the type, so another module type would make this getter throw.
            get { return (InitialisationDossierModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion
    }
}
