/*
 * Client-side proxy for the collaborative dossier service that forwards two lookups, one by
 * company id and one by dossier code, over a single channel through SingleChannelProxyBase. Each
 * method calls BeforeCall, wraps its single argument in a SingleChannelCallParameter with its
 * declared type, and calls CallMethod with an operation name equal to the C# method name. The
 * result is cast to BusinessResult of DossierCollaboratif. OnExceptionCall decides retries, and
 * AfterCall runs once per public call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
	/// <summary>
	/// Service de gestion des dossiers.
	/// </summary>
	public class IDossierCollaboratifService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifService
	{
		/// <summary>
		/// Passes the caller, service provider and client context straight to the base; this class
		/// keeps no state of its own.
		/// </summary>
		public IDossierCollaboratifService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Obtenir le dossier d'une entreprise
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierParEntrepriseId(global::System.Guid entrepriseId)
		{
			BeforeCall("ChargerDossierParEntrepriseId");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __entrepriseId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifService), "ChargerDossierParEntrepriseId", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __entrepriseId } );
}
				catch (global::System.Exception _ex)
				{
					// A true result jumps back to RETRY and resends entrepriseId. __iteration
					// starts at 0 and tells OnExceptionCall how many retries have already run.
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerDossierParEntrepriseId");
			}
		}

		/// <summary>
		/// Obtenir les infos du dossier sélectionné en mode ouverture unique
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierModeOuvertureUnique(string codeDossier)
		{
			BeforeCall("ChargerDossierModeOuvertureUnique");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// codeDossier is wrapped with typeof(string), so a null code is still sent
					// with its type. The proxy makes no check for a null or empty code.
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __codeDossier = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.IDossierCollaboratifService), "ChargerDossierModeOuvertureUnique", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __codeDossier } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				// Runs whether the lookup returned, OnExceptionCall declined a retry, or the cast
				// failed.
				AfterCall("ChargerDossierModeOuvertureUnique");
			}
		}
	}
}
