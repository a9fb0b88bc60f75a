/*
 * Exposes the business contract IBordereauReglementService by forwarding each of its four
 * operations to the base class's InnerInterface, whose base is typed by
 * IBordereauReglementServiceDynamic_ForWCF. Every method follows the same sequence. It calls
 * BeforeCall with the operation name, then runs a loop that retries the forwarded call for as long
 * as OnExceptionCall accepts the failure, then calls AfterCall in a finally block. Arguments and
 * results pass through untouched, and no state is kept here beyond what the base class holds.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// The operation names and signatures here match those of BordereauReglementService_Adapter,
    /// which implements the opposite pair of contracts.
    /// </summary>
    public class BordereauReglementServiceDynamic_ForWCF_Adapter : 
        ServiceProxyBase<IBordereauReglementServiceDynamic_ForWCF>,
        IBordereauReglementService,
        IServiceBase
    {
        /// <summary>
        /// This constructor adds no logic of its own; all four arguments go to the base constructor
        /// unchanged.
        /// </summary>
        public BordereauReglementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<BordereauReglement> EnregistrerBordereauReglement(BordereauReglement bordereau, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            this.BeforeCall(("EnregistrerBordereauReglement"));
            // num counts failed attempts and is passed to OnExceptionCall: 0 for the first
            // failure, 1 for the second, and so on.
            int num = 0;
            try
            {
                // The loop has no exit condition of its own; it ends only by a successful return
                // or a rethrow, so OnExceptionCall alone decides how many retries occur.
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // A successful return still passes through the finally block, so AfterCall
                        // runs once per call.
                        return this.InnerInterface.EnregistrerBordereauReglement(bordereau, fournisseurDonneesExternes);
                    }
                    catch (Exception exception)
                    {
                        // Trace: the first attempt throws and OnExceptionCall(e, 0) returns true,
                        // so num becomes 1 and the call is repeated with the same arguments. If it
                        // throws again and OnExceptionCall(e, 1) returns false, the exception
                        // leaves the method.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            // A bare throw keeps the original stack trace of the inner call.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This string matches the one passed to BeforeCall, so both hooks see the same
                // operation name.
                this.AfterCall(("EnregistrerBordereauReglement"));
            }
        }
        
        /// <summary>
        /// Same retry pattern as EnregistrerBordereauReglement; the Guid is passed on as received,
        /// with no check for Guid.Empty here.
        /// </summary>
        public virtual BusinessResult SupprimerBordereauReglement(Guid id)
        {
            this.BeforeCall(("SupprimerBordereauReglement"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        return this.InnerInterface.SupprimerBordereauReglement(id);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("SupprimerBordereauReglement"));
            }
        }
        
        /// <summary>
        /// Same pattern again; each retry re-sends the same id, so a call that fails and is retried
        /// reaches the inner service more than once.
        /// </summary>
        public virtual BusinessResult VerrouillerBordereauReglement(Guid id)
        {
            this.BeforeCall(("VerrouillerBordereauReglement"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        return this.InnerInterface.VerrouillerBordereauReglement(id);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("VerrouillerBordereauReglement"));
            }
        }
        
        /// <summary>
        /// The filter is forwarded as is, null included; no filtering happens in this method.
        /// </summary>
        public virtual BusinessResult<List<BordereauReglement>> LireListeBordereaux(BordereauReglementFiltre filtre)
        {
            this.BeforeCall(("LireListeBordereaux"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        return this.InnerInterface.LireListeBordereaux(filtre);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("LireListeBordereaux"));
            }
        }
    }
}
