/*
 * Hosts the administration preferences module in a form and forwards the form's rubrique-change
 * notifications to it. The constructor builds the components, attaches the module and then
 * subscribes to the two events, so by the time either handler runs the Module property already
 * returns the module.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public partial class AdministrationGeneralesPrefForm : UIForm
    {
        #region Méthodes privées
        private void InitializeModule()
        {
            this.Module = new AdministrationGeneralesPrefModule();
        }
        #endregion

        #region Propriétés
        public AdministrationGeneralesPrefModule Module
        {
            get
            {
                // The explicit cast throws if InternalModule holds another module type.
                return ((AdministrationGeneralesPrefModule)((this.InternalModule)));
            }
            set
            {
                this.InternalModule = ((IUIModule)(value));
            }
        }
        #endregion

        #region Constructeur
        public AdministrationGeneralesPrefForm()
        {
            this.InitializeComponent();

            // Must stay before the event subscriptions below, since both handlers dereference
            // Module.
            this.InitializeModule();

            this.PrepareParamChanged += new System.EventHandler<ParamChangeEventArgs>(this.AdministrationGeneralesPrefForm_PrepareParamChanged);
            this.ParamChanged += new System.EventHandler<ParamChangeEventArgs>(this.AdministrationGeneralesPrefForm_ParamChanged);
        }

        #endregion

        /// <summary>
        /// Méthode exécutée lorsque la rubrique est changée
        /// </summary>
        private void AdministrationGeneralesPrefForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The form's layout is updated first, then the module receives the same sender and
            // arguments.
            this.UpdateLayout();
            this.Module.RubriqueChanged(sender, e);
        }

        /// <summary>
        /// Méthode exécutée lorsque la rubrique est sur le point d'être changée
        /// </summary>
        private void AdministrationGeneralesPrefForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            this.Module.PrepareRubriqueChanged(sender, e);
        }
    }
}
