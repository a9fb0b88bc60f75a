/*
 * Client-side implementation of IParametresInternetService that turns each interface call into a
 * call to the inherited CallMethod. Each call passes the interface type, the operation name as a
 * string, and each argument wrapped in its own SingleChannelCallParameter, then casts the returned
 * object to the method's declared BusinessResult type. Every method follows the same sequence:
 * BeforeCall with the operation name, then a retry loop around CallMethod that OnExceptionCall
 * governs, then AfterCall in a finally block. The class declares no fields; the caller, service
 * provider and client context go to SingleChannelProxyBase, and the only per-call state is the
 * local retry counter.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    
    /// <summary>
    /// Tells the debugger to step over the members of this class rather than into them.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IParametresInternetService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametresInternetService
    {
        
        /// <summary>
        /// Hands all three arguments to SingleChannelProxyBase unchanged, with no null checks here;
        /// the methods below only reach them through inherited members.
        /// </summary>
        public IParametresInternetService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Reads the general mail settings. It is the template for every method in this class:
        /// BeforeCall, a retry loop around CallMethod, and AfterCall in finally. For example, if
        /// the first attempt throws and OnExceptionCall(ex, 0) returns true, retryCount becomes 1
        /// and the loop calls again. If that attempt succeeds, its result is returned and AfterCall
        /// runs once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneralMail()
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not called for this
            // operation.
            this.BeforeCall("LireParametrageGeneralMail");
            // Counts the retries already granted: 0 during the first attempt, 1 during the second,
            // and so on.
            int retryCount = 0;
            try
            {
                // The loop ends only through the return or the rethrow; how many attempts are made
                // is decided entirely by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // The cast is inside the inner try, so an InvalidCastException from an
                        // unexpected result type also goes to OnExceptionCall and may be retried.
                        // A null result passes the cast and is returned as null.
                        return ((Lanlavik.Data.BusinessResult<ParametrageGeneralEnvoiMail>)(this.CallMethod(typeof(IParametresInternetService), "LireParametrageGeneralMail")));
                    }
                    catch (global::System.Exception exception)
                    {
                        // Returning true asks for another attempt; the count passed is the number
                        // of retries made so far, not including the attempt that just failed.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        // A bare throw rethrows the original exception with its stack trace, so
                        // the caller sees the real failure rather than a wrapper.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, whether it returned on the first attempt,
                // returned after retries, or threw.
                this.AfterCall("LireParametrageGeneralMail");
            }
        }
        
        /// <summary>
        /// Same call shape as LireParametrageGeneralMail, but for the notification mail settings.
        /// With no arguments, CallMethod receives only the interface type and operation name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotificationMail()
        {
            this.BeforeCall("LireParametrageNotificationMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Data.BusinessResult<ParametrageNotificationEnvoiMail>)(this.CallMethod(typeof(IParametresInternetService), "LireParametrageNotificationMail")));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireParametrageNotificationMail");
            }
        }
        
        /// <summary>
        /// The returned BusinessResult wraps a bool rather than settings data.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id)
        {
            this.BeforeCall("ParametrageGeneralMailExiste");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The wrapper is built inside the try, so every attempt creates a new one
                        // around the same id. The declared type typeof(Guid) is passed explicitly,
                        // not taken from the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(id, typeof(System.Guid), 0);
                        // The operation name literal matches the method name; keep the two in step
                        // if either is renamed, since CallMethod receives nothing else that names
                        // the operation.
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresInternetService), "ParametrageGeneralMailExiste", cleIdParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ParametrageGeneralMailExiste");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the caller gets an outcome but no value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageGeneralMail(ParametrageGeneralEnvoiMail parametre)
        {
            this.BeforeCall("EnregistrerParametrageGeneralMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // parametre is wrapped without a null check. It is described by the
                        // declared type ParametrageGeneralEnvoiMail even when a derived instance
                        // is passed, and every retry sends the same object again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParametrageGeneralEnvoiMail), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "EnregistrerParametrageGeneralMail", cleParametreParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerParametrageGeneralMail");
            }
        }
        
        /// <summary>
        /// Same shape as ParametrageGeneralMailExiste, but it targets a different operation,
        /// identified only by its own name literal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ParametrageNotificationiMailExiste(System.Guid id)
        {
            this.BeforeCall("ParametrageNotificationiMailExiste");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(id, typeof(System.Guid), 0);
                        // The literal is spelled exactly as this method's name, including its
                        // letters as they stand; changing one without the other sends the call to
                        // a different operation name.
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresInternetService), "ParametrageNotificationiMailExiste", cleIdParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ParametrageNotificationiMailExiste");
            }
        }
        
        /// <summary>
        /// Counterpart of EnregistrerParametrageGeneralMail for ParametrageNotificationEnvoiMail,
        /// again returning only a non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageNotificationMail(ParametrageNotificationEnvoiMail parametre)
        {
            this.BeforeCall("EnregistrerParametrageNotificationMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParametrageNotificationEnvoiMail), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "EnregistrerParametrageNotificationMail", cleParametreParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerParametrageNotificationMail");
            }
        }
        
        /// <summary>
        /// A parameterless read whose result is cast to BusinessResult&lt;ParametrageInternet&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametrageInternet> LireParametrageInternet()
        {
            this.BeforeCall("LireParametrageInternet");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Data.BusinessResult<ParametrageInternet>)(this.CallMethod(typeof(IParametresInternetService), "LireParametrageInternet")));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireParametrageInternet");
            }
        }
        
        /// <summary>
        /// Returns a single Guid inside the BusinessResult. The call carries no user argument, so
        /// which user it concerns is not decided in this proxy.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> LireParametrageMailPourUtilisateur()
        {
            this.BeforeCall("LireParametrageMailPourUtilisateur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IParametresInternetService), "LireParametrageMailPourUtilisateur")));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireParametrageMailPourUtilisateur");
            }
        }
        
        /// <summary>
        /// Sends one Guid and expects only an outcome back. The proxy does nothing to tell the add
        /// case from the modify case.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult UtilisateurParametreMailAjouterOuModifier(System.Guid parametrageId)
        {
            this.BeforeCall("UtilisateurParametreMailAjouterOuModifier");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametrageIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageId, typeof(System.Guid), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "UtilisateurParametreMailAjouterOuModifier", cleParametrageIdParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("UtilisateurParametreMailAjouterOuModifier");
            }
        }
        
        /// <summary>
        /// Sends two Guid arguments, each wrapped separately and both declared as typeof(Guid).
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult UtilisateurParametreMailAjouterPourUtilisateur(System.Guid parametrageId, System.Guid utilisateurId)
        {
            this.BeforeCall("UtilisateurParametreMailAjouterPourUtilisateur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametrageIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleUtilisateurIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), 0);
                        // The wrappers are passed in declaration order, parametrageId and then
                        // utilisateurId. Because both are Guids, swapping them would raise no type
                        // error, and the two values would simply be exchanged.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "UtilisateurParametreMailAjouterPourUtilisateur", cleParametrageIdParameter, cleUtilisateurIdParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("UtilisateurParametreMailAjouterPourUtilisateur");
            }
        }
        
        /// <summary>
        /// Takes a single parametrageId and returns only an outcome.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult UtilisateurParametreMailDupliquer(System.Guid parametrageId)
        {
            this.BeforeCall("UtilisateurParametreMailDupliquer");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametrageIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageId, typeof(System.Guid), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "UtilisateurParametreMailDupliquer", cleParametrageIdParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("UtilisateurParametreMailDupliquer");
            }
        }
        
        /// <summary>
        /// Returns a bool for one parametrageId, with the same wrapping and retry pattern as the
        /// other Exist checks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ParametreMailExistePourPlusieursUtilisateurs(System.Guid parametrageId)
        {
            this.BeforeCall("ParametreMailExistePourPlusieursUtilisateurs");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametrageIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageId, typeof(System.Guid), 0);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresInternetService), "ParametreMailExistePourPlusieursUtilisateurs", cleParametrageIdParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ParametreMailExistePourPlusieursUtilisateurs");
            }
        }
        
        /// <summary>
        /// The plural counterpart of LireParametrageMailPourUtilisateur: the result carries a List
        /// of Guid rather than one Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireParametragesMailPourUtilisateur()
        {
            this.BeforeCall("LireParametragesMailPourUtilisateur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IParametresInternetService), "LireParametragesMailPourUtilisateur")));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireParametragesMailPourUtilisateur");
            }
        }
        
        /// <summary>
        /// Sends a whole list of ids in one call rather than one call per id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult UtilisateurParametresMailAjouter(System.Collections.Generic.List<System.Guid> parametragesIds)
        {
            this.BeforeCall("UtilisateurParametresMailAjouter");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The list is wrapped as a single parameter declared as List<Guid>. There
                        // is no null or empty check here, and every retry passes the same list
                        // instance.
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametragesIdsParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametragesIds, typeof(System.Collections.Generic.List<System.Guid>), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "UtilisateurParametresMailAjouter", cleParametragesIdsParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("UtilisateurParametresMailAjouter");
            }
        }
        
        /// <summary>
        /// Mirror of UtilisateurParametresMailAjouter, with the same single List&lt;Guid&gt;
        /// parameter and a non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult UtilisateurParametresMailSupprimer(System.Collections.Generic.List<System.Guid> parametragesIds)
        {
            this.BeforeCall("UtilisateurParametresMailSupprimer");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametragesIdsParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametragesIds, typeof(System.Collections.Generic.List<System.Guid>), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresInternetService), "UtilisateurParametresMailSupprimer", cleParametragesIdsParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("UtilisateurParametresMailSupprimer");
            }
        }
        
        /// <summary>
        /// Unlike the other Enregistrer methods, this one returns a BusinessResult carrying a Guid
        /// and takes a MessagingParameter from Lanlavik.Data.Messaging.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> EnregistreParametresMail(Lanlavik.Data.Messaging.MessagingParameter parametreMail)
        {
            this.BeforeCall("EnregistreParametresMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The declared type is MessagingParameter, so a derived instance is still
                        // described to CallMethod as that type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter cleParametreMailParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreMail, typeof(Lanlavik.Data.Messaging.MessagingParameter), 0);
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IParametresInternetService), "EnregistreParametresMail", cleParametreMailParameter)));
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistreParametresMail");
            }
        }
    }
}
