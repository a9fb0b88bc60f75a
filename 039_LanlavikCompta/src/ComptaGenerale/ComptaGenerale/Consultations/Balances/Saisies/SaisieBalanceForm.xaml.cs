using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies
{
    /// <summary>
    /// Fiche de saisie de solde pour le mode classique
    /// </summary>
    public partial class SaisieBalanceForm : ContexteFormBase
    {
        /// <summary>
        /// Chargement du module porteur de la fiche
        /// </summary>
        private void InitializeModule()
        {
            base.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieBalanceModule>();
        }

        /// <summary>
        /// Accesseur sur le module
        /// </summary>
        public SaisieBalanceModule Module
        {
            get { return (SaisieBalanceModule)InternalModule; }
        }

        /// <summary>
        /// Constructeur de la fiche de saisie de solde en mode classique
        /// </summary>
        public SaisieBalanceForm()
        {
            InitializeComponent();
            // The module is created after the XAML has loaded, and the Module accessor depends on
            // it.
            InitializeModule();
        }

        /// <summary>
        /// Afficher la fiche de saisie modale
        /// </summary>
        public void ShowModaleSaisieClassique()
        {
            // No period is set here, so the classic mode opens without a period choice.
            var param = new ContexteInfoSaisieBalance
            {
                ModeSaisie = TypeSaisieBalance.SaisieClassique
            };

            // The window opens as a modal dialog with OK and Cancel buttons.
            this.ShowDialog(new ContexteSaisieBalance(param), DialogHostButton.OKCancel);
        }
    }
}
