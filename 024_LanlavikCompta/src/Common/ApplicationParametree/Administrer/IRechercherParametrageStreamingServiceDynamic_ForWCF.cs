/*
 * Publishes the WCF contract named IRechercherParametrageStreamingService. Its two search
 * operations each take a ParametreOptionsRechercheParametrage and return a StreamResponse rather
 * than a BusinessResult.
 */
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.ServiceModel.Streaming;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IRechercherParametrageStreamingService")]
	[StandardFaults]
	public interface IRechercherParametrageStreamingServiceDynamic_ForWCF
	{
		[OperationContract] Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreOptionsRechercheParametrage parametres);
		/// <summary>
		/// Same parameter type as RechercherParametrage, so on the wire the two differ only by
		/// operation name.
		/// </summary>
		[OperationContract] Lanlavik.ServiceModel.Streaming.StreamResponse RechercherParametrageUtilisantElement(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreOptionsRechercheParametrage parametres);
	}
}
