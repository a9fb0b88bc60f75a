/*
 * Server-side adapter that exposes IParametresServiceV2 through the
 * IParametresServiceV2Dynamic_ForWCF contract. Each incoming call is forwarded to the wrapped
 * implementation held by StandardServiceStubBase. Around it sit the same BeforeCall,
 * retry-through-OnExceptionCall and AfterCall steps used by the proxies.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// The class which implements Adapter code of the service v2
    /// </summary>
    public class ParametresServiceV2_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV2>, global::Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV2Dynamic_ForWCF
    {
        public virtual global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            this.BeforeCall("LireParametresNotifications");
            try
            {
                int errorCount = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the context unchanged to the wrapped IParametresServiceV2. A
                        // retry calls the same inner instance again with the same context.
                        return base.InnerInterface.LireParametresNotifications(context);
                    }
                    catch (global::System.Exception ex)
                    {
                        // Returning true repeats the inner call with the count raised by one;
                        // false rethrows to the caller.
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
                // Runs once per call, whether the inner call succeeded or the final exception is
                // propagating.
                this.AfterCall("LireParametresNotifications");
            }
        }
    }
}
