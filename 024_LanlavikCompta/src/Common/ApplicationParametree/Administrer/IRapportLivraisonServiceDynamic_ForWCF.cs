/*
 * Defines the WCF contract named IRapportLivraisonService. It lists RapportLivraison entries for
 * an Int32 domain, filtered by treatment types, and removes reports either for one package id or
 * by a list of report ids.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IRapportLivraisonService")]
	[StandardFaults]
	public interface IRapportLivraisonServiceDynamic_ForWCF
	{
		[OperationContract] BusinessResult<System.Collections.Generic.List<RapportLivraison>> ObtenirListeRapportLivraison(Int32 domaineId, IEnumerable<EnumTypeTraitement> listeTypeTraitement);
		/// <summary>
		/// packagerId is nullable and may be sent as null.
		/// </summary>
		[OperationContract] BusinessResult SupprimerRapportPourPackageId(System.Nullable<Guid> packagerId);
		[OperationContract] BusinessResult SupprimerListeRapport(Int32 domaineId, IEnumerable<Guid> listeRapportId);
	}
}
