/*
 * Dialog form that builds its XAML components, then obtains its module from UIModuleFactory and
 * exposes it through a typed Module property. OuvrirAssociationChangerProgTrv clears
 * EstContinuerAvecProgTrv on the module's current item, if there is one, before showing the dialog
 * modally.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
    using Lanlavik.Progiciel.Windows;
 
    /// <summary>
    /// Interaction logic for ParamAssocPrgTravailModaleForm.xaml
    /// </summary>
    public partial class ParamAssocPrgTravailModaleForm : UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ParamAssocPrgTravailModaleModule>();
        }
        
        public ParamAssocPrgTravailModaleModule Module
        {
            get
            {
                // The cast assumes InternalModule holds a ParamAssocPrgTravailModaleModule; any
                // other type throws InvalidCastException, while null passes through as null.
                return (ParamAssocPrgTravailModaleModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }
        
        #region constructeur
        public ParamAssocPrgTravailModaleForm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the module exists before any caller reaches
            // Module.
            this.InitializeModule();
        }
        #endregion

        #region Méthodes Publiques

        public DialogResult OuvrirAssociationChangerProgTrv()
        {
            // With no current item the dialog still opens, just without resetting the flag.
            if (this.Module.CurrentItem != null)
            {
                this.Module.CurrentItem.EstContinuerAvecProgTrv = false;
            }
            return this.ShowDialog();
        }

        #endregion
    }
}
