/*
 * Forwards the six message and action operations of IGestionMessagesEcranAccueilService to the
 * InnerInterface held by ServiceProxyBase<IGestionMessagesEcranAccueilServiceDynamic_ForWCF>,
 * passing every argument through unchanged. Each method runs the same sequence: BeforeCall with
 * the operation name, a retry loop around the inner call steered by OnExceptionCall, and AfterCall
 * in finally. The inner result is returned as is.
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

    public class GestionMessagesEcranAccueilServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IGestionMessagesEcranAccueilServiceDynamic_ForWCF>, IGestionMessagesEcranAccueilService, IServiceBase
    {
        /// <summary>
        /// Hands the endpoint configuration name, WCF configuration file, client context and
        /// service provider to ServiceProxyBase unchanged; the class adds no fields.
        /// </summary>
        public GestionMessagesEcranAccueilServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// The same messagesinformation dictionary instance is forwarded on every attempt; this
        /// method makes no copy of it.
        /// </summary>
        public virtual BusinessResult<Dictionary<Guid, bool>> AccepterMessages(Application application, Dictionary<Guid, DisplayContext> messagesinformation)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs.
            base.BeforeCall("AccepterMessages");
            // Counts failed attempts. It is handed to OnExceptionCall before being incremented, so
            // the first failure reports 0 and the second reports 1.
            int num = 0;
            try
            {
                // The loop has no limit of its own. It ends only when the inner call returns or
                // when OnExceptionCall returns false and the exception is rethrown.
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AccepterMessages(application, messagesinformation);
                    }
                    catch (Exception exception)
                    {
                        // Returning true here falls through to the increment and starts another
                        // attempt; returning false rethrows the original exception with its stack
                        // trace intact.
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
                // Runs once per method call, whether it returned or threw and however many
                // attempts were made. For example, two failures followed by a success still give
                // one BeforeCall and one AfterCall.
                base.AfterCall("AccepterMessages");
            }
        }

        /// <summary>
        /// Same sequence as AccepterMessages; application, messageId and displayContext reach the
        /// inner call unchanged on every attempt.
        /// </summary>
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
                        return base.InnerInterface.MarquerMessageCommeLu(application, messageId, displayContext);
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

        /// <summary>
        /// Same shape as MarquerMessageCommeLu; only the forwarded operation and the name given to
        /// BeforeCall and AfterCall differ.
        /// </summary>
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
                        return base.InnerInterface.MarquerMessageCommeNonLu(application, messageId, displayContext);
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

        /// <summary>
        /// Same shape as the two marking methods, with the operation name passed to BeforeCall and
        /// AfterCall matching the inner call.
        /// </summary>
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
                        return base.InnerInterface.SupprimerMessage(application, messageId, displayContext);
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

        /// <summary>
        /// Takes no DisplayContext, unlike EstActionExecutee, so only application and idAction
        /// reach the inner call.
        /// </summary>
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
                        return base.InnerInterface.MarquerActionCommeExecutee(application, idAction);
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

        /// <summary>
        /// The inner BusinessResult&lt;bool&gt; is returned without being inspected, so any failure
        /// it reports is not treated as an exception and does not trigger a retry.
        /// </summary>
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
                        return base.InnerInterface.EstActionExecutee(application, idAction, displayContext);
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
                base.AfterCall("EstActionExecutee");
            }
        }
    }
}
