namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Interface définissant l'objet ce trouvant entre le client et la fabrique de service client
    /// </summary>
    public interface IServiceProvider
    {
        /// <summary>
        /// Renvoi le service demandé
        /// </summary>
        /// <typeparam name="TService">Interface de contrat de service associé</typeparam>
        TService GetService<TService>();
    }
}
