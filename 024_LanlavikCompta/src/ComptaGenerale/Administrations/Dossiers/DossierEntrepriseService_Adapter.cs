/*
 * Mirrors DossierEntrepriseServiceDynamic_ForWCF_Adapter: it implements
 * IDossierEntrepriseServiceDynamic_ForWCF and passes each of the five operations on to
 * InnerInterface of StandardServiceStubBase<IDossierEntrepriseService>. Each method brackets its
 * work with BeforeCall and AfterCall, using the same operation name string for both. It retries in
 * an open-ended loop as long as OnExceptionCall returns true for the caught exception and the
 * count of earlier failures. Return values and the out BusinessResult are handed back untouched.
 * No constructor is declared, so instances come from the compiler-supplied parameterless
 * constructor, which calls the base class's parameterless one.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
	using Lanlavik.ServiceModel.Runtime;
 


	public class DossierEntrepriseService_Adapter : StandardServiceStubBase<IDossierEntrepriseService>, IDossierEntrepriseServiceDynamic_ForWCF
	{
        #region Methodes

        public virtual DossierEntreprise EnregistrerDossierEntp(DossierEntreprise dossierEntp, out Lanlavik.Data.BusinessResult businessResult)
        {
            // The compiler does not tie this name string to the method, so renaming
            // EnregistrerDossierEntp leaves "EnregistrerDossierEntp" unchanged here and in
            // AfterCall.
            this.BeforeCall("EnregistrerDossierEntp");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // The inner call assigns businessResult on each attempt, which meets the
                        // C# rule that an out parameter is assigned before every normal return.
                        return this.InnerInterface.EnregistrerDossierEntp(dossierEntp, out businessResult);
                    }
                    catch (System.Exception error)
                    {
                        // The catch takes every Exception type, so whether a failure is retried is
                        // decided entirely by OnExceptionCall, not by the type caught here.
                        if (this.OnExceptionCall(error, retryCount))
                            continue;
                        // A bare throw keeps the original stack trace of the failed inner call.
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs exactly once per call, after the last attempt, whether that
                // attempt returned or threw. If BeforeCall itself throws, the try is never entered
                // and AfterCall does not run.
                this.AfterCall("EnregistrerDossierEntp");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirAccountingFileId(System.Guid dossierId)
        {
            this.BeforeCall("ObtenirAccountingFileId");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirAccountingFileId(dossierId);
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
                this.AfterCall("ObtenirAccountingFileId");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirDossierId(System.Guid accountingFileId)
        {
            this.BeforeCall("ObtenirDossierId");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDossierId(accountingFileId);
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
                this.AfterCall("ObtenirDossierId");
            }
        }

        public virtual Lanlavik.Data.BusinessResult AjouterAccountingFileId(System.Guid dossierId, System.Guid accountingId)
        {
            this.BeforeCall("AjouterAccountingFileId");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // A retried attempt repeats the same dossierId and accountingId pair, so
                        // one call can reach the inner operation more than once.
                        return this.InnerInterface.AjouterAccountingFileId(dossierId, accountingId);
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
                this.AfterCall("AjouterAccountingFileId");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepCpta(System.Guid dossierId)
        {
            this.BeforeCall("ObtenirRepCpta");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // The inner BusinessResult<string> is returned without being inspected.
                        return this.InnerInterface.ObtenirRepCpta(dossierId);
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
                this.AfterCall("ObtenirRepCpta");
            }
        }

#endregion

    }
}
