/*
 * Implements IRechercherDonneeService on ServiceProxyBase<IRechercherDonneeServiceDynamic_ForWCF>
 * by forwarding each of the two lookups to InnerInterface, with the same six arguments in the same
 * order. The constructor only passes the endpoint configuration name, the configuration file name,
 * the client context and the service provider to the base class. Each forward is wrapped in the
 * same sequence as the proxies: BeforeCall, an attempt loop that OnExceptionCall may repeat, and
 * AfterCall in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Adapter du service RechercherDonneeService.</summary>
	public class RechercherDonneeServiceDynamic_ForWCF_Adapter: ServiceProxyBase<IRechercherDonneeServiceDynamic_ForWCF>, IRechercherDonneeService
	{
		/// <summary>Initialisation du service.</summary>
		/// <param name="endpointConfigurationName"> Nom du endpointConfiguration.
		/// </param>
		/// <param name="wcfFileConfig"> Nom du fichier de configuration du Endpoint.
		/// </param>
		/// <param name="context"> Contexte client.</param>
		/// <param name="serviceProvider">Service provider.</param>
		public RechercherDonneeServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>Permet de récupérer la liste des données associées à une DonneeDefinitionId (Liste type LienDonnees)</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee>> ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
		{
			// Unlike the SingleChannel proxies, there is no parameter wrapping or cast here: the
			// call goes through InnerInterface with typed arguments, and its result is returned as
			// is.
			this.BeforeCall("ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId");
			try
			{
				// Starts at 0 and grows by one for each failure that OnExceptionCall agrees to
				// retry. Each retry calls InnerInterface again with the same argument objects,
				// including the same listePerimetreId list.
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(donneeDefinitionId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
					}
					catch (Exception exception)
					{
						// False rethrows the original exception unchanged; AfterCall still runs
						// through the finally.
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



		/// <summary>Permet de récupérer l'information générique d'une DonneeDefinition, 
		/// pas le LienDonnee qui la concerne spécifiquement</summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee> ObtenirDonneeDefinitionRecherchee(System.Guid donneeDefinitionId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
		{
			// Same retry and bracketing as the list lookup above; only the member called on
			// InnerInterface and the result type differ.
			this.BeforeCall("ObtenirDonneeDefinitionRecherchee");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ObtenirDonneeDefinitionRecherchee(donneeDefinitionId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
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
