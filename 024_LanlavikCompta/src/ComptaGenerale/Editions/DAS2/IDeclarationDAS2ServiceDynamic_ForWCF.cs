using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;

using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
	/// <summary>
	/// Interface proxy des services métiers liés au DeclarationDAS2
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "IDeclarationDAS2Service")]
	[StandardFaults()]
	public interface IDeclarationDAS2ServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger une déclaration
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de la DAS</param>
		/// <returns>un résultat métier contenant la déclaration correspondant</returns>
		[OperationContract]
		BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2);

		/// <summary>
		/// Charger la liste des décalarations
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <returns>une liste de deca</returns>
		[OperationContract]
		BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(Guid dossierId);

		/// <summary>
		/// Modifier la date de modification de la DOFE
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de la DAS2</param>
		/// <param name="dateModificationDAS2">la date de modification</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult ModifierDateModificationDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2, DateTime dateModificationDAS2);

		/// <summary>
		/// Modifier la date de transfert de la DOFE
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="anneeDeclarationDAS2">l'année de la DAS2</param>
		/// <param name="dateTransfertDAS2">la date de transfert</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult ModifierDateTransfertDeclarationDAS2(Guid dossierId, int anneeDeclarationDAS2, DateTime dateTransfertDAS2);

		/// <summary>
		/// Ajouter la declaration en paramètre
		/// </summary>
		/// <param name="declarationDAS2">la déclaration à ajouter</param>
		/// <returns>un résultat métier</returns>
		[OperationContract]
		BusinessResult AjouterDeclarationDAS2(DeclarationDAS2 declarationDAS2);
	}
}
