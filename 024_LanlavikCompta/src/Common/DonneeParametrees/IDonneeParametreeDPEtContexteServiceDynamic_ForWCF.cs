/*
 * The WCF contract published as IDonneeParametreeDPEtContexteService. Clients load a DPEntreprise
 * by entreprise id, or a DonneeParamCTX for an id and a ContexteTravailEdition, and each result
 * comes back wrapped in a BusinessResult.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.DonneeParametrees
{
	/// <summary>
	/// Contrat WCF du service IDonneeParametreeDPEtContexteService
	/// </summary>
	[ServiceContract(Name="IDonneeParametreeDPEtContexteService")]
	[StandardFaults]
	public interface IDonneeParametreeDPEtContexteServiceDynamic_ForWCF
	{
		/// <summary>
		/// WCF takes operation names from the method names, so renaming a method changes the action
		/// that clients must call.
		/// </summary>
		[OperationContract] BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid idEntreprise);
		[OperationContract] BusinessResult<DonneeParamCTX> ChargerContexte(Guid id, ContexteTravailEdition contexte);
	}
}
