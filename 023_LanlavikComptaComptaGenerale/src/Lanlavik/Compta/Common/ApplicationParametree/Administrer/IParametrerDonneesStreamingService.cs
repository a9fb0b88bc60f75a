using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Separate streaming contract: the business class tree is returned as a StreamResponse rather
    /// than a BusinessResult. This keeps large payloads out of the buffered contract, which is why
    /// this operation lives here and not in IParametrerDonneesService. All inputs travel in one
    /// parameter object, so fields can be added without changing the operation signature.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametrerDonneesStreamingService : IServiceBase
    {
        /// <summary>
        /// Obtenir l'arborescence des classes métier à partir d'un arbre XML
        /// </summary>
        /// <param name="parametres"></param>
        /// <returns></returns>
        [OperationContract]
        StreamResponse ObtenirArborescenceClasseMetier(ParametreObtenirArborescenceClasseMetier parametres);
    }
}
