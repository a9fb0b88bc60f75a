namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System.ServiceModel;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// ITransfPSMiseAJourStreamingServiceV1 : Version du service "ITransfPSMiseAJourStreamingService" ne prenant en
    /// charge que les mises à jour concernant la comptabilité générale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSMiseAJourStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Reçoit une mise à jour en streaming
        /// </summary>
        /// <param name="paramReceptMiseAJour">Parametre reception mise a jour streaming </param>
        /// <returns>RetourReceptionMiseAJourStreamV1</returns>
        [OperationContract]
        RetourReceptionMiseAJourStreamV1 ReceptionMiseAJour(ParametresReceptionMiseAJourStreamV1 paramReceptMiseAJour);
    }
}
