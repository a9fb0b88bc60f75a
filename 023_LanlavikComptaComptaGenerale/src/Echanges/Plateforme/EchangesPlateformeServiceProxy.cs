namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    /// <summary>
    /// Implémente l'interface entre le client et le web service.
    /// </summary>
    /// <remarks>
    /// Documentation pour le client.
    /// </remarks>
    public class EchangesPlateformeServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IEchangesPlateformeService>
    {
        
        /// <summary>
        /// Constructeur par défaut de la classe.
        /// </summary>
        public EchangesPlateformeServiceProxy() : 
                base()
        {
        }
    }
}
