/*
 * Declares the WCF contract exposed as ICompteTiersAssocieServiceExtension, in which every
 * operation takes an int domaineId as its first argument, ahead of the CompteTiersAssocie data or
 * ids. Besides the list forms, it offers single-entry save and delete. It has no interval loader,
 * unlike ICompteTiersAssocieService.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	using System;
	
	[Lanlavik.ServiceModel.StandardFaults()]
	[System.ServiceModel.ServiceContractAttribute(Name="ICompteTiersAssocieServiceExtension")]
	public interface ICompteTiersAssocieServiceExtensionDynamic_ForWCF
	{
		
		/// <summary>
		/// The Compte travels whole, as in ICompteTiersAssocieService, with the domaine placed in
		/// front.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie>> ChargerListeCompteTiersAssocie(int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerListeCompteTiersAssocie(int domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie> liste);
		
		/// <summary>
		/// This is the single-entry counterpart of EnregistrerListeCompteTiersAssocie, taking one
		/// CompteTiersAssocie after the domaine.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerCompteTiersAssocie(int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie compteTiersAssocie);
		
		/// <summary>
		/// This operation and the one below share a C# name. WCF rejects a contract holding two
		/// operations of the same name, so the one below carries a distinct operation Name.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerListeCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId);

		/// <summary>
		/// Deletes by an explicit id list, whereas the overload above identifies entries through
		/// dossier, exercise and account ids.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="SupprimerListeCompteTiersAssocieParListeId")]
        Lanlavik.Data.BusinessResult SupprimerListeCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeId);
		
		/// <summary>
		/// Removes one entry named by its id within the given domaine and dossier.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Guid id);
	}
}
