/*
 * Declares the WCF contract exposed as ICompteTiersAssocieService for loading, saving and deleting
 * CompteTiersAssocie entries. The two loaders take a whole Compte, which WCF serializes into the
 * request, and return either the associated entries or an IntervalleCompte. Deletion works from a
 * dossierId and a list of ids. ICompteTiersAssocieServiceExtension offers similar operations, each
 * with a leading domaineId.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	using System;
	
	[Lanlavik.ServiceModel.StandardFaults()]
	[System.ServiceModel.ServiceContractAttribute(Name="ICompteTiersAssocieService")]
	public interface ICompteTiersAssocieServiceDynamic_ForWCF
	{
		
		/// <summary>
		/// The Compte parameter travels as a serialized copy; changes the service might make to it
		/// do not reach the caller's object.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie>> ChargerListeCompteTiersAssocie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte> ChargerIntervalleCompteTiersAssocie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerListeCompteTiersAssocie(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie> liste);
		
		/// <summary>
		/// Unlike the loaders, deletion needs no Compte, only the dossier and the entry ids.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerListeCompteTiersAssocie(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeId);
	}
}
