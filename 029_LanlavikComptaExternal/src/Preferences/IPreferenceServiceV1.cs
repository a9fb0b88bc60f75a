using System;
using System.ServiceModel;

using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Preferences
{
	/// <summary>
	/// Service externe de lecture des synthèses de préférences.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface IPreferenceServiceV1 : IServiceBase
	{
		/// <summary>
		/// Charge la synthèse des préférences générales du dossier.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<PrefGeneraleV1> ChargerSynthesePrefGenerale(ExternalContextV1 contexte, Guid dossierId);

		/// <summary>
		/// Charge la synthèse des préférences analytiques du dossier du paramètre.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<PrefAnalytiqueV1> ChargerSynthesePrefAnalytique(ExternalContextV1 contexte, ParamBaseV1 parametre);

		/// <summary>
		/// Charge la synthèse des préférences de l'application paramétrée du dossier du paramètre.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<PrefApplicationParametreeV1> ChargerSynthesePrefApplicationParametree(ExternalContextV1 contexte, ParamBaseV1 parametre);

		/// <summary>
		/// Charge la synthèse des préférences de transfert poste serveur du poste qui héberge le service.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<PrefWebTransfertV1> ChargerSyntheseWebTransfert(ExternalContextV1 contexte);
	}
}
