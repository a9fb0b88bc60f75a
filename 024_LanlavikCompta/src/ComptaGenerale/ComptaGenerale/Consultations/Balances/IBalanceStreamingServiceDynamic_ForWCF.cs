/*
 * Exposes balance operations under the contract name IBalanceStreamingService. Unlike the
 * BusinessResult-based contracts, each operation returns its own result type, and three of the
 * four take the same ParamCalculBalance.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.ServiceModel.Streaming;

    [ServiceContract(Name = "IBalanceStreamingService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IBalanceStreamingServiceDynamic_ForWCF {
        /// <summary>
        /// EnregistreVisaDepuisBAL answers with the streaming ResponseBase rather than a balance
        /// result type.
        /// </summary>
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistreVisaDepuisBAL(ParamVisaBalance param);

        [OperationContract]
        ResultatCalculBalance CalculerBalance(ParamCalculBalance parametre);

        [OperationContract]
        BalanceResultatEntrepriseStreaming CalculerResultatEntreprise(ParamCalculBalance parametre);

        [OperationContract]
        ResultatCalculBalance CalculerBalanceParMois(ParamCalculBalance parametre);
    }
}
