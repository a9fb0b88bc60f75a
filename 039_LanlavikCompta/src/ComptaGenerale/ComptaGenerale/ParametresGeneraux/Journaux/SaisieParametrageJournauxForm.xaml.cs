using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Vue de saisie des paramètres généraux des sous journaux.
    /// </summary>
    public partial class SaisieParametrageJournauxForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Constructeur par defaut.
        /// </summary>
        public SaisieParametrageJournauxForm()
        {
            InitializeComponent();
            this.InitializeModule();
            // Loading runs right after the module is created so the form opens with the stored
            // journal settings.
            this.Module.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Indique si le mode de défilement du contenu de la vue courante est activé en mode de chargement par défaut.
        /// </summary>
        public override bool IsScrollableDefault
        {
            get
            {
                // The content of this form is not scrolled by default.
                return false;
            }
        }

        /// <summary>
        /// Permet d'initialiser le module.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = UIModuleFactory.CreateModule<SaisieParametrageJournauxModule>();
        }

        /// <summary>
        /// Module de saisie.
        /// </summary>
        public SaisieParametrageJournauxModule Module
        {
            get
            {
                return (SaisieParametrageJournauxModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }
    }
}
