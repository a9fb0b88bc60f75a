/*
 * Forwards the three IProgressionTraitementService operations to the InnerInterface channel that
 * ServiceProxyBase supplies, wrapping each in the same envelope. BeforeCall runs once, then
 * InnerInterface is called in a loop until it returns. Any exception is handed to OnExceptionCall
 * with the zero-based attempt count, and the original exception is rethrown when it answers false.
 * AfterCall sits in a finally block, so it runs once per public call whether that call returned or
 * threw, however many attempts were made.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.Common.Executable
{
    public class ProgressionTraitementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IProgressionTraitementServiceDynamic_ForWCF>, IProgressionTraitementService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// The four arguments go straight to ServiceProxyBase. The class declares no fields, so all
        /// connection setup is left to the base.
        /// </summary>
        public ProgressionTraitementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }


        /// <summary>
        /// Passes progressionTraitement through unchanged and returns the inner BusinessResult. The
        /// same object is sent again on every retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerProgressionTraitement(Lanlavik.CFGIP.Common.Executable.ProgressionTraitement progressionTraitement)
        {
            this.BeforeCall("EnregistrerProgressionTraitement");
            try
            {
                Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        // The cast is inside the try, so a failed conversion gets the same retry
                        // decision as a failed call.
                        Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult)(this.InnerInterface.EnregistrerProgressionTraitement(progressionTraitement));
                        return returnValue;
                    }
                    catch (Exception exception)
                    {

                        // currentTry is 0 on the first failure, 1 on the second, and so on. The
                        // loop has no limit of its own, so only a false answer ends a run of
                        // failures, and the bare throw keeps the original stack trace.
                        if (base.OnExceptionCall(exception, currentTry))
                            currentTry++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerProgressionTraitement");
            }
        }

        /// <summary>
        /// Same envelope as EnregistrerProgressionTraitement, sending only the
        /// progressionTraitementId Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerProgressionTraitement(System.Guid progressionTraitementId)
        {
            this.BeforeCall("SupprimerProgressionTraitement");
            try
            {
                Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult)(this.InnerInterface.SupprimerProgressionTraitement(progressionTraitementId));
                        return returnValue;
                    }
                    catch (Exception exception)
                    {

                        if (base.OnExceptionCall(exception, currentTry))
                            currentTry++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerProgressionTraitement");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> LireProgressionTraitement(System.Guid progressionTraitementId)
        {
            this.BeforeCall("LireProgressionTraitement");
            try
            {
                Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        // Returns the typed BusinessResult<ProgressionTraitement>. A null inner
                        // result casts to null without error.
                        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> returnValue = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Executable.ProgressionTraitement>)(this.InnerInterface.LireProgressionTraitement(progressionTraitementId));
                        return returnValue;
                    }
                    catch (Exception exception)
                    {

                        if (base.OnExceptionCall(exception, currentTry))
                            currentTry++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireProgressionTraitement");
            }
        }
    }
}
