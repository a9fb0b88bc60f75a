/*
 * Declares the WCF contract for licences. Unlike the other contracts here, its operations take a
 * single parameter object and no ExternalContextV1. They return SimpleStreamResponse or
 * ResponseGIBaseExterne instead of a business result.
 */
using Lanlavik.GI.External.Licence;
using Lanlavik.GI.External.Streaming;
using Lanlavik.ServiceModel;
using System.ServiceModel;
namespace Lanlavik.GI.External.Licence
{
	[ServiceContract(Name="ILicenceStreamingServiceV1")]
	public interface ILicenceStreamingServiceV1Dynamic_ForWCF
	{
		[OperationContract]
		SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param);

		[OperationContract]
		ResponseGIBaseExterne MettreAJourLicence(MettreAJourLicenceParametres parametres);

		[OperationContract]
		ResponseGIBaseExterne IntegrerLicenceSecondaire(LicenceSecondaireStreamParametres parametres);
	}
}
