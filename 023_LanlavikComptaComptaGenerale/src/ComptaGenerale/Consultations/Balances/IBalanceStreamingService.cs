using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Contrat des services de l'écran de consultation des balances en streaming
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IBalanceStreamingService : IServiceBase
    {
      /// <summary>
      /// Enregistre le visa de l'utilisateur sur la balance demandée
      /// </summary>
      [OperationContract]
      ResponseBase EnregistreVisaDepuisBAL(ParamVisaBalance param);

      /// <summary>
      /// Calcule la balance
      /// </summary>
      [OperationContract]
      ResultatCalculBalance CalculerBalance(ParamCalculBalance parametre);

      /// <summary>
      /// Calcule le résultat d'entreprise
      /// </summary>
      [OperationContract]
      BalanceResultatEntrepriseStreaming CalculerResultatEntreprise(ParamCalculBalance parametre);

      /// <summary>
      /// Calcule les mouvements de la balance pour toute l'année, sur les 12 mois
      /// Ce service n'est pas appelé par les écrans, il utilisé uniquement à des fins de tests de performance
      /// </summary>
      [OperationContract]
      ResultatCalculBalance CalculerBalanceParMois(ParamCalculBalance parametre);
    }
}
