namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieRecodificationCompte;

    /// <summary>
    /// Module UI de la recodification de compte
    /// </summary>
    public class SaisieRecodificationCompteModule : UIItemModule<RecodificationCompteUI, RecodificationCompteUIView>
    {
        private RecodificationCompteUI _recodificationCompteRetour;

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieRecodificationCompteModule()
        {
            // This sets a static property description, so the 10-character limit applies to every
            // view of this type, not only this module.
            RecodificationCompteUIView.NoCompteSaisieProperty.MaxLength = 10;
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Acces a la methode initialisation du module
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Adding an item at start gives SaisieDepuisPlanComptable a CurrentItem to edit.
            this.Manager.Add();
        }
        #endregion

        /// <summary>
        /// Objet de retour
        /// </summary>
        public RecodificationCompteUI RecodificationCompteRetour
        {
            get { return _recodificationCompteRetour; }
            set { _recodificationCompteRetour = value; }
        }

        /// <summary>
        /// Saisi depuis plan comptable
        /// </summary>
        /// <param name="noCompteOrigine"></param>
        public void SaisieDepuisPlanComptable(string noCompteOrigine)
        {
            // The item is put in edit mode before the origin number is written, so the change goes
            // through the edit cycle.
            this.CurrentItem.BeginEdit();
            this.CurrentItem.NoCompteOrigine = noCompteOrigine;
        }
    }
}
