using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
	/// <summary>
	/// Service d'import des situations
	/// </summary>
	[ServiceContract()]
	[StandardFaults()]
	public interface IImportSituationService : IServiceBase
	{
		/// <summary>
		/// Ajoute la situation comptable
		/// </summary>
		/// <param name="dossierId">l'identifiant du dossier</param>
		/// <param name="situation">la situation comptable</param>
		/// <param name="listeBalanceSituation">liste de balance gérée pour importer la situation comptable</param>
		/// <returns>true si la situation comptable a été ajoutée</returns>
		[OperationContract]
		BusinessResult AjouterSituation(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Periode situation, List<Balance> listeBalanceSituation);
	}
}
