/*
 * Exposes the WCF contract IMAJAdresseStreamingService with a single operation that takes a
 * MajAdresseTiersStreamParameters message and answers with a streaming ResponseBase.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IMAJAdresseStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMAJAdresseStreamingServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute]
		Lanlavik.ServiceModel.Streaming.ResponseBase MettreAJourAdressesParFichierStreaming(MajAdresseTiersStreamParameters streamFichier);
	}
}
