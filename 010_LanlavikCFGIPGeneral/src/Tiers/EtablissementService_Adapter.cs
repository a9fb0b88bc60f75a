/*
 * Exposes an IEtablissementService implementation, reached through the StandardServiceStubBase
 * InnerInterface, under the IEtablissementServiceDynamic_ForWCF contract. Each method forwards its
 * arguments to the same-named member of InnerInterface and returns its result unchanged.
 * BeforeCall runs first and AfterCall runs in a finally block. In between, a loop repeats the
 * inner call for as long as OnExceptionCall returns true for the exception and the current attempt
 * number.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class EtablissementService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Tiers.IEtablissementService>, Lanlavik.CFGIP.General.Tiers.IEtablissementServiceDynamic_ForWCF
	{		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Etablissement> LireEtablissement(System.Guid id)
		{
            this.BeforeCall ("LireEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// The result is returned as soon as one attempt completes; returning
							// from inside the try still runs the finally block, so AfterCall
							// follows.
							return base.InnerInterface.LireEtablissement(id);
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
                this.AfterCall("LireEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>> LireListeEtablissements(System.Guid idEntreprise)
		{
            this.BeforeCall ("LireListeEtablissements");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return base.InnerInterface.LireListeEtablissements(idEntreprise);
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
                this.AfterCall("LireListeEtablissements");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult EnregistreEtablissement(Lanlavik.CFGIP.General.Tiers.Etablissement etablissement, bool estDate)
		{
            this.BeforeCall ("EnregistreEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// estDate is passed through unchanged and is not read by this stub.
							return base.InnerInterface.EnregistreEtablissement(etablissement, estDate);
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
                this.AfterCall("EnregistreEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult SupprimeEtablissement(System.Guid idEtablissement)
		{
            this.BeforeCall ("SupprimeEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// Only the identifier is forwarded. Whatever BusinessResult the inner
							// service returns, success or not, goes back as is without triggering
							// a retry.
							return base.InnerInterface.SupprimeEtablissement(idEtablissement);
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
                this.AfterCall("SupprimeEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult EnregistreListeEtablissement(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> etablissementsEnregistres, System.Collections.Generic.List<System.Guid> idEtablissementsSupprimes, bool estDate)
		{
            this.BeforeCall ("EnregistreListeEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// Both lists are forwarded as the same references in one call, so a
							// retry sends them together again.
							return base.InnerInterface.EnregistreListeEtablissement(etablissementsEnregistres, idEtablissementsSupprimes, estDate);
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
                this.AfterCall("EnregistreListeEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>>> LireListeEtablissementsPourListeEntreprises(System.Collections.Generic.IEnumerable<System.Guid> listeEntrepriseId)
		{
            this.BeforeCall ("LireListeEtablissementsPourListeEntreprises");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// The sequence is handed over without being enumerated here, so on a
							// retry the inner service receives the same sequence object again.
							return base.InnerInterface.LireListeEtablissementsPourListeEntreprises(listeEntrepriseId);
						}
						catch(System.Exception unexpected)
						{
							// With attempt starting at 0, a call that fails twice and then
							// succeeds passes 0 and then 1 to OnExceptionCall before the third
							// attempt returns.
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
                // Runs once per public call, after the last attempt, not after each retry.
                this.AfterCall("LireListeEtablissementsPourListeEntreprises");	
			}
		}
	}
}
