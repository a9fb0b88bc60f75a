/*
 * Exposes an IEntrepriseService implementation, reached through the StandardServiceStubBase
 * InnerInterface, under the IEntrepriseServiceDynamic_ForWCF contract, the reverse direction of
 * the Dynamic_ForWCF adapter for the same pair of interfaces. Each of the four methods passes its
 * arguments and result through unchanged. Each one calls BeforeCall first, AfterCall in a finally
 * block, and retries the inner call for as long as OnExceptionCall accepts the exception and
 * attempt count.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class EntrepriseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>, Lanlavik.CFGIP.General.Tiers.IEntrepriseServiceDynamic_ForWCF
	{		
		public virtual void EnregistreEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise, out Lanlavik.Data.BusinessResult businessResult)
		{
            this.BeforeCall ("EnregistreEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// The out value comes straight from the inner call and nothing here
							// inspects it, so a failed outcome reported through businessResult is
							// not an exception and is never retried.
							base.InnerInterface.EnregistreEntreprise(entreprise, out businessResult);
							return;
						}
						catch(System.Exception unexpected)
						{
							// Any exception type, including ones raised by the inner service's own
							// logic, goes to OnExceptionCall. attempt is 0 on the first failure
							// and rises by one with each approved retry.
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("EnregistreEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Entreprise> LireEntreprise(System.Guid entrepriseId)
		{
            this.BeforeCall ("LireEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return base.InnerInterface.LireEntreprise(entrepriseId);
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("LireEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Entreprise>> LireListeEntreprise(System.Collections.Generic.List<System.Guid> listeEntrepriseId)
		{
            this.BeforeCall ("LireListeEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return base.InnerInterface.LireListeEntreprise(listeEntrepriseId);
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("LireListeEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEntrepriseCollaboratifId()
		{
            this.BeforeCall ("ChargerListeEntrepriseCollaboratifId");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// No arguments are sent, so each retry repeats exactly the same call.
							return base.InnerInterface.ChargerListeEntrepriseCollaboratifId();
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("ChargerListeEntrepriseCollaboratifId");	
			}
		}
	}
}
