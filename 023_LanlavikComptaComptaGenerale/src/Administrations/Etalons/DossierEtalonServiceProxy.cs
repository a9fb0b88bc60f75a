namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de DossierEtalonService .
    /// </summary>
    public class DossierEtalonServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IDossierEtalonService>
    {
        #region Constructeur
        
        /// <summary>
        /// Constructeur proxy
        /// </summary>
        public DossierEtalonServiceProxy() : base()
        { }

        #endregion
    }
}
