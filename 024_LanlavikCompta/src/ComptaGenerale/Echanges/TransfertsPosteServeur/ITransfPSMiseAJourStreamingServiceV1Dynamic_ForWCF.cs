/*
 * Declares a WCF contract with a single operation that receives an update as a stream, taking and
 * returning the V1 parameter and result types.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
   /// <summary>
   /// The published contract name drops the interface's Dynamic_ForWCF suffix.
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "ITransfPSMiseAJourStreamingServiceV1")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface ITransfPSMiseAJourStreamingServiceV1Dynamic_ForWCF
   {
      /// <summary>
      /// Permet de recevoir un fichier stream
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      RetourReceptionMiseAJourStreamV1 ReceptionMiseAJour(ParametresReceptionMiseAJourStreamV1 paramReceptMiseAJour);
   }
}
