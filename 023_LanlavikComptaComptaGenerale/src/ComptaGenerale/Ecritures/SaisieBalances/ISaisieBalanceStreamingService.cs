using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances
{
	/// <summary> 
	/// Interface du service SaisieBalanceStreamingServiceBase
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute()]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ISaisieBalanceStreamingService : Lanlavik.ServiceModel.IServiceBase
	{

		/// <summary>
		/// Méthode - Fonction recherchant la situation comptable
		/// </summary>
		/// <param name="param">parametres pour le chargement</param>
		/// <returns>Le flux contenant la situation comptable ou des lignes d'information</returns>
		[System.ServiceModel.OperationContractAttribute()]
		StreamResponse ChargerBalancePourSaisie(ChargerBalanceSaisieParametersBase param);

		/// <summary>
		/// Méthode d'enregistrement de la balance de situation
		/// </summary>
		/// <param name="param">Le flux des données</param>
		/// <returns>Indique si l'enregistrement a réussi</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerBalanceSituation(EnregBalanceSituationStreamParameter param);
	}
}
