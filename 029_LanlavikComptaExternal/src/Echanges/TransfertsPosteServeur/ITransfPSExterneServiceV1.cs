using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Service externe des transferts poste vers serveur - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSExterneServiceV1
    {
        /// <summary>
        /// Teste que le service est joignable.
        /// </summary>
        [OperationContract]
        string TestConnection();

        /// <summary>
        /// Donne le paramétrage du transfert poste serveur pour la machine courante.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ParamTransfertPosteServeurV1> DonnerParametrageTransfert(ExternalContextV1 contexte);
    }
}
