/*
 * Wraps an object that implements IConsultationMvtStreamingServiceDynamic_ForWCF behind the
 * IConsultationMvtStreamingService contract, using ServiceProxyBase for the shared plumbing. Each
 * of the five public methods follows the same pattern. It calls BeforeCall once, then makes one or
 * more attempts on the matching InnerInterface method with the same filtres argument, and calls
 * AfterCall once in a finally block. After a failure, OnExceptionCall decides whether to try
 * again. Otherwise the exception goes back to the caller. The constructor passes its four
 * arguments to the base unchanged, so any endpoint or context setup depends on the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    public partial class ConsultationMvtStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IConsultationMvtStreamingServiceDynamic_ForWCF>, IConsultationMvtStreamingService
    {
        
        /// <summary>
        /// Constructeur de l'adaptateur pour l'interface IConsultationMvtStreamingServiceDynamic_ForWCF.
        /// </summary>
        public ConsultationMvtStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Délégation de la méthode ChargerConsultationResultatGL de l'interface IConsultationMvtStreamingService avec
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLResultat ChargerConsultationResultatGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL filtres)
        {
            // This is called once per public call, before any attempt, so retries are not
            // signalled again. The try/finally that follows pairs it with exactly one AfterCall,
            // even when the call fails.
            this.BeforeCall("ChargerConsultationResultatGL");
            try
            {
                // Counts the failed attempts so far. The first call sees 0, and each retry
                // increases it by one before the next call.
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // Every attempt sends the same filtres instance. A successful return
                        // leaves the loop, and the finally block still runs AfterCall.
                        return this.InnerInterface.ChargerConsultationResultatGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        // A true result from OnExceptionCall starts another attempt, and false
                        // ends the call. For example, if the first call throws and
                        // OnExceptionCall(e, 0) returns true, attempt becomes 1 and the call is
                        // repeated. If that call throws and OnExceptionCall(e, 1) returns false,
                        // the exception is rethrown. The loop has no limit of its own, so the
                        // number of attempts depends only on OnExceptionCall.
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // instead of wrapping it.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once whether the call returned or threw, and only after the last attempt.
                this.AfterCall("ChargerConsultationResultatGL");
            }
        }
        
        /// <summary>
        /// Délégation de la méthode ChargerConsultationComplementGL de l'interface IConsultationMvtStreamingService avec
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLComplement ChargerConsultationComplementGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL filtres)
        {
            // Same pattern as ChargerConsultationResultatGL: one BeforeCall, retries decided by
            // OnExceptionCall, and one AfterCall. It uses the same FiltresConsultationResultatGL
            // filter type.
            this.BeforeCall("ChargerConsultationComplementGL");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerConsultationComplementGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerConsultationComplementGL");
            }
        }
        
        /// <summary>
        /// Délégation de la méthode ChargerConsultationGL de l'interface IConsultationMvtStreamingService avec
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLResultat ChargerConsultationGL(FiltreConsultationMvt filtres)
        {
            // Same retry pattern, but it takes FiltreConsultationMvt, the filter that
            // ChargerConsultationMvts also uses.
            this.BeforeCall("ChargerConsultationGL");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerConsultationGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerConsultationGL");
            }
        }
        
        /// <summary>
        /// Délégation de la méthode ChargerConsultationMvts de l'interface IConsultationMvtStreamingService avec
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual ConsultationMvtResultat ChargerConsultationMvts(FiltreConsultationMvt filtres)
        {
            // Same retry pattern. The operation name passed to BeforeCall and AfterCall must match
            // the method name in both places.
            this.BeforeCall("ChargerConsultationMvts");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerConsultationMvts(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerConsultationMvts");
            }
        }
        
        /// <summary>
        /// Délégation de la méthode DonnerListeCompteCandidatGL de l'interface IConsultationMvtStreamingService avec
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ListeCompteCandidatGL DonnerListeCompteCandidatGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltreNavigationGL filtres)
        {
            // Same retry pattern, using the FiltreNavigationGL filter. An exception that
            // OnExceptionCall declines to retry reaches the caller unchanged.
            this.BeforeCall("DonnerListeCompteCandidatGL");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeCompteCandidatGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeCompteCandidatGL");
            }
        }
    }
}
