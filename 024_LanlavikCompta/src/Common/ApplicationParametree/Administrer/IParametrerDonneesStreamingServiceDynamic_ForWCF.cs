/*
 * Declares the WCF contract exposed as IParametrerDonneesStreamingService. Its single operation
 * takes all inputs in one parameter object and returns a StreamResponse instead of a
 * BusinessResult.
 */
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IParametrerDonneesStreamingService")]
	[StandardFaults]
	public interface IParametrerDonneesStreamingServiceDynamic_ForWCF
	{
		[OperationContract] Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirArborescenceClasseMetier(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirArborescenceClasseMetier parametres);
	}
}
