/*
 * Declares the WCF contract exposed as IFavorisService for the Favori entries of a dossier:
 * adding, modifying, deleting, saving and listing them, reading the highest order number, changing
 * activation and checking existence. Many operations carry a ProvenanceFavoris next to the
 * dossier, and lookups by link take a LienProvenanceFavori. The list loaders and ChargerFavori
 * accept a nullable domaineId, while ChargerFavorisParProvenance and ExisteFavori take none.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
	
	[Lanlavik.ServiceModel.StandardFaults()]
	[System.ServiceModel.ServiceContractAttribute(Name="IFavorisService")]
	public interface IFavorisServiceDynamic_ForWCF
	{
		
		/// <summary>
		/// Adding and modifying take the whole Favori, with no separate dossierId in the request.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterFavori(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori favori);
		
		/// <summary>
		/// controlerLienSuppression is a caller-set flag. ChargerFavori finds an entry by the same
		/// link and provenance, but adds a nullable domaineId and has no such flag.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> ChargerFavorisParProvenance(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance, bool controlerLienSuppression);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierFavori(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori favori);
		
		/// <summary>
		/// Deletion needs the provenance as well as the dossier and favori ids, as does the list
		/// form below.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerFavori(System.Guid dossierId, System.Guid favoriId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerListeFavori(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeFavoriId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance);
		
		/// <summary>
		/// This operation and ModifierListeFavori take the same List&lt;Favori&gt;; only the
		/// operation chosen differs.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerFavori(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> listeFavori);
		
		/// <summary>
		/// The order number comes back as a nullable int. For example, when the maximum is 3 the
		/// value is 3, but when none is returned the value is null, and adding 1 to it in C# yields
		/// null, not 1.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Nullable<int>> ChargerNumeroOrdreMax(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance);
		
		/// <summary>
		/// domaineId is nullable and comes first here, unlike most operations, where dossierId
		/// leads.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori>> ChargerListeFavoris(System.Nullable<int> domaineId, System.Guid dossierId);
		
		/// <summary>
		/// Adds a provenance and the uniquementFavorisActifs flag to the arguments of
		/// ChargerListeFavoris.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori>> ChargerListeFavorisParProvenance(System.Nullable<int> domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance, bool uniquementFavorisActifs);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierListeFavori(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> listeFavori);
		
		/// <summary>
		/// The request carries only the dossier and favori ids, with no requested activation state.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierEtatActivationFavori(System.Guid dossierId, System.Guid favoriId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> ChargerFavori(System.Nullable<int> domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance);
		
		/// <summary>
		/// Takes the same dossier, link and provenance arguments as ChargerFavorisParProvenance,
		/// but returns a bool instead of the Favori.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteFavori(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance);
	}
}
