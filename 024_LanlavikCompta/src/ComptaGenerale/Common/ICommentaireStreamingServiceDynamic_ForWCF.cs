using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>Classe définissant les opérations de service utilisées dans le cadre de la récupération des éléments liés à la période</summary>
	[System.ServiceModel.ServiceContract(Name = "ICommentaireStreamingService")]
	[Lanlavik.ServiceModel.StandardFaults]
    public interface ICommentaireStreamingServiceDynamic_ForWCF
	{
		/// <summary>Service récupérant la liste des Commentaire et document de la période depuis la base de données</summary>
		/// <param name="parametreStreaming">Le paramètre de streaming</param>
		/// <returns>La liste</returns>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeCommentaireEtDocComptePeriode(StreamParameters parametreStreaming);
	}
}
