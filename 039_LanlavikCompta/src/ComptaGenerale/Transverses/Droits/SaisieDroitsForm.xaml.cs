using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Linq.Expressions;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Gestion des droits applicatifs de la Compta générale.
    /// </summary>
    public partial class SaisieDroitsForm : UIForm
    {
        #region Constructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieDroitsForm" />.
        /// </summary>
        public SaisieDroitsForm()
            : base()
        {
            // InitializeComponent must run before the module is created so the controls declared
            // in the XAML exist when the module is attached to the form.
            InitializeComponent();
            InitializeModule();
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Module courant.
        /// </summary>
        public SaisieDroitsModule Module
        {
            get
            {
                // The cast only holds while InternalModule keeps the instance created in
                // InitializeModule; assigning another module type through InternalModule makes
                // this getter throw InvalidCastException.
                return (SaisieDroitsModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Initialise le module (framework).
        /// </summary>
        private void InitializeModule()
        {
            // The concrete module is chosen here, so this form edits the rights of the general
            // accounting application rather than those of the shared base module.
            InternalModule = UIModuleFactory.CreateModule<SaisieDroitsModule>();
        }

        #endregion
    }
}
