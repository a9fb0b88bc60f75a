using System.ServiceModel;
using Lanlavik.Compta.External.Streaming;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Service externe en flux d'accès aux variables des dictionnaires.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IValDicoStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les variables des dictionnaires demandés dans le flux des paramètres.
        /// </summary>
        [OperationContract]
        RetourVariableV1 ChargerListeVariable(StreamParametersExterne streamChargerListeVariable);
    }
}
