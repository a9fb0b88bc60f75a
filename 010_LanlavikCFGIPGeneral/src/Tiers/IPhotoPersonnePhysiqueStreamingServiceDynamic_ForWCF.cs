/*
 * Exposes the WCF contract IPhotoPersonnePhysiqueStreamingService. A photo is saved through a
 * streaming parameter object and answered with ResponseSendFileStream, and read back by user as a
 * StreamResponse.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IPhotoPersonnePhysiqueStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute]
		Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerPhotoPersonnePhysique(ParametrePhotoPersonnePhysiqueStreaming parametrePhotoPersonnePhysiqueStreaming);

		/// <summary>
		/// The parameter is named utilisateurId, but it is a
		/// ParametreLirePhotoPersonnePhysiqueParUtilisateurId object, not a Guid.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute]
		Lanlavik.ServiceModel.Streaming.StreamResponse LirePhotoPersonnePhysiqueParUtilisateurId(ParametreLirePhotoPersonnePhysiqueParUtilisateurId utilisateurId);
	}
}
