/*
 * Exposes the dossier operations of IDossierService by forwarding each call, arguments unchanged,
 * to the InnerInterface held by ServiceProxyBase, which is typed on IDossierServiceDynamic_ForWCF.
 * Every method follows the same pattern: BeforeCall with the operation name, then a loop that
 * calls the inner interface, then AfterCall in a finally block. Inside the loop, any exception
 * goes to OnExceptionCall, which decides whether to try again. The attempt counter lives in one
 * call only, so this class keeps no failure state between calls. Return values and out results
 * pass through without being inspected.
 */
using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Callers see IDossierService, while the generic argument of ServiceProxyBase decides what
    /// InnerInterface exposes. Each forwarded call compiles only while both interfaces declare a
    /// member with the same name and compatible parameters.
    /// </summary>
    public class DossierServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDossierServiceDynamic_ForWCF>, IDossierService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All four arguments go straight to the ServiceProxyBase constructor. This class adds no
        /// fields of its own.
        /// </summary>
        public DossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Returns the inner BusinessResult&lt;int&gt; as is. Trace: the first attempt throws,
        /// OnExceptionCall(ex, 0) returns true, the counter becomes 1 and the call repeats. The
        /// second attempt throws, OnExceptionCall(ex, 1) returns false, and the exception is
        /// rethrown. AfterCall runs once in either outcome.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> LireNbDossier()
        {
                        // BeforeCall sits outside the try, so if BeforeCall itself throws,
                        // AfterCall is not run for this call.
                        this.BeforeCall("LireNbDossier");
            try
            {
                // Counts failed attempts of this call only. It starts at 0, so the first failure
                // reaches OnExceptionCall with 0, the second with 1, and so on.
                int exceptionCount=0;
                // The loop ends only by a successful return or by rethrowing. The number of
                // retries depends entirely on what OnExceptionCall returns.
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.LireNbDossier();
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the inner failure rather than a new exception
                        // raised here.
                        throw;
                    }
                }
            }
            finally
            {
                                // Because this sits in finally, it runs once per public call,
                                // after the last attempt, whether that attempt returned or threw.
                                // It does not run once per retry.
                                this.AfterCall("LireNbDossier");
            }
        }
        
        /// <summary>
        /// A retry repeats the whole save with the same dossier instance. Whether a repeated
        /// attempt is harmless therefore depends on the inner operation. businessResult is filled
        /// only by the inner call's out argument.
        /// </summary>
        public virtual void EnregistreDossier(Dossier dossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("EnregistreDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                                                base.InnerInterface.EnregistreDossier(dossier, out businessResult);
                        // The method is void, so this explicit return is what leaves the
                        // while(true) loop after a successful attempt. Without it the call would
                        // repeat forever.
                        return;
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("EnregistreDossier");
            }
        }
        
        /// <summary>
        /// Same forwarding as EnregistreDossier. A retried delete sends the same dossier again, and
        /// businessResult comes from the successful attempt.
        /// </summary>
        public virtual void SupprimeDossier(Dossier dossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("SupprimeDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                                                base.InnerInterface.SupprimeDossier(dossier, out businessResult);
                        return;
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("SupprimeDossier");
            }
        }
        
        /// <summary>
        /// The boolean and the out businessResult both come from the same successful inner attempt,
        /// never from two different ones.
        /// </summary>
        public virtual bool CodeDossierExiste(string codeDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("CodeDossierExiste");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                                                return base.InnerInterface.CodeDossierExiste(codeDossier, out businessResult);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("CodeDossierExiste");
            }
        }
        
        /// <summary>
        /// Returns whatever Dossier the inner call gives, unchanged, with its status in
        /// businessResult.
        /// </summary>
        public virtual Dossier LireDossier(System.Guid idDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("LireDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                                                return base.InnerInterface.LireDossier(idDossier, out businessResult);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("LireDossier");
            }
        }
        
        /// <summary>
        /// The member name is forwarded exactly as the interface spells it. The BeforeCall and
        /// AfterCall labels use the same spelling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> LireDosssierParCode(string codeDossier)
        {
                        this.BeforeCall("LireDosssierParCode");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.LireDosssierParCode(codeDossier);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("LireDosssierParCode");
            }
        }
        
        /// <summary>
        /// Returns the inner BusinessResult&lt;bool&gt; unchanged. A retry sends the same
        /// idEntreprise again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstEntrepriseFacturante(System.Guid idEntreprise)
        {
                        this.BeforeCall("EstEntrepriseFacturante");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.EstEntrepriseFacturante(idEntreprise);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("EstEntrepriseFacturante");
            }
        }
        
        /// <summary>
        /// The new code, old code and company id are passed in the same order the method receives
        /// them. A retry repeats the recoding with identical values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierDossierSurTortaliaLive(string nouveauCodeDossier, string ancienCodeDossier, System.Guid entrepriseId)
        {
                        this.BeforeCall("RecodifierDossierSurTortaliaLive");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.RecodifierDossierSurTortaliaLive(nouveauCodeDossier, ancienCodeDossier, entrepriseId);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("RecodifierDossierSurTortaliaLive");
            }
        }
        
        /// <summary>
        /// Here businessResult is an ordinary parameter, not out. The caller's reference is handed
        /// to the inner call, and nothing is assigned back to the caller's variable.
        /// </summary>
        public virtual string DonneCodeDossier(System.Guid entrepriseId, Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("DonneCodeDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.DonneCodeDossier(entrepriseId, businessResult);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("DonneCodeDossier");
            }
        }
    }
}
