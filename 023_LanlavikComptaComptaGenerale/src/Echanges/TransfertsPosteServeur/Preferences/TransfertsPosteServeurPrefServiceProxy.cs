namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Implémente l'interface entre le client et le web service.
    /// </summary>
    /// <remarks>
    /// Documentation pour le client.
    /// </remarks>
    public class TransfertsPosteServeurPrefServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITransfertsPosteServeurPrefService>
    {
        
        /// <summary>
        /// Constructeur par défaut de la classe.
        /// </summary>
        public TransfertsPosteServeurPrefServiceProxy() 
        {
        }
    }
}
