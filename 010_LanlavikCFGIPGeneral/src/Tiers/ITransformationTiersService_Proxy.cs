/*
 * Exposes the two tiers transformation operations on the client side by forwarding each one to a
 * remote service through the inherited single-channel call machinery. Each method wraps its
 * argument in a call parameter and asks the base class to invoke the operation named by the
 * interface type and a method name string. A failed attempt is handed to OnExceptionCall, which
 * decides whether to loop and try again. BeforeCall and AfterCall bracket the whole invocation
 * once, however many attempts it takes.
 */
namespace Lanlavik.CFGIP.General.Tiers
{

    public class ITransformationTiersService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITransformationTiersService
    {

        /// <summary>
        /// The caller, service provider and client context are passed to the base class unchanged.
        /// </summary>
        public ITransformationTiersService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.BusinessResult TransformePersonnePhysiqueEnEntreprise(Entreprise entreprise)
        {
            // Runs once per invocation, not once per retry.
            this.BeforeCall("TransformePersonnePhysiqueEnEntreprise");
            // Counts the retries approved so far, starting from zero.
            int internalRetryCounter = 0;
            try
            {
                // The loop ends only by returning a result or by rethrowing.
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _entrepriseParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(entreprise, typeof(Entreprise), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast is inside the try, so a failing cast is also handed to
                        // OnExceptionCall.
                        Lanlavik.Data.BusinessResult _TransformePersonnePhysiqueEnEntrepriseReturn = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITransformationTiersService), "TransformePersonnePhysiqueEnEntreprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { _entrepriseParameter })));
                        return _TransformePersonnePhysiqueEnEntrepriseReturn;
                    }
                    catch (System.Exception callException)
                    {
                        // The first failure is reported with 0; if a retry is allowed, the second
                        // failure is reported with 1.
                        if (this.OnExceptionCall(callException, internalRetryCounter))
                        {
                            internalRetryCounter = (internalRetryCounter + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs in finally, so it is reached after success and after a rethrow alike.
                this.AfterCall("TransformePersonnePhysiqueEnEntreprise");
            }
        }

        /// <summary>
        /// Follows the same call and retry pattern as the method above, with a PersonnePhysique
        /// argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TransformeEntrepriseEnPersonnePhysique(PersonnePhysique personnePhysique)
        {
            this.BeforeCall("TransformeEntrepriseEnPersonnePhysique");
            int internalRetryCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _personnePhysiqueParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(personnePhysique, typeof(PersonnePhysique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult _TransformeEntrepriseEnPersonnePhysiqueReturn = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITransformationTiersService), "TransformeEntrepriseEnPersonnePhysique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { _personnePhysiqueParameter })));
                        return _TransformeEntrepriseEnPersonnePhysiqueReturn;
                    }
                    catch (System.Exception callException)
                    {
                        if (this.OnExceptionCall(callException, internalRetryCounter))
                        {
                            internalRetryCounter = (internalRetryCounter + 1);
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
                this.AfterCall("TransformeEntrepriseEnPersonnePhysique");
            }
        }
    }
}
