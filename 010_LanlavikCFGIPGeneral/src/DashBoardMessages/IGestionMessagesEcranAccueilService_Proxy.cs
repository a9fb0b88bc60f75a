/*
 * Implements IGestionMessagesEcranAccueilService on SingleChannelProxyBase. Each operation name
 * goes to CallMethod as a string, together with typeof(IGestionMessagesEcranAccueilService) and
 * one SingleChannelCallParameter per argument. The returned object is then cast to the method's
 * result type. Every method wraps this in BeforeCall, a retry loop steered by OnExceptionCall, and
 * AfterCall in finally, matching the adapters.
 */
namespace Lanlavik.CFGIP.General.DashBoardMessages
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.DashBoard;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    public class IGestionMessagesEcranAccueilService_Proxy : SingleChannelProxyBase, IGestionMessagesEcranAccueilService, IServiceBase
    {
        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase; the class adds no fields.
        /// </summary>
        public IGestionMessagesEcranAccueilService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// The parameters are tagged with their declared types, so messagesinformation is described
        /// as Dictionary&lt;Guid, DisplayContext&gt; whatever the runtime type of the instance
        /// passed in.
        /// </summary>
        public virtual BusinessResult<Dictionary<Guid, bool>> AccepterMessages(Application application, Dictionary<Guid, DisplayContext> messagesinformation)
        {
            // BeforeCall is outside the try, so an exception from it skips both CallMethod and
            // AfterCall.
            base.BeforeCall("AccepterMessages");
            // Failed-attempt count handed to OnExceptionCall: 0 for the first failure, 1 for the
            // second, and so on.
            int num = 0;
            try
            {
                // The loop has no bound of its own; it stops on a successful return or when
                // OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
                        // The object returned by CallMethod is cast to
                        // BusinessResult<Dictionary<Guid, bool>>. If the cast fails, the
                        // InvalidCastException is caught below and goes to OnExceptionCall like
                        // any other failure. The parameter array is rebuilt on each attempt.
                        return (BusinessResult<Dictionary<Guid, bool>>) base.CallMethod(typeof(IGestionMessagesEcranAccueilService), "AccepterMessages", new SingleChannelCallParameter[] { new SingleChannelCallParameter(application, typeof(Application), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(messagesinformation, typeof(Dictionary<Guid, DisplayContext>), SingleChannelCallParameterModifier.In) });
                    }
                    catch (Exception exception)
                    {
                        // False rethrows with throw;, preserving the stack trace; true leads to
                        // another attempt with the same arguments.
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once per call regardless of how many attempts were made or whether the last
                // one threw.
                base.AfterCall("AccepterMessages");
            }
        }

        public virtual BusinessResult MarquerMessageCommeLu(Application application, Guid messageId, DisplayContext displayContext)
        {
            base.BeforeCall("MarquerMessageCommeLu");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // messageId is described as typeof(Guid) and displayContext as
                        // typeof(DisplayContext). The declared type is sent even when
                        // displayContext is null, since it comes from typeof and not from the
                        // value.
                        return (BusinessResult) base.CallMethod(typeof(IGestionMessagesEcranAccueilService), "MarquerMessageCommeLu", new SingleChannelCallParameter[] { new SingleChannelCallParameter(application, typeof(Application), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(messageId, typeof(Guid), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(displayContext, typeof(DisplayContext), SingleChannelCallParameterModifier.In) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("MarquerMessageCommeLu");
            }
        }

        public virtual BusinessResult MarquerMessageCommeNonLu(Application application, Guid messageId, DisplayContext displayContext)
        {
            base.BeforeCall("MarquerMessageCommeNonLu");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Built like MarquerMessageCommeLu; the name string given to CallMethod is
                        // the only part of the call that differs.
                        return (BusinessResult) base.CallMethod(typeof(IGestionMessagesEcranAccueilService), "MarquerMessageCommeNonLu", new SingleChannelCallParameter[] { new SingleChannelCallParameter(application, typeof(Application), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(messageId, typeof(Guid), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(displayContext, typeof(DisplayContext), SingleChannelCallParameterModifier.In) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("MarquerMessageCommeNonLu");
            }
        }

        public virtual BusinessResult SupprimerMessage(Application application, Guid messageId, DisplayContext displayContext)
        {
            base.BeforeCall("SupprimerMessage");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Same three-parameter layout again. The string passed to CallMethod must
                        // match the contract member name, because it is checked only at run time.
                        return (BusinessResult) base.CallMethod(typeof(IGestionMessagesEcranAccueilService), "SupprimerMessage", new SingleChannelCallParameter[] { new SingleChannelCallParameter(application, typeof(Application), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(messageId, typeof(Guid), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(displayContext, typeof(DisplayContext), SingleChannelCallParameterModifier.In) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerMessage");
            }
        }

        public virtual BusinessResult MarquerActionCommeExecutee(Application application, int idAction)
        {
            base.BeforeCall("MarquerActionCommeExecutee");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Sends two parameters, with idAction tagged as typeof(int); there is no
                        // DisplayContext for this operation.
                        return (BusinessResult) base.CallMethod(typeof(IGestionMessagesEcranAccueilService), "MarquerActionCommeExecutee", new SingleChannelCallParameter[] { new SingleChannelCallParameter(application, typeof(Application), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(idAction, typeof(int), SingleChannelCallParameterModifier.In) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("MarquerActionCommeExecutee");
            }
        }

        public virtual BusinessResult<bool> EstActionExecutee(Application application, int idAction, DisplayContext displayContext)
        {
            base.BeforeCall("EstActionExecutee");
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Sends three parameters, with idAction as typeof(int), and casts the
                        // result to BusinessResult<bool>; a mismatched result type ends up in
                        // OnExceptionCall.
                        return (BusinessResult<bool>) base.CallMethod(typeof(IGestionMessagesEcranAccueilService), "EstActionExecutee", new SingleChannelCallParameter[] { new SingleChannelCallParameter(application, typeof(Application), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(idAction, typeof(int), SingleChannelCallParameterModifier.In), new SingleChannelCallParameter(displayContext, typeof(DisplayContext), SingleChannelCallParameterModifier.In) });
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once per call, after a successful return or after the final rethrow.
                base.AfterCall("EstActionExecutee");
            }
        }
    }
}
