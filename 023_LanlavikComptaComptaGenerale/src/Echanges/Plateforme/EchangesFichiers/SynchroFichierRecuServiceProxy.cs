namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Implémente l'interface entre le client et le web service.
    /// </summary>
    /// <remarks>
    /// Documentation pour le client.
    /// </remarks>
    public class SynchroFichierRecuServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IHistoSynchroFichierPlateformeService>
    {
        
        /// <summary>
        /// Constructeur par défaut de la classe.
        /// </summary>
        public SynchroFichierRecuServiceProxy() : 
                base()
        {
        }
    }
}
