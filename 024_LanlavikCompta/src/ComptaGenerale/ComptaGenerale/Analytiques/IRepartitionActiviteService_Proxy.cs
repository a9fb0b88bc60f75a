/*
 * Client-side proxy that turns each IRepartitionActiviteService call into a CallMethod invocation
 * on the base class, naming the interface and the method and passing each argument wrapped in a
 * SingleChannelCallParameter. Both methods share one shape. BeforeCall runs once, then a loop
 * rebuilds the parameters and calls CallMethod on each attempt. A failure goes to OnExceptionCall
 * along with the number of retries so far, and AfterCall runs in a finally block. The object
 * returned by CallMethod is cast to the method's declared BusinessResult type.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface IRepartitionActiviteService.
    /// </summary>
    public class IRepartitionActiviteService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IRepartitionActiviteService
    {

        /// <summary>
        /// Constructeur de la classe IRepartitionActiviteService_Proxy
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="serviceProvider"></param>
        /// <param name="clientContext"></param>
        public IRepartitionActiviteService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Implémentation du proxy de la méthode ChargerListeRepartitionActivite
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RepartitionActivite>> ChargerListeRepartitionActivite(int? domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            // Runs once per public call, outside the retry loop, so retries never repeat it; the
            // matching AfterCall is in the finally block below.
            this.BeforeCall("ChargerListeRepartitionActivite");
            try
            {
                // Counts retries already made, not attempts, so the first failure reaches
                // OnExceptionCall with 0.
                int retryCount = 0;
                // The loop is left only by the return on success or by the rethrow when
                // OnExceptionCall declines a retry; this method sets no retry limit of its own.
                while (true)
                {
                    try
                    {
                        // Each argument is wrapped with its declared type and the In modifier, so
                        // nothing is read back after the call; the wrappers are rebuilt on every
                        // attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int?), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The array lists the wrappers in the method's parameter order, and the
                        // cast sits inside the try, so an InvalidCastException on the result is
                        // also handed to OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RepartitionActivite>>)(this.CallMethod(typeof(IRepartitionActiviteService), "ChargerListeRepartitionActivite", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    domaineIdParam,
                                    dossierIdParam,
                                    exerciceIdParam})));
                    }
                    catch (System.Exception exception)
                    {
                        // Example: attempt one fails and OnExceptionCall(e1, 0) returns true, so
                        // retryCount becomes 1 and the call is rebuilt; attempt two fails,
                        // OnExceptionCall(e2, 1) returns false and e2 is rethrown.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // A bare throw keeps the stack trace of the exception that ended the
                            // loop.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, after the last attempt, whether the call returned or threw.
                this.AfterCall("ChargerListeRepartitionActivite");
            }
        }

        /// <summary>
        /// Implémentation du proxy de la méthode EnregistrerListeRepartitionActivite
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeRepartitionActivite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<RepartitionActivite> listeRepartitionAjoutees, System.Collections.Generic.List<RepartitionActivite> listeRepartitionModifiees, System.Collections.Generic.List<System.Guid> listeRepartitionSupprimees, bool reportN1)
        {
            // Same frame as ChargerListeRepartitionActivite, here with six In arguments and a
            // non-generic BusinessResult.
            this.BeforeCall("EnregistrerListeRepartitionActivite");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The lists and the reportN1 flag are wrapped as they are; a null list is
                        // not checked here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeRepartitionAjoueesParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRepartitionAjoutees, typeof(System.Collections.Generic.List<RepartitionActivite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeRepartitionModifieesParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRepartitionModifiees, typeof(System.Collections.Generic.List<RepartitionActivite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeRepartitionSupprimeesParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRepartitionSupprimees, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter reportN1Param = new Lanlavik.ServiceModel.SingleChannelCallParameter(reportN1, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IRepartitionActiviteService), "EnregistrerListeRepartitionActivite", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    dossierIdParam,
                                    exerciceIdParam,
                                    listeRepartitionAjoueesParam,
                                    listeRepartitionModifieesParam,
                                    listeRepartitionSupprimeesParam,
                                    reportN1Param})));
                    }
                    catch (System.Exception exception)
                    {
                        // A true answer sends all six arguments again on the next pass, built from
                        // the same list variables.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Reached once per public call, also when the last exception is rethrown.
                this.AfterCall("EnregistrerListeRepartitionActivite");
            }
        }
    }
}
