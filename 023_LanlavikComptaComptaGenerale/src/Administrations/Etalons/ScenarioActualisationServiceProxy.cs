namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de ScenarioActualisationService .
    /// </summary>
    public class ScenarioActualisationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IScenarioActualisationService>
    {
        #region Constructeur
        
        /// <summary>
        /// Constructeur proxy
        /// </summary>
        public ScenarioActualisationServiceProxy() : base()
        { }

        #endregion
    }
}
