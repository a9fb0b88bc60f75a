using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Service externe d'information sur les domaines - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDomaineServiceV1 : IServiceBase
    {
        /// <summary>
        /// Donne les informations du domaine d'une base Paradox.
        /// </summary>
        /// <param name="cheminBaseParadox">Chemin de la base Paradox.</param>
        [OperationContract]
        SimpleBusinessResultV2<InfosDomaineV1> DonnerInformationsDomaine(string cheminBaseParadox);
    }
}
