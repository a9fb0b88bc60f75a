using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActivite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using UIForm = Lanlavik.Progiciel.Windows.UIForm;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interaction logic for SaisieRepartitionActiviteForm.xaml
    /// </summary>
    public partial class SaisieRepartitionActiviteForm : UIForm
    {
        #region Override

        /// <summary>
        /// Initializes the module.
        /// </summary>
        private void InitializeModule()
        {
            // The module is created here rather than injected, so every form instance owns its own
            // module and its event subscriptions.
            InternalModule = UIModuleFactory.CreateModule<SaisieRepartitionActiviteModule>();
        }

        /// <summary>
        /// Gets or sets the module associated to the target of the pattern.
        /// </summary>
        /// <value>The module associated to the target of the pattern.</value>
        public new SaisieRepartitionActiviteModule Module
        {
            // The cast assumes InternalModule was set by InitializeModule or the setter; any other
            // module type makes this throw InvalidCastException.
            get
            {
                return (SaisieRepartitionActiviteModule)base.InternalModule;
            }
            set
            {
                // Assigning through the setter replaces the module built in the constructor; the
                // handlers of the replaced module stay subscribed to their own manager.
                base.InternalModule = value;
            }
        }   
        #endregion
        #region Ctor et méthodes associées

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieRepartitionActiviteForm"/>.
        /// </summary>
        public SaisieRepartitionActiviteForm()
        {
            // InitializeComponent runs before the module exists, so XAML bindings to Module
            // resolve only once the module is assigned.
            InitializeComponent();
            // Must follow InitializeComponent; the module constructor subscribes to static view
            // events, so each form created adds another set of handlers.
            this.InitializeModule();
        }
        #endregion
    }
}
