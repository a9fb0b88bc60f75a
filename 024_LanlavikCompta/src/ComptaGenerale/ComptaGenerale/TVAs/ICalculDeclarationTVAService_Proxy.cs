/*
 * Implements ICalculDeclarationTVAService on the client side by turning each interface method into
 * a named call through the SingleChannelProxyBase plumbing. Every method takes the same path. It
 * calls BeforeCall with the operation name and wraps each argument with its declared type. It
 * passes the interface type, the name and the wrapped arguments to CallMethod, then casts the
 * returned object to the method's result type. Failures, including a failed cast, go to
 * OnExceptionCall with a per-call retry count, which decides between another attempt and
 * rethrowing. AfterCall with the same name closes each public call once, whether it returns or
 * throws.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// The debugger steps over these wrappers, so stepping into a service call from client code
    /// does not stop in the parameter wrapping and retry loop. BeforeCall, CallMethod,
    /// OnExceptionCall and AfterCall come from the SingleChannelProxyBase inheritance chain.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ICalculDeclarationTVAService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService
    {
        
        /// <summary>
        /// Holds no state of its own: the caller, service provider and client context go straight
        /// to the base class, and every method below depends on what the base does with them when
        /// it dispatches calls.
        /// </summary>
        public ICalculDeclarationTVAService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Requests the journal calculation for one declaration of one dossier and returns whatever
        /// BusinessResult&lt;bool&gt; the dispatch produced. The pattern here is the template the
        /// other methods repeat, so the notes inside apply to all of them.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> CalculerJournalTVA(System.Guid dossierId, System.Guid declarationTVAId)
        {
            // Runs before the retry loop, so it happens once per public call even when the
            // operation is attempted several times. The name string is the same one passed to
            // CallMethod and AfterCall.
            this.BeforeCall("CalculerJournalTVA");
            // Counts the attempts already retried: 0 on the first attempt, 1 on the second, and so
            // on. It is handed to OnExceptionCall so the base can decide when to stop.
            int retry = 0;
            try
            {
                // No bound on attempts exists here. The loop ends only by returning a result or by
                // rethrowing, so the number of retries is decided entirely by OnExceptionCall.
                for (;;)
                {
                    try
                    {
                        // Each argument is wrapped with its declared type from typeof, not the
                        // runtime type of the value, so the type travels with it even when the
                        // value is null. The wrappers are rebuilt on every attempt.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        // The cast sits inside the inner try, so a result of an unexpected type
                        // raises InvalidCastException, which goes through OnExceptionCall like any
                        // dispatch failure. A null result passes the cast and is returned as null.
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "CalculerJournalTVA", p0, p1)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        // Example: if the first attempt throws and OnExceptionCall(ex, 0) returns
                        // true, a second attempt runs. If that one also throws and
                        // OnExceptionCall(ex, 1) returns false, the exception leaves the method.
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // instead of wrapping it.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs both when a result is returned and when the exception is rethrown, pairing
                // with BeforeCall. It does not run between retries, only once at the end.
                this.AfterCall("CalculerJournalTVA");
            }
        }
        
        /// <summary>
        /// Same dispatch as CalculerJournalTVA with the same two identifiers, under the name
        /// SupprimerCalculDeclarationTVA. The operation is named only by this string, so the
        /// compiler cannot check that it matches an interface member.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> SupprimerCalculDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId)
        {
            this.BeforeCall("SupprimerCalculDeclarationTVA");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "SupprimerCalculDeclarationTVA", p0, p1)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerCalculDeclarationTVA");
            }
        }
        
        /// <summary>
        /// Adds the account size as a third argument wrapped as int. The wrappers are passed to
        /// CallMethod in the same order as the method's parameters.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> CalculerTVAEncaissement(System.Guid dossierId, System.Guid declarationTVAId, int tailleCompte)
        {
            this.BeforeCall("CalculerTVAEncaissement");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int));
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "CalculerTVAEncaissement", p0, p1, p2)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerTVAEncaissement");
            }
        }
        
        /// <summary>
        /// Narrows the encaissement calculation to the account given by compteId. Four arguments
        /// are wrapped: the three Guid identifiers first and the int account size last, matching
        /// the parameter order.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> CalculerTVAEncaissementPourUnCompte(System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId, int tailleCompte)
        {
            this.BeforeCall("CalculerTVAEncaissementPourUnCompte");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int));
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "CalculerTVAEncaissementPourUnCompte", p0, p1, p2, p3)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerTVAEncaissementPourUnCompte");
            }
        }
        
        /// <summary>
        /// Takes only the dossier and declaration identifiers and reuses the retry pattern. If
        /// OnExceptionCall allows a retry after a failure, this removal request is sent again.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> SupprimerCalculTVAEncaissement(System.Guid dossierId, System.Guid declarationTVAId)
        {
            this.BeforeCall("SupprimerCalculTVAEncaissement");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "SupprimerCalculTVAEncaissement", p0, p1)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerCalculTVAEncaissement");
            }
        }
        
        /// <summary>
        /// Unlike the methods above, this returns the non-generic BusinessResult, and the cast
        /// below uses that type. It sends a list of DeclarationTVATiersMvt items along with the
        /// account size and a country code.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerRepartitionTvaTiers(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt> listeDeclTVATiersMvt, int tailleCompte, string codePays)
        {
            this.BeforeCall("EnregistrerRepartitionTvaTiers");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        // The list is wrapped with its declared type List<DeclarationTVATiersMvt>.
                        // The proxy does not copy it, and the same list reference is wrapped again
                        // on each attempt.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeDeclTVATiersMvt, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt>));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codePays, typeof(string));
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "EnregistrerRepartitionTvaTiers", p0, p1, p2, p3, p4)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerRepartitionTvaTiers");
            }
        }
        
        /// <summary>
        /// Also returns the non-generic BusinessResult. One call carries the whole list of account
        /// identifiers together with a single tvaId and a single tvaTaux.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult AffecterTvaSurComptesNonAffectes(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<System.Guid> listeCompteId, System.Guid tvaId, decimal tvaTaux)
        {
            this.BeforeCall("AffecterTvaSurComptesNonAffectes");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(System.Collections.Generic.List<System.Guid>));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tvaId, typeof(System.Guid));
                        // tvaTaux keeps its decimal type in the wrapper, so this proxy performs no
                        // conversion to a floating-point type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tvaTaux, typeof(decimal));
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "AffecterTvaSurComptesNonAffectes", p0, p1, p2, p3, p4)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AffecterTvaSurComptesNonAffectes");
            }
        }
        
        /// <summary>
        /// Sends the dossier, declaration and country code, in that order, and expects a
        /// BusinessResult&lt;bool&gt; back.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> CalculerRecapTva(System.Guid dossierId, System.Guid declarationTVAId, string codePays)
        {
            this.BeforeCall("CalculerRecapTva");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codePays, typeof(string));
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "CalculerRecapTva", p0, p1, p2)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerRecapTva");
            }
        }
        
        /// <summary>
        /// The only method with a single argument. All its inputs travel in one
        /// ParamAffectationCodeTVA object, and the result carries a ResultatAffectationCodeTVA
        /// rather than a bool.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ResultatAffectationCodeTVA> AffecterCodeTVA(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ParamAffectationCodeTVA paramAffectationCodeTVA)
        {
            this.BeforeCall("AffecterCodeTVA");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(paramAffectationCodeTVA, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ParamAffectationCodeTVA));
                        // CallMethod receives exactly one wrapped argument here. The cast target
                        // matches the method's return type; with a different target, every attempt
                        // would raise InvalidCastException and reach OnExceptionCall.
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ResultatAffectationCodeTVA>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "AffecterCodeTVA", p0)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AffecterCodeTVA");
            }
        }
        
        /// <summary>
        /// Returns a list of DeclarationTVAControleSolde entries inside a BusinessResult. Besides
        /// the dossier and declaration, it sends the exercice identifier and the account number
        /// size.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVAControleSolde>> CalculerDeclarationTVAControleSolde(System.Guid dossierId, System.Guid declarationTVAId, System.Guid exerciceId, short tailleNumeroCompte)
        {
            this.BeforeCall("CalculerDeclarationTVAControleSolde");
            int retry = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Guid));
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid));
                        // This size is declared short, unlike the int tailleCompte of the other
                        // methods, and is wrapped with typeof(short) so the declared type matches
                        // the signature.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(short));
                        return ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVAControleSolde>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ICalculDeclarationTVAService), "CalculerDeclarationTVAControleSolde", p0, p1, p2, p3)));
                    }
                    catch (global::System.Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, retry))
                        {
                            retry = (retry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // As in every method, the name here matches the one given to BeforeCall, so each
                // start notification has an end notification with the same name.
                this.AfterCall("CalculerDeclarationTVAControleSolde");
            }
        }
    }
}
