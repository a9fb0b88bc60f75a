namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{
	/// <summary>
	/// Adapter bouchonné pour service DroitCollaboratifService.
	/// </summary>
	public class DroitCollaboratifService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifService>, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifServiceDynamic_ForWCF
	{
		/// <summary>Obtenir la liste des droits actifs d'un utilisateur en mode ouverture unique</summary>
		/// <param name="dossierId">Id du dossier courant</param>
		/// <param name="utilisateurId">Id de l'utilisateur</param>
		/// <param name="estModeOuvertureUnique">indique si le dossier est ouvert via un miniframe/dataportail</param>
		/// <returns>valeur de retour de la méthode proxy</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(global::System.Guid dossierId, global::System.Guid utilisateurId, bool estModeOuvertureUnique)
		{
			// This is the reverse of the WCF adapter. It implements the WCF contract by forwarding
			// to the IDroitCollaboratifService in InnerInterface.
			BeforeCall("ChargerListeDroitActifUtilisateurDossierCourant");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// Same argument order as the contract. Both identifiers are Guid, so a swap
					// would not be caught at compile time.
					return InnerInterface.ChargerListeDroitActifUtilisateurDossierCourant(dossierId, utilisateurId, estModeOuvertureUnique);
				}
				catch (global::System.Exception _ex)
				{
					// The attempt count starts at 0 and only grows when the handler asks for a
					// retry.
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerListeDroitActifUtilisateurDossierCourant");
			}
		}

		/// <summary>Charger la liste des droits de l'ulisateur en cours</summary>
		/// <param name="utilisateurId">Id de l'utilisateur</param>
		/// <param name="estModeOuvertureUnique">Si le dossier en cours est ouvert via un miniframe/dataportail</param>
		/// <param name="modeFonctionnementApplication">indique s'il s'agit d'onglet application ou d'une application tierce</param>
		/// <returns>valeur de retour de la méthode proxy</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitUtilisateur(global::System.Guid utilisateurId, bool estModeOuvertureUnique, global::Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementApplication)
		{
			BeforeCall("ChargerListeDroitUtilisateur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// Every retry sends the same three values again.
					return InnerInterface.ChargerListeDroitUtilisateur(utilisateurId, estModeOuvertureUnique, modeFonctionnementApplication);
				}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerListeDroitUtilisateur");
			}
		}
	}
}
