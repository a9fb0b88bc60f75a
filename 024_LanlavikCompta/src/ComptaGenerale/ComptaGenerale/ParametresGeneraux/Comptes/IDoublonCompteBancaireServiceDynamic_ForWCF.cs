/*
 * Declares the WCF contract exposed as IDoublonCompteBancaireService for duplicate bank details.
 * It offers a per-dossier check, a count and a paged list of DossierCompteBancaire driven by the
 * same FiltreDossierCompteBancaire, and two merge operations, one scoped by dossier and one by
 * entreprise.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	using System;
	
	[Lanlavik.ServiceModel.StandardFaults()]
    [System.ServiceModel.ServiceContractAttribute(Name = "IDoublonCompteBancaireService")]
	public interface IDoublonCompteBancaireServiceDynamic_ForWCF
	{
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteDoublonsCoordBancaire(System.Guid dossierId);
		
		/// <summary>
		/// Takes the same filter type as the paged loader below, so one filter object can drive
		/// both the count and the pages.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<int> ChargerNombreDossierCompteBancaire(Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre);
		
		/// <summary>
		/// Paged with a nullable Guid start key, like the account listings of ICompteService, so a
		/// first call can carry no key.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.DossierCompteBancaire>> ChargerListeDossierCompteBancaireParPage(System.Nullable<System.Guid> firstKey, Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre);
		
		/// <summary>
		/// compteAFusionner and compteDestination share the CompteBancaire type, so swapping them
		/// compiles. Both merge operations take the account to merge first and the destination
		/// second.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCompta(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination);
		
		/// <summary>
		/// Takes the same pair of accounts as the operation above, scoped by entrepriseId instead
		/// of dossierId.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCFGIP(System.Guid entrepriseId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination);
	}
}
