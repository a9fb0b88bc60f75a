/*
 * A client-side proxy that implements ICecurityUserService by forwarding each call through a
 * single channel instead of running the operation locally. Every method follows one pattern: it
 * signals the start of the call to the base class, wraps each argument with its declared type, and
 * hands the interface type, the operation name and the wrapped arguments to the base CallMethod.
 * It then casts the untyped result to the contract's return type. A failed attempt is given to the
 * base class, which decides whether to try again, and the end of the call is signalled on every
 * exit path.
 */
namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
    #region Service Proxy Class
    /// <summary>
    /// Caller, provider and client context are kept only by the base class, so all transport, retry
    /// and bookkeeping policy lives there. The methods are virtual so a subclass can override
    /// single operations.
    /// </summary>
    public class ICecurityUserService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Passes its arguments straight to the base constructor and adds no state of its own.
        /// </summary>
        public ICecurityUserService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext
        ) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Returns the BusinessResult produced by the remote CreerUserPourCustomer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> CreerUserPourCustomer(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user)
        {
            // This runs outside the try, so if BeforeCall itself throws, AfterCall is not reached
            // for this call.
            base.BeforeCall("CreerUserPourCustomer");
            try
            {
                // Counts failed attempts for this call only. It starts at zero, so the first
                // failure is reported to OnExceptionCall as retry 0.
                int retryNumber = 0;
                // The loop ends only by returning a result or by rethrowing. There is no bound
                // here, so OnExceptionCall alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        // The parameters are rebuilt on every attempt. The declared type is given
                        // explicitly because a null argument carries no runtime type of its own.
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterCustomerId = new Lanlavik.ServiceModel.SingleChannelCallParameter(customerId, typeof(System.Guid)
                                    , Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterUser = new Lanlavik.ServiceModel.SingleChannelCallParameter(user, typeof(Lanlavik.Progiciel.Data.Domain.User)
                                    , Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try, so a result of an unexpected type raises
                        // an exception that also goes through OnExceptionCall. The operation name
                        // is a string literal that the compiler does not check against the method
                        // name.
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(base.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService), "CreerUserPourCustomer"
                                    , CallParameterCustomerId, CallParameterUser)));
                    }
                    catch (System.Exception exception)
                    {
                        // A true result means another attempt. For example, if the first two
                        // attempts fail and OnExceptionCall returns true for retries 0 and 1, the
                        // third attempt runs with retryNumber at 2.
                        if (base.OnExceptionCall(exception, retryNumber))
                        {
                            // The counter is raised only after OnExceptionCall has seen the
                            // current value, so each failure is reported with the number of
                            // earlier failed attempts.
                            retryNumber = (retryNumber + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, whether the call returned or threw, and after any retries,
                // so it pairs with the single BeforeCall above.
                base.AfterCall("CreerUserPourCustomer");
            }
        }
        
        /// <summary>
        /// Unlike the other operations, this one returns a task. Both the retry loop and the
        /// finally block surround only the act of obtaining that task from CallMethod.
        /// </summary>
        public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirCecurityUser(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user)
        {
            base.BeforeCall("ObtenirCecurityUser");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterCustomerId = new Lanlavik.ServiceModel.SingleChannelCallParameter(customerId, typeof(System.Guid)
                                    , Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterUser = new Lanlavik.ServiceModel.SingleChannelCallParameter(user, typeof(Lanlavik.Progiciel.Data.Domain.User)
                                    , Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only exceptions thrown while CallMethod runs reach the catch below. A
                        // failure carried inside the returned task is not seen by OnExceptionCall,
                        // and AfterCall runs once the task is handed back rather than when it
                        // completes.
                        return ((System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>>)(base.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService), "ObtenirCecurityUser"
                                    , CallParameterCustomerId, CallParameterUser)));
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, retryNumber))
                        {
                            retryNumber = (retryNumber + 1);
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
                base.AfterCall("ObtenirCecurityUser");
            }
        }
        
        /// <summary>
        /// Looks up a user by email address alone, with one string parameter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto> ObtenirCecurityUserParEmail(string email)
        {
            base.BeforeCall("ObtenirCecurityUserParEmail");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // The parameter is declared as string, so a null email is still sent with
                        // a known type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterEmail = new Lanlavik.ServiceModel.SingleChannelCallParameter(email, typeof(string)
                                    , Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>)(base.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService), "ObtenirCecurityUserParEmail"
                                    , CallParameterEmail)));
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, retryNumber))
                        {
                            retryNumber = (retryNumber + 1);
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
                base.AfterCall("ObtenirCecurityUserParEmail");
            }
        }
        
        /// <summary>
        /// Takes two subscription identifiers as strings and returns a single combined result of
        /// type UtilisateursAbonnementsCecurity.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity> ObtenirUtilisateursAbonnements(string abonnementAchatId, string abonnementVenteId)
        {
            base.BeforeCall("ObtenirUtilisateursAbonnements");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // The two parameters are built in the same order as the method's
                        // arguments, and CallMethod receives them in that order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterAbonnementAchatId = new Lanlavik.ServiceModel.SingleChannelCallParameter(abonnementAchatId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterAbonnementVenteId = new Lanlavik.ServiceModel.SingleChannelCallParameter(abonnementVenteId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.UtilisateursAbonnementsCecurity>)(base.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService), "ObtenirUtilisateursAbonnements", CallParameterAbonnementAchatId, CallParameterAbonnementVenteId)));
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, retryNumber))
                        {
                            retryNumber = (retryNumber + 1);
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
                base.AfterCall("ObtenirUtilisateursAbonnements");
            }
        }
        
        /// <summary>
        /// Takes Guid identifiers plus a subscription type string. It returns a non-generic
        /// BusinessResult, so the caller gets a status but no payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AttacherUtilisateurAbonnement(System.Guid abonnementId, System.Guid utilisateurCecurityId, string typeAbonnement)
        {
            base.BeforeCall("AttacherUtilisateurAbonnement");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // Each identifier is declared as System.Guid, while the matching detach
                        // operation below declares its identifiers as string. The declared types
                        // must match the contract's parameter types for each operation.
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterAbonnementId = new Lanlavik.ServiceModel.SingleChannelCallParameter(abonnementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterUtilisateurCecurityId = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurCecurityId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterTypeAbonnement = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeAbonnement, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three arguments are passed in declaration order, so swapping the wrapped
                        // parameters changes which value the remote side receives for each
                        // position.
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService), "AttacherUtilisateurAbonnement", CallParameterAbonnementId, CallParameterUtilisateurCecurityId, CallParameterTypeAbonnement)));
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, retryNumber))
                        {
                            retryNumber = (retryNumber + 1);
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
                base.AfterCall("AttacherUtilisateurAbonnement");
            }
        }
        
        /// <summary>
        /// Here the subscription and user identifiers are strings, not Guids as in
        /// AttacherUtilisateurAbonnement. Callers that hold Guids must convert them before calling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DetacherUtilisateurAbonnement(string abonnementId, string utilisateurCecurityId)
        {
            base.BeforeCall("DetacherUtilisateurAbonnement");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterAbonnementId = new Lanlavik.ServiceModel.SingleChannelCallParameter(abonnementId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter CallParameterUtilisateurCecurityId = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurCecurityId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult, like the attach operation.
                        return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService), "DetacherUtilisateurAbonnement", CallParameterAbonnementId, CallParameterUtilisateurCecurityId)));
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, retryNumber))
                        {
                            retryNumber = (retryNumber + 1);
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
                // The name given here must match the one passed to BeforeCall above so the base
                // class can pair the start and end of the call.
                base.AfterCall("DetacherUtilisateurAbonnement");
            }
        }
    }
    #endregion
}
