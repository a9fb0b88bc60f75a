namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
	/// <summary>
	/// Adapter bouchonné pour service DossierCollaboratifService.
	/// </summary>
	public class DossierCollaboratifService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifService>, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifServiceDynamic_ForWCF
	{
		/// <summary>Obtenir le dossier d'une entreprise</summary>
		/// <param name="entrepriseId">Guid de l'entreprise</param>
		/// <returns>valeur de retour de la méthode proxy</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierParEntrepriseId(global::System.Guid entrepriseId)
		{
			// This is the reverse of the WCF adapter. It implements the WCF contract by forwarding
			// to the IDossierCollaboratifService held in InnerInterface, with the same retry loop.
			BeforeCall("ChargerDossierParEntrepriseId");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// The call is repeated as long as OnExceptionCall asks for it. AfterCall below
					// still runs only once.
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
					// codeDossier passes through unchanged on every attempt.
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
