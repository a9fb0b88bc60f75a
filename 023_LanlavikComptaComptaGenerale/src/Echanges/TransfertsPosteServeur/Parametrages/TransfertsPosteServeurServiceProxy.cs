namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Implémente l'interface entre le client et le web service.
    /// </summary>
    /// <remarks>
    /// Documentation pour le client.
    /// </remarks>
    public class TransfertsPosteServeurServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITransfertsPosteServeurService>
    {
        
        /// <summary>
        /// Constructeur par défaut de la classe.
        /// </summary>
        public TransfertsPosteServeurServiceProxy() 
        {
        }
    }
}
