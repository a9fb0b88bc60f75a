namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using System.ServiceModel;

    /// <summary>
    /// Contrat de service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITiersServiceStreaming : IServiceBase
    {
        #region Méthodes

        /// <summary>
        /// Méthode permettant de charger la liste des tiers partenaires
        /// </summary>
        /// <param name="parametre">Le filtre.</param>
        /// <returns>Retourne un stream de la liste des compta partenaires</returns>
        [OperationContract]
        StreamResponse ChargerListeTiersPartenaire(FiltreTiersPartenaireStreaming parametre);

        /// <summary>
        /// Méthode permettant d'enregistrer des listes de tiers en streaming avec prise en compte des rattachements tiers<=>comptes
        /// </summary>
        /// <param name="conteneurSaisieTiersStreaming">Liste de tiers a enregistrer</param>
        /// <returns>Retourne un businessresult.</returns>
        [OperationContract]
        BusinessResult EnregistrerListeTiersAvecRattachement(ConteneurSaisieTiersStreaming conteneurSaisieTiersStreaming);

        #endregion
    }
}
