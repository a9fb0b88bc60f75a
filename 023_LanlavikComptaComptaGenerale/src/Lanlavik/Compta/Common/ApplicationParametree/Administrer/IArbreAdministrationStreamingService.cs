using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service stream des arbres pour la partie administration.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IArbreAdministrationStreamingService : IServiceBase
    {
        /// <summary>
        /// Returns branches as a stream, with all filters packed into one parameter object instead
        /// of separate arguments.
        /// </summary>
        [OperationContract]
        StreamResponse ObtenirListeParamBranche(ParametreObtenirParamBranche parametres);

    }
}
