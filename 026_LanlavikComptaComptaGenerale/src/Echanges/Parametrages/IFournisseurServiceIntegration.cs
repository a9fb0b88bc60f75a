namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    /// <summary>
    /// Contrat pour fournir le service d'intégration
    /// </summary>
    /// <typeparam name="TService"></typeparam>
    public interface IFournisseurServiceIntegration<TService>
    {
        /// <summary>
        /// Fournir le service à utiliser pour intégrer
        /// </summary>
        /// <returns></returns>
        TService FournirServiceIntegration();
    }
}
