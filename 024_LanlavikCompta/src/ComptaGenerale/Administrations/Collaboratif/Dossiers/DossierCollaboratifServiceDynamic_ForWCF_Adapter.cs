namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
	/// <summary>
	/// Dynmaic adapter for wcf
	/// </summary>
	public class DossierCollaboratifServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifService
	{
		/// <summary>
		/// Implements IDossierCollaboratifService by forwarding each call to the WCF contract held
		/// in InnerInterface. It wraps each call in the same before/after and retry scheme as the
		/// proxies.
		/// </summary>
		public DossierCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>Obtenir le dossier d'une entreprise</summary>
		/// <param name="entrepriseId">Guid de l'entreprise</param>
		/// <returns>valeur de retour de la méthode proxy</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierParEntrepriseId(global::System.Guid entrepriseId)
		{
			// DebuggerStepThrough makes the debugger pass over this wrapper and not stop inside
			// it.
			BeforeCall("ChargerDossierParEntrepriseId");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// A retry repeats this forwarded call with the same entrepriseId.
					return InnerInterface.ChargerDossierParEntrepriseId(entrepriseId);
				}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerDossierParEntrepriseId");
			}
		}

		/// <summary>Obtenir les infos du dossier sélectionné en mode ouverture unique</summary>
		/// <param name="codeDossier">Code dossier</param>
		/// <returns>valeur de retour de la méthode proxy</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierModeOuvertureUnique(string codeDossier)
		{
			BeforeCall("ChargerDossierModeOuvertureUnique");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// codeDossier is forwarded as received, null and empty included. Any check on
					// it happens past this point.
					return InnerInterface.ChargerDossierModeOuvertureUnique(codeDossier);
				}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerDossierModeOuvertureUnique");
			}
		}
	}
}
