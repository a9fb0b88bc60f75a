using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IRapportStreamingService (lignes et commentaire d'un rapport, en flux)
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRapportStreamingService : IServiceBase
    {
        [OperationContract]
        StreamResponse ObtenirListeLigneDeRapport(ParametreObtenirLigneRapport parametres);

        [OperationContract]
        StreamResponse ObtenirCommentaireRapport(ParametreObtenirLigneRapport parametres);
    }
}
