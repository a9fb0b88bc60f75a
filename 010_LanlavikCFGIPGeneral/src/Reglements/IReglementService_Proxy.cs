/*
 * Implements IReglementService over SingleChannelProxyBase. Each of the four operations packs its
 * arguments into SingleChannelCallParameter objects, identifies itself to CallMethod with
 * typeof(IReglementService) and a string, and casts the returned object to its declared
 * BusinessResult type. All four share one wrapper: BeforeCall, then a loop that retries while
 * OnExceptionCall accepts the failure, then AfterCall in finally. Nothing is cached between calls,
 * and each attempt builds a fresh parameter array.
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
    /// The name strings passed to BeforeCall, CallMethod and AfterCall are literals and are not
    /// checked against IReglementService when compiling.
    /// </summary>
    public class IReglementService_Proxy : 
        SingleChannelProxyBase,
        IReglementService,
        IServiceBase
    {
        /// <summary>
        /// Adds nothing; the caller, provider and context go to the base constructor unchanged.
        /// </summary>
        public IReglementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<Reglement> Enregistrer(Reglement reglement, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes)
        {
            // Before the try, so an exception from BeforeCall bypasses AfterCall.
            this.BeforeCall(("Enregistrer"));
            // Counts absorbed failures and is passed to OnExceptionCall along with each exception.
            int num = 0;
            try
            {
                // Exits only by return or rethrow; this method sets no bound on the number of
                // attempts.
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // reglement is recorded with its declared type Reglement, even if it is
                        // null.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(reglement, typeof(Reglement), SingleChannelCallParameterModifier.None);
                        // Position matters: index 0 carries reglement and index 1 carries
                        // fournisseurDonneesExternes, in the parameter order of Enregistrer.
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            , 
                            new SingleChannelCallParameter(fournisseurDonneesExternes, typeof(IFournisseurDonneesExternesPourReglementsRules), SingleChannelCallParameterModifier.None)
                            };
                        // A cast failure here is an ordinary exception inside the try and goes
                        // through OnExceptionCall like any failure of CallMethod.
                        return ((BusinessResult<Reglement>)(this.CallMethod(typeof(IReglementService), "Enregistrer", parameters)));
                    }
                    catch (Exception exception)
                    {
                        // Trace: attempt 0 throws and OnExceptionCall(e, 0) returns true, so num
                        // becomes 1 and a new parameter array is built. Attempt 1 succeeds and its
                        // result is returned, with AfterCall run once.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Same name as in BeforeCall, so the two hooks pair up.
                this.AfterCall(("Enregistrer"));
            }
        }
        
        public virtual BusinessResult SupprimerReglement(Guid reglementId)
        {
            this.BeforeCall(("SupprimerReglement"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // reglementId is sent with typeof(Guid); Guid.Empty gets no special
                        // handling here.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(reglementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        // A null result passes the cast and is returned as null.
                        return ((BusinessResult)(this.CallMethod(typeof(IReglementService), "SupprimerReglement", parameters)));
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
                this.AfterCall(("SupprimerReglement"));
            }
        }
        
        public virtual BusinessResult<List<Reglement>> LireListeReglements(ReglementFiltre filtre)
        {
            this.BeforeCall(("LireListeReglements"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // A null filter is wrapped and sent like any other value.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(filtre, typeof(ReglementFiltre), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        // An object that is not a BusinessResult<List<Reglement>> throws
                        // InvalidCastException inside the try.
                        return ((BusinessResult<List<Reglement>>)(this.CallMethod(typeof(IReglementService), "LireListeReglements", parameters)));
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
                this.AfterCall(("LireListeReglements"));
            }
        }
        
        public virtual BusinessResult VerrouillerReglement(Guid reglementId)
        {
            this.BeforeCall(("VerrouillerReglement"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // Same shape as SupprimerReglement; a retry sends the same id again.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(reglementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        return ((BusinessResult)(this.CallMethod(typeof(IReglementService), "VerrouillerReglement", parameters)));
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
                // Runs once per call to VerrouillerReglement, after success or after the rethrow.
                this.AfterCall(("VerrouillerReglement"));
            }
        }
    }
}
