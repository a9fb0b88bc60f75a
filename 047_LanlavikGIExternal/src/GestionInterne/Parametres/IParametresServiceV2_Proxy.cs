/*
 * Client-side proxy for IParametresServiceV2 that turns the one interface call into a call through
 * a single-channel caller. BeforeCall runs once, then the call is attempted in a loop.
 * OnExceptionCall, given each failure and the count of earlier ones, decides whether to retry or
 * rethrow. AfterCall runs once at the end.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// The class which implements Proxy code of the service V2
    /// </summary>
    public class IParametresServiceV2_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV2
    {
        /// <summary>
        /// All three arguments go straight to SingleChannelProxyBase; the class adds no fields of
        /// its own.
        /// </summary>
        public IParametresServiceV2_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext):base(caller, serviceProvider, clientContext)
        {
        }
    
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            // BeforeCall sits outside the try, so if it throws, the finally block and its
            // AfterCall are not reached.
            this.BeforeCall("LireParametresNotifications");
            try
            {
                // The count is local, so every invocation starts at zero and is not affected by
                // earlier calls on the same proxy.
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter inParam0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2>)this.CallMethod(typeof(global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV2), "LireParametresNotifications", inParam0);
                    }
                    catch (global::System.Exception ex)
                    {
                        // The number passed is the count of earlier failures, not counting this
                        // one. On the first failure it gets 0; if it returns true, the count
                        // becomes 1 and the loop sends the call again. A second failure then
                        // passes 1.
                        if (this.OnExceptionCall(ex, errorCount))
                        {
                            errorCount++;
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
                // Runs once per invocation, after the successful return or the final rethrow, not
                // after each attempt.
                this.AfterCall("LireParametresNotifications");
            }
        }
    }
}
