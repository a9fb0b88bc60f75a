/*
 * Implements the WCF-side contract IBordereauReglementServiceDynamic_ForWCF on top of
 * StandardServiceStubBase<IBordereauReglementService>, handing each of the four operations to the
 * base's InnerInterface. Each operation runs BeforeCall, then a retry loop governed by
 * OnExceptionCall with an attempt counter starting at 0, then AfterCall from a finally block. It
 * has the same operation set as BordereauReglementServiceDynamic_ForWCF_Adapter, which implements
 * the contracts the other way round.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Declares no constructor, so it is created through a parameterless constructor that calls the
    /// base one.
    /// </summary>
    public class BordereauReglementService_Adapter : 
        StandardServiceStubBase<IBordereauReglementService>,
        IBordereauReglementServiceDynamic_ForWCF
    {
        public virtual BusinessResult<BordereauReglement> EnregistrerBordereauReglement(BordereauReglement bordereau, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes)
        {
            // Called before the counter and the try, so an exception from BeforeCall skips the
            // finally block and AfterCall.
            this.BeforeCall(("EnregistrerBordereauReglement"));
            // The attempt index given to OnExceptionCall; it only increases after a caught
            // exception that OnExceptionCall chose to absorb.
            int num = 0;
            try
            {
                // The only ways out are the return inside the try or the rethrow below.
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerBordereauReglement(bordereau, fournisseurDonneesExternes);
                    }
                    catch (Exception exception)
                    {
                        // Returning true makes the loop try again. For example, with failures on
                        // attempts 0 and 1 and success on attempt 2, OnExceptionCall is called
                        // twice and the caller gets the third result.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, not once per attempt.
                this.AfterCall(("EnregistrerBordereauReglement"));
            }
        }
        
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
                        // Same loop; a retry after a failed deletion calls
                        // SupprimerBordereauReglement again with the same id.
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
                        // Forwarded unchanged; retries re-invoke the operation with the same id.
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
                        // The list comes back exactly as InnerInterface returned it; nothing here
                        // copies or filters it.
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
