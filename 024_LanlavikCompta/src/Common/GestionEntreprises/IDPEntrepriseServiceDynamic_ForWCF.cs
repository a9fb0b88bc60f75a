/*
 * The WCF contract published as IDPEntrepriseService. Clients load DPEntreprise or DPJuridique
 * data for an entreprise id, in some calls with a list of exercice ids, and send a Dossier to
 * MettreAJourVariablesNGUID.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.GestionEntreprises
{
	/// <summary>
	/// Contrat WCF du service IDPEntrepriseService
	/// </summary>
	[ServiceContract(Name="IDPEntrepriseService")]
	[StandardFaults]
	public interface IDPEntrepriseServiceDynamic_ForWCF
	{
		[OperationContract] BusinessResult<DPEntreprise> ChargerEntreprise(Guid idEntreprise);
		/// <summary>
		/// exerciceComptaIds is serialized as a list, so null and empty arrive differently.
		/// </summary>
		[OperationContract] BusinessResult<DPEntreprise> ChargerEntrepriseExercices(Guid idEntreprise, List<Guid> exerciceComptaIds);
		[OperationContract] BusinessResult<DPJuridique> ChargerJuridiqueEntrepriseExercices(Guid idEntreprise, List<Guid> exerciceComptaIds);
		/// <summary>
		/// This returns a plain BusinessResult with no payload.
		/// </summary>
		[OperationContract] BusinessResult MettreAJourVariablesNGUID(Dossier dossier);
	}
}
