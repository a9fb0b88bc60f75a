/*
 * Exposes an IEcheancePieceService implementation under the IEcheancePieceServiceDynamic_ForWCF
 * contract by forwarding each call, arguments and result unchanged, to the base stub's
 * InnerInterface. Each method brackets the forwarded call with BeforeCall and AfterCall under its
 * own name and re-runs it after a failure for as long as OnExceptionCall approves.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class EcheancePieceService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Tiers.IEcheancePieceService>, Lanlavik.CFGIP.General.Tiers.IEcheancePieceServiceDynamic_ForWCF
	{		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheancePiece>> LireEcheancesPieceParIds(System.Collections.Generic.List<System.Guid> listeIds)
		{
            this.BeforeCall ("LireEcheancesPieceParIds");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return base.InnerInterface.LireEcheancesPieceParIds(listeIds);
						}
						catch(System.Exception unexpected)
						{
							// The attempt counter starts at 0, so the first failure is reported as
							// attempt 0 and the second as 1. The loop has no limit of its own, so
							// OnExceptionCall alone decides how many times the call is repeated.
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
                // AfterCall runs once per public call, after the final success or the rethrown
                // exception, not once per attempt.
                this.AfterCall("LireEcheancesPieceParIds");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.EcheanceErreur>> ControlerEcheances(System.Collections.Generic.List<System.Guid> listeIds)
		{
            this.BeforeCall ("ControlerEcheances");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return base.InnerInterface.ControlerEcheances(listeIds);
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
                this.AfterCall("ControlerEcheances");	
			}
		}
	}
}
