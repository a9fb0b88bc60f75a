namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// ITransfPSOneWayService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSOneWayService : IServiceBase
    {
        /// <summary>
        /// Integre un dossier déjà installé sur le poste.
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <param name="identifiantTransfert">identifiant du transfert</param>
        /// <param name="typeTransfert">type du transfert</param>
        [OperationContract(IsOneWay = true)]
        [AnonymousAccess]
        void IntegreDossier(string codeDossier, string identifiantTransfert, TypeDossierTransfert typeTransfert);

        /// <summary>
        /// Prépare un dossier (désarchivage et décompression déjà fait) pour l'intégration.
        /// </summary>
        /// <param name="codeDossier">code dossier</param>
        /// <param name="identifiantTransfert">identifiant du transfert</param>
        /// <param name="typeTransfert">type du transfert</param>
        [OperationContract(IsOneWay = true)]
        [AnonymousAccess]
        void PrepareDossier(string codeDossier, string identifiantTransfert, TypeDossierTransfert typeTransfert);
    }
}
