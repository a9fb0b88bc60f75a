/*
 * Mirrors ParametreServiceDynamic_ForWCF_Adapter: it implements IParametreServiceDynamic_ForWCF
 * and forwards each operation to InnerInterface of StandardServiceStubBase<IParametreService>,
 * returning the result unchanged. Each method runs BeforeCall, retries a failed forward while
 * OnExceptionCall(error, retryCount) returns true, and rethrows otherwise, with AfterCall in a
 * finally block. No constructor is declared, so the compiler-supplied parameterless constructor
 * calls the base class's parameterless one.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Domaine
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
	using Lanlavik.ServiceModel.Runtime;
 


	public class ParametreService_Adapter : StandardServiceStubBase<IParametreService>, IParametreServiceDynamic_ForWCF
	{
        #region Methodes

        public virtual Lanlavik.Data.BusinessResult<System.Version> DonnerVersionBase(System.Int32 domaineId)
        {
            this.BeforeCall("DonnerVersionBase");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // Each retry calls the inner service again with the same domaineId, so the
                        // inner operation can be reached more than once for a single call.
                        return this.InnerInterface.DonnerVersionBase(domaineId);
                    }
                    catch (System.Exception error)
                    {
                        if (this.OnExceptionCall(error, retryCount))
                            continue;
                        throw;
                    }
                }
            }
            finally
            {
                // This runs after the returned value has been computed, on success and on a
                // rethrown failure alike.
                this.AfterCall("DonnerVersionBase");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Boolean> DonnerParametreBaseCollaborative(System.Int32 domaineId)
        {
            this.BeforeCall("DonnerParametreBaseCollaborative");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return this.InnerInterface.DonnerParametreBaseCollaborative(domaineId);
                    }
                    catch (System.Exception error)
                    {
                        if (this.OnExceptionCall(error, retryCount))
                            continue;
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerParametreBaseCollaborative");
            }
        }

#endregion

    }
}
