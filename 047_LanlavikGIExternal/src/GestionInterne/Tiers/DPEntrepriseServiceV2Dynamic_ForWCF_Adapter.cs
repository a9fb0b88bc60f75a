/*
 * Exposes the V2 company-data interface to callers and forwards each call to an inner
 * WCF-flavoured interface supplied by ServiceProxyBase, wrapping it in call bracketing and retry.
 * Each method calls BeforeCall once. It then repeats the inner call until that call returns or
 * OnExceptionCall declines another attempt. AfterCall runs once in finally, whatever the outcome.
 */
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	// Sous type de proxy en WCF avec gestion de tous les services
	public class DPEntrepriseServiceV2Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV2Dynamic_ForWCF>, Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV2
	{
		public DPEntrepriseServiceV2Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV1 contenu)
		{
			this.BeforeCall("LireInformationsEntreprise");

			// Counts failed attempts so far. After the first failure OnExceptionCall sees 0, after
			// the second failure it sees 1, and so on.
			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireInformationsEntreprise(context, entrepriseId, contenu);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							attempt++;
						}
						else
						{
							// A bare throw rethrows the original exception with its stack trace
							// intact, so the caller sees the inner failure itself and not a
							// wrapper.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs exactly once per public call, after the last attempt, whether the method
				// returned or threw.
				this.AfterCall("LireInformationsEntreprise");
			}
		}

		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.Guid> listeEntrepriseId)
		{
			this.BeforeCall("LireListeInformationsEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireListeInformationsEntreprise(context, listeEntrepriseId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							attempt++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("LireListeInformationsEntreprise");
			}
		}
	}
}
