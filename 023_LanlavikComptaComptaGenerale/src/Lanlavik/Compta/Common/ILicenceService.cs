using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Interface <see cref="ILicenceService"/> : informations de la licence du poste.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface ILicenceService : IServiceBase
	{
		/// <summary>
		/// Indique si la licence contient l'option donnée (facture électronique).
		/// </summary>
		/// <param name="codeOption">Code de l'option dans la licence</param>
		[OperationContract]
		BusinessResult<bool> ContientEFacture(string codeOption);

		/// <summary>
		/// Indique si la licence RalleRo est enregistrée.
		/// </summary>
		[OperationContract]
		BusinessResult<bool> EstLicenceRalleRoEnregistree();
	}
}
