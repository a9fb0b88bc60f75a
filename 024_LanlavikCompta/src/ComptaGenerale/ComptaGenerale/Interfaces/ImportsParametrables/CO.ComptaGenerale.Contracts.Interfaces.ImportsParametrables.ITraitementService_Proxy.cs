/*
 * Exposes one operation, LancerTraitement, which takes a ParamCollaboratif and returns a
 * BusinessResult, through three forwarding classes. Two adapters bridge ITraitementService and
 * ITraitementServiceDynamic_ForWCF in opposite directions, each forwarding to its base's
 * InnerInterface. The proxy sends the call through a single-channel caller, naming the method by
 * interface type and string. Every method runs the same sequence: BeforeCall, then a loop that
 * returns on the first successful call and asks OnExceptionCall after each failure whether to try
 * again, then AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Implements ITraitementService by forwarding to an inner object typed as
    /// ITraitementServiceDynamic_ForWCF, which the generic base builds from the endpoint and
    /// configuration arguments.
    /// </summary>
    public class TraitementServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITraitementServiceDynamic_ForWCF>, ITraitementService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Passes every argument straight to the base and adds no state of its own.
        /// </summary>
        public TraitementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        public virtual Lanlavik.Data.BusinessResult LancerTraitement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("LancerTraitement");
            // Counts failed attempts, starting at 0, and is handed to OnExceptionCall so the base
            // can limit how often the call is repeated.
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                // The loop has no exit condition and ends only through the return or a throw. For
                // example, if the first call fails, OnExceptionCall receives 0, and a failure on
                // the second try passes 1.
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        _returnValue = base.InnerInterface.LancerTraitement(paramCollaboratif);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        // A true result starts the next attempt with the same argument, and a
                        // false result ends the call with the exception.
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace,
                            // and the finally block still calls AfterCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, on success or final failure, with the same name given to
                // BeforeCall.
                this.AfterCall("LancerTraitement");
            }
        }
    }

    /// <summary>
    /// Bridges the other way, exposing ITraitementServiceDynamic_ForWCF over an inner
    /// ITraitementService with the same call sequence.
    /// </summary>
    public class TraitementService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITraitementService>, ITraitementServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult LancerTraitement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("LancerTraitement");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        _returnValue = base.InnerInterface.LancerTraitement(paramCollaboratif);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("LancerTraitement");
            }
        }
    }

    /// <summary>
    /// Sends the call through a SingleChannelCaller instead of an inner interface, packaging the
    /// argument and naming the target method.
    /// </summary>
    public class ITraitementService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITraitementService, Lanlavik.ServiceModel.IServiceBase
    {
        public ITraitementService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        public virtual Lanlavik.Data.BusinessResult LancerTraitement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("LancerTraitement");
            int _iteratorForErrorHandling;
            Lanlavik.ServiceModel.SingleChannelCallParameter _paramCollaboratif;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Wraps the argument with its declared type and no modifier, and because
                        // this sits inside the loop it is rebuilt on each attempt.
                        _paramCollaboratif = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The method is found by interface type and name string, which must match
                        // ITraitementService's member. A result of another type makes the cast
                        // throw InvalidCastException, which goes to the same handler.
                        _returnValue = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITraitementService), "LancerTraitement", _paramCollaboratif)));
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                // Pairs with the BeforeCall at the start of this method, whatever the outcome.
                this.AfterCall("LancerTraitement");
            }
        }
    }
}
