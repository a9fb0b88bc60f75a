namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SupprimerTiers;

    /// <summary>
    /// Module UI des Tiers
    /// </summary>
    public class SupprimerTiersModule : UIItemModule<SupprimerTiersUI, SupprimerTiersUIView>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SupprimerTiersModule()
        {
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Acces a la methode initialisation du module
        /// </summary>
        public override void OnInitialized()
        {
            // The base setup runs first so the manager is ready before an item is added.
            base.OnInitialized();
            // A fresh item is added at once so the dialog always has a current entity whose
            // ModeSuppression the form can read after OK.
            this.Manager.Add();
        }
        #endregion
    }
}
