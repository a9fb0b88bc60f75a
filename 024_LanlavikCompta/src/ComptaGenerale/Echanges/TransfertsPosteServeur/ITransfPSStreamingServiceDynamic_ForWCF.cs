using System.ServiceModel;
using System.ServiceModel.Channels;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
	/// <summary>
	/// Interface proxy des services métier de type streaming pour les transferts poste serveur
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "ITransfPSStreamingService")]
	[StandardFaults()]
	public interface ITransfPSStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Callable without authentication, like the other three operations here; the caller has no
		/// session yet, so the streamed parameter object alone must carry what the server needs to
		/// place the file.
		/// </summary>
		[AnonymousAccess()]
		[OperationContract]
		RetourEnvoiDossierStream EnvoiDossier(ParametresEnvoiDossierStream parametresEnvoiDossierStream);

		/// <summary>
		/// Mirror of EnvoiDossier: the folder comes back inside the returned stream object, which
		/// the caller must read and close.
		/// </summary>
		[AnonymousAccess()]
		[OperationContract]
		RetourReceptionDossierStream ReceptionDossier(ParametresReceptionDossierStream parametersReceptionDossierStream);

		/// <summary>
		/// Returns a plain ResponseBase rather than a stream, so only success or failure comes
		/// back.
		/// </summary>
		[AnonymousAccess()]
		[OperationContract]
		ResponseBase EnvoiDmdTvxDossier(ParametresEnvoiDmdTvxDossier parametresEnvoiDmdTvxDossierStream);

		[AnonymousAccess()]
		[OperationContract]
		ResponseBase IntegrerDmdTrvDossier(ParametresIntegrationDmdTvxDossier parametresIntegrationDmdTvxDossierStream);
	}
}
