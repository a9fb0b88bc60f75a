/*
 * Implements IDossierServiceDynamic_ForWCF by forwarding each call to the IDossierService held as
 * InnerInterface by StandardServiceStubBase, the mirror image of
 * DossierServiceDynamic_ForWCF_Adapter. Each method brackets its work with BeforeCall and
 * AfterCall, both given the operation name. The inner call runs in a loop where OnExceptionCall
 * receives the exception and the number of earlier failures, and decides whether to retry or let
 * the exception propagate. Values are neither checked nor converted, so results and out parameters
 * reach the caller exactly as the inner service produced them.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// No constructor is declared, so the class relies on its implicit default one. InnerInterface
    /// is never assigned in this class.
    /// </summary>
    public class DossierService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDossierService>, IDossierServiceDynamic_ForWCF
    {
        /// <summary>
        /// The inner result is returned as is. If OnExceptionCall returns true for failures 0 and 1
        /// and false for failure 2, the call is made three times, the third exception propagates,
        /// and AfterCall still runs once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> LireNbDossier()
        {
                        // This call is outside the try block, so an exception from BeforeCall
                        // skips AfterCall.
                        this.BeforeCall("LireNbDossier");
            try
            {
                // This counter is per call: a fresh call starts again from 0, whatever happened to
                // earlier calls.
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.LireNbDossier();
                    }
                    catch(System.Exception ex)
                    {
                        // A true result means retry and bumps the counter. A false result falls
                        // through to the rethrow below.
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        // Rethrows the same exception object with its stack trace kept, so the
                        // caller receives the inner service's failure.
                        throw;
                    }
                }
            }
            finally
            {
                                // Runs after the final attempt, successful or not, exactly once
                                // per call to this method.
                                this.AfterCall("LireNbDossier");
            }
        }
        
        /// <summary>
        /// A retried save resends the same dossier instance. businessResult is taken only from the
        /// attempt that completes.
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
                        // This return is the only way out of the loop on success for a void
                        // method. Removing it would run the save again.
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
        /// Mirrors EnregistreDossier. A retry repeats the delete with the same dossier.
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
        /// The boolean and businessResult are produced by one inner call, so they always describe
        /// the same attempt.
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
        /// The Guid is forwarded as is. The returned Dossier and businessResult come straight from
        /// the inner service.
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
        /// The member name is spelled as in IDossierService and is reused unchanged in the
        /// BeforeCall and AfterCall labels.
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
        /// A retry sends the same idEntreprise. The BusinessResult&lt;bool&gt; is returned without
        /// inspection.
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
        /// Forwards both codes and the company id in the order received. Every retry repeats the
        /// recoding with the same three values.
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
        /// businessResult is passed by value as a reference, not as out. The caller's variable is
        /// never reassigned by this method.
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
