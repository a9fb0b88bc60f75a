namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{
	/// <summary>
	/// Dynmaic adapter for wcf
	/// </summary>
	public class DroitCollaboratifServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifService
	{
		/// <summary>
		/// Implements IDroitCollaboratifService by forwarding to the WCF contract in
		/// InnerInterface. Each call is wrapped in BeforeCall/AfterCall and retried while
		/// OnExceptionCall returns true.
		/// </summary>
		public DroitCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>Obtenir la liste des droits actifs d'un utilisateur en mode ouverture unique</summary>
		/// <param name="dossierId">Id du dossier courant</param>
		/// <param name="utilisateurId">Id de l'utilisateur</param>
		/// <param name="estModeOuvertureUnique">indique si le dossier est ouvert via un miniframe/dataportail</param>
		/// <returns>valeur de retour de la méthode proxy</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(global::System.Guid dossierId, global::System.Guid utilisateurId, bool estModeOuvertureUnique)
		{
			// The name passed here and to AfterCall is the method name. Both must change together
			// if the method is renamed.
			BeforeCall("ChargerListeDroitActifUtilisateurDossierCourant");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// dossierId and utilisateurId are both Guid, so swapping them would still
					// compile. The order must follow the contract.
					return InnerInterface.ChargerListeDroitActifUtilisateurDossierCourant(dossierId, utilisateurId, estModeOuvertureUnique);
				}
				catch (global::System.Exception _ex)
				{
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
					// modeFonctionnementApplication is forwarded unchanged. The wrapper adds no
					// logic of its own beyond retries.
					return InnerInterface.ChargerListeDroitUtilisateur(utilisateurId, estModeOuvertureUnique, modeFonctionnementApplication);
				}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				// Runs once, whether the last attempt returned or threw.
				AfterCall("ChargerListeDroitUtilisateur");
			}
		}
	}
}
