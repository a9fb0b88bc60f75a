using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.AjouteTiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Module permettant de gérer l'écran d'ajout de tiers.
    /// </summary>
    public class AjouterTiersModule : UIItemModule<AjouterTiersUI, AjouterTiersUIView>
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur de la classe AjouterTiersModule.
        /// </summary>
        public AjouterTiersModule()
        {
        }

        #endregion

        #region Méthode(s)

        /// <summary>
        /// Méthode d'initialisation de l'ajout de tiers.
        /// </summary>
        public override void OnInitialized()
        {
            // A new item is added when the module starts, so the dialog always edits a fresh
            // choice and CurrentItem is never empty once it is shown.
            base.OnInitialized();
            this.Manager.Add();
        }

        #endregion
    }
}
