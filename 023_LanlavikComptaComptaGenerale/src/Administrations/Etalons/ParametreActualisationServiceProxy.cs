namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de ParametreActualisationService .
    /// </summary>
    public class ParametreActualisationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParametreActualisationService>
    {
        #region Constructeur
        /// <summary>
        /// Constructeur proxy
        /// </summary>
        public ParametreActualisationServiceProxy() : base()
        { }

        #endregion
    }
}
