/*
 * Implements IGestionMessagesEcranAccueilServiceDynamic_ForWCF by forwarding each of its six
 * operations to an IGestionMessagesEcranAccueilService InnerInterface held by
 * StandardServiceStubBase. This is the reverse direction of
 * GestionMessagesEcranAccueilServiceDynamic_ForWCF_Adapter. Every method runs BeforeCall, then a
 * retry loop controlled by OnExceptionCall, then AfterCall in finally, with its arguments passed
 * through untouched.
 */
namespace Lanlavik.CFGIP.General.DashBoardMessages
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.DashBoard;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// There is no constructor here, so the compiler-supplied parameterless one calls the
    /// parameterless constructor of StandardServiceStubBase.
    /// </summary>
    public class GestionMessagesEcranAccueilService_Adapter : StandardServiceStubBase<IGestionMessagesEcranAccueilService>, IGestionMessagesEcranAccueilServiceDynamic_ForWCF
    {
        public virtual BusinessResult<Dictionary<Guid, bool>> AccepterMessages(Application application, Dictionary<Guid, DisplayContext> messagesinformation)
        {
            // BeforeCall is reached through base, while OnExceptionCall and AfterCall go through
            // this. If those two are virtual, a subclass override applies to them but not to
            // BeforeCall.
            base.BeforeCall("AccepterMessages");
            // Starts at zero and grows by one per failed attempt, so OnExceptionCall receives 0,
            // then 1, then 2 as failures repeat.
            int num = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same messagesinformation instance is forwarded on every attempt; no
                        // copy is made here.
                        return base.InnerInterface.AccepterMessages(application, messagesinformation);
                    }
                    catch (Exception exception)
                    {
                        // False rethrows via throw;, keeping the original stack trace. True falls
                        // through to the increment and another attempt.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once per call, whether the call returned or threw. It does not run if
                // BeforeCall itself threw, because BeforeCall is outside the try.
                this.AfterCall("AccepterMessages");
            }
        }

        /// <summary>
        /// Same sequence as AccepterMessages, forwarding application, messageId and displayContext
        /// unchanged.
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
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("MarquerMessageCommeLu");
            }
        }

        /// <summary>
        /// Same sequence again; the string passed to BeforeCall and AfterCall names this operation.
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
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("MarquerMessageCommeNonLu");
            }
        }

        /// <summary>
        /// Same sequence; the three arguments reach the inner call on every attempt without change.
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
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerMessage");
            }
        }

        /// <summary>
        /// Forwards only application and idAction; this operation carries no DisplayContext.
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
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("MarquerActionCommeExecutee");
            }
        }

        /// <summary>
        /// The inner BusinessResult&lt;bool&gt; is returned unchanged, so a returned result ends
        /// the loop at once, whatever it contains.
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
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstActionExecutee");
            }
        }
    }
}
