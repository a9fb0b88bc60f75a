using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.GestionEntreprises
{
	/// <summary>
	/// Interface <see cref="IDiversEntrepriseService"/> : informations diverses sur les bases des entreprises.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface IDiversEntrepriseService : IServiceBase
	{
		/// <summary>
		/// Indique si la migration V13 de la gestion commerciale a été réalisée sur la base.
		/// </summary>
		/// <param name="nomLogique">Nom logique de la base</param>
		[OperationContract]
		BusinessResult<bool> EstMoulinetteGCV13Realiser(string nomLogique);

		/// <summary>
		/// Indique si la migration V13 de la gestion interne a été réalisée sur la base.
		/// </summary>
		/// <param name="nomLogique">Nom logique de la base</param>
		[OperationContract]
		BusinessResult<bool> EstMoulinetteGIV13Realiser(string nomLogique);
	}
}
