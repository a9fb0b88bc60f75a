/*
 * Implements IRechercherDonneeService on top of SingleChannelProxyBase by turning each of its two
 * lookups into one CallMethod call. That call names the contract type and the method, and passes
 * the six arguments as typed SingleChannelCallParameter objects. Both methods follow the same
 * sequence: BeforeCall once, then an attempt loop that OnExceptionCall decides to repeat or
 * abandon, then AfterCall in a finally block. The proxy keeps no state of its own; the caller,
 * service provider and client context go straight to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Proxy du service IRechercherDonneeService.</summary>
	public class IRechercherDonneeService_Proxy : SingleChannelProxyBase, IRechercherDonneeService
	{
		/// <summary>Initialisation du proxy.</summary>
		/// <param name="caller">Objet de gestion des appels du service.</param>
		/// <param name="serviceProvider">Objet mappant les contrats de services avec les service (si les applications sont séparés).</param>
		/// <param name="clientContext"> Contexte courant pour l'appel du service.
		/// </param>
		public IRechercherDonneeService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		
		/// <summary>Appel de la methode ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId.</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee>> ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
		{
			// BeforeCall runs once per public call, before the first attempt, and not again on
			// retries. The matching AfterCall sits in the finally below, so it runs whether the
			// call returns or throws.
			this.BeforeCall("ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId");
			try
			{
				// callTryCount holds the number of failed attempts so far: the first failure is
				// reported with 0, the second with 1, and so on. The loop has no bound of its own
				// and ends only by the return or a rethrow, so any retry limit rests entirely on
				// OnExceptionCall.
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						// Each argument is paired with its declared type instead of relying on
						// GetType(). A null listePerimetreId, or a versionId without a value,
						// boxes to null, and a versionId with a value boxes as a plain Guid, so
						// the declared type is the only record of Nullable<Guid>. The wrappers are
						// rebuilt on every attempt.
						SingleChannelCallParameter sccp_donneeDefinitionId = new SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid));
						SingleChannelCallParameter sccp_listePerimetreId = new SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
						SingleChannelCallParameter sccp_perimetreVersionId = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
						SingleChannelCallParameter sccp_versionId = new SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
						SingleChannelCallParameter sccp_estPourAdministration = new SingleChannelCallParameter(estPourAdministration, typeof(System.Boolean));
						SingleChannelCallParameter sccp_utiliserVersionTest = new SingleChannelCallParameter(utiliserVersionTest, typeof(System.Boolean));
						// The array order matches the method's parameter order, and the name
						// literal matches the method name; the compiler checks neither, so a
						// renamed or reordered signature must be copied here by hand. The cast is
						// inside the try, so a result of another type raises InvalidCastException,
						// which goes through OnExceptionCall like any other failure.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee>>) this.CallMethod(typeof(IRechercherDonneeService), "ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId", new SingleChannelCallParameter[]{ sccp_donneeDefinitionId, sccp_listePerimetreId, sccp_perimetreVersionId, sccp_versionId, sccp_estPourAdministration, sccp_utiliserVersionTest});
					}
					catch (Exception exception)
					{
						// A true answer increments the count and loops to a fresh attempt; false
						// leads to a bare throw, which keeps the original exception and its stack
						// trace.
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId");
			}
		}

		
		/// <summary>Appel de la methode ObtenirDonneeDefinitionRecherchee.</summary>
		/// <returns> Information générique d'une DonneeDefinition (pas le LienDonnée spécifique)
		/// </returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee> ObtenirDonneeDefinitionRecherchee(System.Guid donneeDefinitionId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
		{
			// Same sequence as the list lookup above with the same six arguments; only the name
			// literal and the cast to a single DonneeDefinitionRecherchee result differ.
			this.BeforeCall("ObtenirDonneeDefinitionRecherchee");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_donneeDefinitionId = new SingleChannelCallParameter(donneeDefinitionId, typeof(System.Guid));
						SingleChannelCallParameter sccp_listePerimetreId = new SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
						SingleChannelCallParameter sccp_perimetreVersionId = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
						SingleChannelCallParameter sccp_versionId = new SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
						SingleChannelCallParameter sccp_estPourAdministration = new SingleChannelCallParameter(estPourAdministration, typeof(System.Boolean));
						SingleChannelCallParameter sccp_utiliserVersionTest = new SingleChannelCallParameter(utiliserVersionTest, typeof(System.Boolean));
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee>) this.CallMethod(typeof(IRechercherDonneeService), "ObtenirDonneeDefinitionRecherchee", new SingleChannelCallParameter[]{ sccp_donneeDefinitionId, sccp_listePerimetreId, sccp_perimetreVersionId, sccp_versionId, sccp_estPourAdministration, sccp_utiliserVersionTest});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDonneeDefinitionRecherchee");
			}
		}

	}
}
