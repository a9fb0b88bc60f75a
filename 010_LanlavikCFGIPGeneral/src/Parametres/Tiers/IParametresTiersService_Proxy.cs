/*
 * Client-side proxy for IParametresTiersService: each interface method wraps its arguments in
 * SingleChannelCallParameter objects, with out arguments marked by the Out modifier. It passes
 * them, along with the interface type and the method's name as a string, to the inherited
 * CallMethod, then casts the returned object and copies back any out values. Every method calls
 * BeforeCall before its retry loop and AfterCall in a finally block, so AfterCall runs once per
 * public call however many attempts are made. A failure inside an attempt goes to OnExceptionCall
 * with a per-call retry count: true repeats the whole attempt, false rethrows the original
 * exception. The class declares no fields; the caller, service provider and client context go
 * straight to the base constructor.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers {
    using System;


    /// <remarks/>
    [global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyAttribute()]
    public class IParametresTiersService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametresTiersService {
        
        /// <remarks/>
        public IParametresTiersService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <remarks/>
        public virtual global::System.Collections.Generic.List<APE2> LireListeAPE2(out global::Lanlavik.Data.BusinessResult businessResult) {
            // This call sits outside the try block, so if BeforeCall itself throws, the finally
            // never runs and AfterCall is skipped for this call. The name comes from nameof and
            // follows a rename, unlike the string literal given to CallMethod below.
            this.BeforeCall(nameof(LireListeAPE2));
            // Counts only the failed attempts that OnExceptionCall chose to retry. It starts at 0
            // on each public call and is local to it, so the first failure is reported with 0, the
            // second with 1, and so on.
            int proxyOnExceptionNbRetries = 0;
            try {
                // Each pass is one full attempt. The loop ends only by returning or by an
                // exception leaving the catch, so any limit on retries comes from OnExceptionCall
                // eventually returning false.
                for (;;) {
                    try {
                        // Reset at the start of every attempt. This keeps the out parameter
                        // definitely assigned and means a retry never starts from an earlier
                        // attempt's value. This default is also the value the Out slot carries
                        // into CallMethod.
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // Out marks the slot whose Value the call fills in. That Value is only
                        // read after CallMethod returns, never before.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The service method is named by a string literal, so renaming
                        // LireListeAPE2 on the interface without changing this literal leaves the
                        // proxy asking for the old name. The array has one entry because the
                        // method's only parameter is the out result.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeAPE2", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    businessResultParameter});
                        // The out value is copied from the parameter object only after CallMethod
                        // returns normally. If CallMethod throws, businessResult keeps the default
                        // set above for this attempt.
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // The cast sits inside the try, so an InvalidCastException from an
                        // unexpected return type goes to OnExceptionCall like any other failure
                        // and may trigger a retry.
                        return ((global::System.Collections.Generic.List<APE2>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // Worked trace: the first attempt throws, OnExceptionCall(ex, 0) returns
                        // true, the counter becomes 1 and the loop repeats. The second attempt
                        // throws, OnExceptionCall(ex, 1) returns false and the exception is
                        // rethrown. AfterCall runs once on the way out.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace. The caller sees the failure of the last attempt, not a wrapped
                        // one.
                        throw;
                    }
                }
            }
            finally {
                // Runs on success, on rethrow, and after any number of retries, always once per
                // public call. It is not reached if BeforeCall threw.
                this.AfterCall(nameof(LireListeAPE2));
            }
        }
        
        /// <remarks/>
        public virtual global::System.Collections.Generic.List<CategorieRevenu> LireListeCategoriesRevenu(out global::Lanlavik.Data.BusinessResult businessResult) {
            // Same pattern as LireListeAPE2. Only the method name and the cast type of the result
            // differ.
            this.BeforeCall(nameof(LireListeCategoriesRevenu));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The literal and the typeof(IParametresTiersService) together identify
                        // the remote member. Both must match the interface exactly for CallMethod
                        // to reach it.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeCategoriesRevenu", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // A null returned object casts to a null list without error. Only an
                        // object of another type makes this cast throw.
                        return ((global::System.Collections.Generic.List<CategorieRevenu>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeCategoriesRevenu));
            }
        }
        
        /// <remarks/>
        public virtual global::System.Collections.Generic.List<RegimeFiscal> LireListeRegimeFiscal(out global::Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall(nameof(LireListeRegimeFiscal));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // Because the reset is inside the loop, each retry sends a fresh default
                        // rather than whatever a failed attempt left in businessResult.
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // A single Out slot goes to CallMethod. The returned object and the slot's
                        // Value are the only two things read back.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeRegimeFiscal", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        return ((global::System.Collections.Generic.List<RegimeFiscal>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // The count passed here is the number of retries already granted. After
                        // two retries, OnExceptionCall sees 2 on the third failure and decides
                        // whether a fourth attempt happens.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeRegimeFiscal));
            }
        }
        
        /// <remarks/>
        public virtual global::System.Collections.Generic.List<Pays> LireListePays(out global::Lanlavik.Data.BusinessResult businessResult) {
            // BeforeCall here and AfterCall in the finally get the same nameof value, so both
            // notifications name the same method.
            this.BeforeCall(nameof(LireListePays));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The argument array mirrors the interface signature. LireListePays has
                        // only the out business result, so the array holds just that slot.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListePays", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // The list is returned only after businessResult has been copied, so a
                        // caller always receives both from the same attempt.
                        return ((global::System.Collections.Generic.List<Pays>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListePays));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Commune>> LireListeCommunes(global::System.Nullable<global::System.Guid> idAPartirDe, out global::System.Nullable<global::System.Guid> idSuivant) {
            // Wraps the remote LireListeCommunes. It takes a nullable Guid as input and returns a
            // second nullable Guid through an out parameter.
            this.BeforeCall(nameof(LireListeCommunes));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // idSuivant must be assigned before it is wrapped below, because C#
                        // forbids reading an out parameter before assignment. Null is therefore
                        // the value sent in its Out slot.
                        idSuivant = default(global::System.Nullable<global::System.Guid>);
                        // idAPartirDe goes with modifier None, so it is sent as input only and
                        // never read back. A null value is wrapped as is, with no check in the
                        // proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter idAPartirDeParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idAPartirDe, typeof(global::System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter idSuivantParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idSuivant, typeof(global::System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The slots are listed in signature order: the input first, then the out
                        // slot.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeCommunes", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    idAPartirDeParameter,
                                    idSuivantParameter});
                        // The cast to Guid? accepts both a boxed Guid and null. A null Value gives
                        // idSuivant == null, and a boxed Guid gives that Guid. Any other type
                        // throws InvalidCastException, which goes to OnExceptionCall.
                        idSuivant = ((global::System.Nullable<System.Guid>)(idSuivantParameter.Value));
                        // Unlike the list readers above, the business result is the return value
                        // itself, wrapping the Commune list, so there is no separate out
                        // BusinessResult to copy.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Commune>>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeCommunes));
            }
        }
        
        /// <remarks/>
        public virtual Commune LireCommune(global::Lanlavik.Progiciel.Data.PostalAddress.City filtre, out global::Lanlavik.Data.BusinessResult businessResult) {
            // LireCommune combines an input filter with an out business result, so it builds two
            // slots instead of one.
            this.BeforeCall(nameof(LireCommune));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // The City filter is sent as input only. The proxy neither checks nor
                        // copies it, so a null filter reaches CallMethod unchanged.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(global::Lanlavik.Progiciel.Data.PostalAddress.City), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The filter comes first and the out business result second, matching the
                        // order of the method's own parameters.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireCommune", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    filtreParameter,
                                    businessResultParameter});
                        // Read back only after the call succeeds. On a retry it is reset to
                        // default first.
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // A null return casts to a null Commune. The cast throws only if
                        // CallMethod returns an object of another type.
                        return ((Commune)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireCommune));
            }
        }
        
        /// <remarks/>
        public virtual global::System.Collections.Generic.List<Titre> LireListeTitres(out global::Lanlavik.Data.BusinessResult businessResult) {
            // Same single-out-parameter pattern as LireListeAPE2, returning the list of Titre.
            this.BeforeCall(nameof(LireListeTitres));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The name literal must stay in step with the interface member
                        // LireListeTitres. It is not checked at compile time.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeTitres", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // The returned object is cast, not copied, so the caller gets whatever
                        // list instance CallMethod produced.
                        return ((global::System.Collections.Generic.List<Titre>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeTitres));
            }
        }

        /// <remarks/>
        public virtual global::System.Collections.Generic.List<CPF> LireListeCPF(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // Written with braces on their own lines but behaves exactly like the other list
            // readers: one BeforeCall, a retry loop, and one AfterCall.
            this.BeforeCall(nameof(LireListeCPF));
            int proxyOnExceptionNbRetries = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // One Out slot for the business result and the method name as a string, as
                        // in the other parameterless readers that report through an out value.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeCPF", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        return ((global::System.Collections.Generic.List<CPF>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException)
                    {
                        // Retries resend an identical request, because nothing in the attempt
                        // depends on the previous one except the counter passed here.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries))
                        {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall(nameof(LireListeCPF));
            }
        }

        /// <summary>
        /// Reads the Departement list through the same out-BusinessResult pattern as
        /// LireListeTitres.
        /// </summary>
        public virtual global::System.Collections.Generic.List<Departement> LireListeDepartements(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall(nameof(LireListeDepartements));
            int proxyOnExceptionNbRetries = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The method name literal is the only part that tells CallMethod which
                        // remote operation to run.
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "LireListeDepartements", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // Returned only after businessResult is set from the slot, so both values
                        // belong to the same successful attempt.
                        return ((global::System.Collections.Generic.List<Departement>)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException)
                    {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries))
                        {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall(nameof(LireListeDepartements));
            }
        }

        /// <remarks/>
        public virtual void EnregistrerListeTitres(global::System.Collections.Generic.List<Titre> listeTitresAjoutes, global::System.Collections.Generic.List<Titre> listeTitresModifies, global::System.Collections.Generic.List<Titre> listeTitresSupprimes, out global::Lanlavik.Data.BusinessResult businessResult) {
            // A void operation that sends three lists of Titre and gets back only an out business
            // result.
            this.BeforeCall(nameof(EnregistrerListeTitres));
            // Here the retry counter is declared inside the try rather than before it. It still
            // starts at 0 for each call and the finally does not use it, so behaviour matches the
            // other methods.
            try {
                int proxyOnExceptionNbRetries = 0;
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // The added, modified and deleted lists each go into an input-only slot.
                        // The proxy does not merge, check or empty them, and on a retry the same
                        // list objects are wrapped again.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeTitresAjoutesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeTitresAjoutes, typeof(global::System.Collections.Generic.List<Titre>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeTitresModifiesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeTitresModifies, typeof(global::System.Collections.Generic.List<Titre>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeTitresSupprimesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeTitresSupprimes, typeof(global::System.Collections.Generic.List<Titre>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The return value of CallMethod is discarded because the interface method
                        // is void. Only the out business result comes back.
                        this.CallMethod(typeof(IParametresTiersService), "EnregistrerListeTitres", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeTitresAjoutesParameter,
                                    listeTitresModifiesParameter,
                                    listeTitresSupprimesParameter,
                                    businessResultParameter});
                        // Read back before returning. The bare return then skips the catch and
                        // goes straight to the finally.
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        return;
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // A retry resends all three lists in full. The proxy keeps no record of
                        // what a failed earlier attempt may already have done on the remote side.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(EnregistrerListeTitres));
            }
        }
        
        /// <remarks/>
        public virtual bool TitreEstUtilise(Titre titre, out global::Lanlavik.Data.BusinessResult businessResult) {
            // Asks the service for a bool about one Titre and reports status through the out
            // business result.
            this.BeforeCall(nameof(TitreEstUtilise));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // The Titre is wrapped as input only and is not changed by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter titreParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(titre, typeof(Titre), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "TitreEstUtilise", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    titreParameter,
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // Unboxing to bool throws NullReferenceException if CallMethod returns
                        // null. That exception is caught below and handed to OnExceptionCall like
                        // any other failure.
                        return ((bool)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // The counter passed here starts over at 0 on each call to
                        // TitreEstUtilise, even if an earlier call retried.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(TitreEstUtilise));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<NAFU>> LireListeNAFU() {
            // Takes no arguments and reports status inside the returned BusinessResult rather than
            // through an out parameter.
            this.BeforeCall(nameof(LireListeNAFU));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // With no arguments, CallMethod gets only the interface type and the name.
                        // Its result, a BusinessResult wrapping the NAFU list, is cast and
                        // returned in one step, with no slot to read back.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<NAFU>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeNAFU")));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // A failed cast here ends up in this catch as well, so OnExceptionCall
                        // decides whether to repeat the request.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeNAFU));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs() {
            // Same argument-free shape as LireListeNAFU, returning the contact function list
            // wrapped in a BusinessResult.
            this.BeforeCall(nameof(LireListeFonctionsInterlocuteurs));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // Both the call and the cast sit on one line inside the try. A failure of
                        // either goes to the same catch and the same retry decision.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<FonctionInterlocuteur>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeFonctionsInterlocuteurs")));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeFonctionsInterlocuteurs));
            }
        }
        
        /// <remarks/>
        public virtual void EnregistrerListeFonctionsInterlocuteurs(global::System.Collections.Generic.List<FonctionInterlocuteur> listeFonctionsAjoutees, global::System.Collections.Generic.List<FonctionInterlocuteur> listeFonctionsModifiees, global::System.Collections.Generic.List<FonctionInterlocuteur> listeFonctionsSupprimees, out global::Lanlavik.Data.BusinessResult businessResult) {
            // Counterpart of EnregistrerListeTitres for FonctionInterlocuteur: three input lists
            // and an out business result.
            this.BeforeCall(nameof(EnregistrerListeFonctionsInterlocuteurs));
            try {
                // Declared inside the try, as in EnregistrerListeTitres. It still starts at 0 once
                // per call and survives across loop passes.
                int proxyOnExceptionNbRetries = 0;
                for (;;) {
                    try {
                        // Reset each attempt so businessResult is assigned even on the path where
                        // CallMethod throws and a retry follows.
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // The added, modified and deleted lists are each wrapped with modifier
                        // None and the declared List<FonctionInterlocuteur> type, in signature
                        // order.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeFonctionsAjouteesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeFonctionsAjoutees, typeof(global::System.Collections.Generic.List<FonctionInterlocuteur>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeFonctionsModifieesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeFonctionsModifiees, typeof(global::System.Collections.Generic.List<FonctionInterlocuteur>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeFonctionsSupprimeesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeFonctionsSupprimees, typeof(global::System.Collections.Generic.List<FonctionInterlocuteur>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The void call's return value is not used. The remote status arrives only
                        // through the fourth, Out slot.
                        this.CallMethod(typeof(IParametresTiersService), "EnregistrerListeFonctionsInterlocuteurs", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeFonctionsAjouteesParameter,
                                    listeFonctionsModifieesParameter,
                                    listeFonctionsSupprimeesParameter,
                                    businessResultParameter});
                        // Copied from the Out slot after the call, then the method returns through
                        // the finally.
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        return;
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // A retry sends the same three list objects again, with whatever contents
                        // they hold at that moment.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(EnregistrerListeFonctionsInterlocuteurs));
            }
        }
        
        /// <remarks/>
        public virtual bool FonctionEstUtilise(FonctionInterlocuteur fonction, out global::Lanlavik.Data.BusinessResult businessResult) {
            // Mirrors TitreEstUtilise for a FonctionInterlocuteur: one input, an out business
            // result and a bool answer.
            this.BeforeCall(nameof(FonctionEstUtilise));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // The function object is sent as input only, with its type given
                        // explicitly as FonctionInterlocuteur.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter fonctionParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(fonction, typeof(FonctionInterlocuteur), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter businessResultParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object proxyOnCallMethodReturn = this.CallMethod(typeof(IParametresTiersService), "FonctionEstUtilise", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    fonctionParameter,
                                    businessResultParameter});
                        businessResult = (global::Lanlavik.Data.BusinessResult)businessResultParameter.Value;
                        // As with TitreEstUtilise, a null return makes the bool unboxing throw
                        // NullReferenceException, which is then passed to OnExceptionCall.
                        return ((bool)(proxyOnCallMethodReturn));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(FonctionEstUtilise));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<CategorieJuridique>> LireListeCategorieJuridique() {
            // Argument-free reader whose status and data both come back in a single
            // BusinessResult.
            this.BeforeCall(nameof(LireListeCategorieJuridique));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // Cast straight from CallMethod's object. The declared generic type must
                        // match what the service returns, or InvalidCastException reaches the
                        // retry logic.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<CategorieJuridique>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeCategorieJuridique")));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeCategorieJuridique));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<CategorieJuridique> LireCategorieJuridique(string code) {
            // Looks up one CategorieJuridique by a string code. The status comes back inside the
            // returned BusinessResult.
            this.BeforeCall(nameof(LireCategorieJuridique));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The code is wrapped as is, with its type fixed to string. The proxy does
                        // no trimming or null check.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter codeParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(code, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // There is no out slot, so nothing has to be copied after the call and the
                        // result can be returned directly.
                        return ((global::Lanlavik.Data.BusinessResult<CategorieJuridique>)(this.CallMethod(typeof(IParametresTiersService), "LireCategorieJuridique", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    codeParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireCategorieJuridique));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<RegimeFiscalTVA>> LireListeRegimeFiscalTVA() {
            // Another argument-free reader, returning the TVA regime list wrapped in a
            // BusinessResult.
            this.BeforeCall(nameof(LireListeRegimeFiscalTVA));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The whole request fits in one call, so a retry repeats exactly the same
                        // argument-free request.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<RegimeFiscalTVA>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeRegimeFiscalTVA")));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeRegimeFiscalTVA));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<CategorieService>> LireListeCategorieService() {
            // Argument-free reader for CategorieService. Its saving counterpart is
            // EnregistrerListeCategorieService below.
            this.BeforeCall(nameof(LireListeCategorieService));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The cast type must stay in step with the interface's return type for
                        // LireListeCategorieService.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<CategorieService>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeCategorieService")));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeCategorieService));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeCategorieService(global::System.Collections.Generic.IList<CategorieService> listeCategorieServiceAjoutes, global::System.Collections.Generic.IList<CategorieService> listeCategorieServiceModifies, global::System.Collections.Generic.IList<System.Guid> listeIdCategorieServiceSupprimes) {
            // Unlike EnregistrerListeTitres, this saver returns its BusinessResult directly
            // instead of through an out parameter.
            this.BeforeCall(nameof(EnregistrerListeCategorieService));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The parameters are IList rather than List, and the slots record IList as
                        // their type. Deletions are given as Guid identifiers instead of full
                        // objects.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeCategorieServiceAjoutesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCategorieServiceAjoutes, typeof(global::System.Collections.Generic.IList<CategorieService>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeCategorieServiceModifiesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCategorieServiceModifies, typeof(global::System.Collections.Generic.IList<CategorieService>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeIdCategorieServiceSupprimesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdCategorieServiceSupprimes, typeof(global::System.Collections.Generic.IList<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Status comes back as the return value, so there is no Out slot and
                        // nothing to copy once the call returns.
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresTiersService), "EnregistrerListeCategorieService", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeCategorieServiceAjoutesParameter,
                                    listeCategorieServiceModifiesParameter,
                                    listeIdCategorieServiceSupprimesParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // A retry resends the same three lists. The proxy does not track whether
                        // an earlier failed attempt took partial effect.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(EnregistrerListeCategorieService));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<bool> CategorieServiceEstUtilise(System.Guid id) {
            // Asks whether a CategorieService, identified by its Guid, is in use. The answer comes
            // wrapped in a BusinessResult<bool>.
            this.BeforeCall(nameof(CategorieServiceEstUtilise));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The Guid is boxed into the parameter object, with its type given as
                        // System.Guid.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter idParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(id, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Returns the wrapped bool as received. Unlike TitreEstUtilise, there is
                        // no out business result to read back.
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresTiersService), "CategorieServiceEstUtilise", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    idParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(CategorieServiceEstUtilise));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Activite>> LireListeActivite() {
            // Argument-free reader for Activite, shaped like LireListeCategorieService.
            this.BeforeCall(nameof(LireListeActivite));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The interface type and the literal name together select the remote
                        // member. The BusinessResult wrapping the Activite list is cast and
                        // returned directly.
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Activite>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeActivite")));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeActivite));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<bool> VerifieUtilisationActivite(System.Guid idActivite) {
            // Checks use of one Activite by its Guid, in the same shape as
            // CategorieServiceEstUtilise.
            this.BeforeCall(nameof(VerifieUtilisationActivite));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The single input is the activity's Guid, boxed with its declared type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter idActiviteParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idActivite, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The BusinessResult<bool> is returned without any local inspection of its
                        // content.
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresTiersService), "VerifieUtilisationActivite", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    idActiviteParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(VerifieUtilisationActivite));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeActivites(global::System.Collections.Generic.IList<Activite> listeActivitesAjoutes, global::System.Collections.Generic.IList<Activite> listeActivitesModifies, global::System.Collections.Generic.IList<System.Guid> listeActivitesSupprimes) {
            // Saver for Activite following the EnregistrerListeCategorieService shape: two object
            // lists and a list of Guid identifiers for deletions.
            this.BeforeCall(nameof(EnregistrerListeActivites));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The added and modified lists are declared as IList<Activite>, and their
                        // slots record that interface type rather than the concrete list type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeActivitesAjoutesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeActivitesAjoutes, typeof(global::System.Collections.Generic.IList<Activite>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeActivitesModifiesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeActivitesModifies, typeof(global::System.Collections.Generic.IList<Activite>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeActivitesSupprimesParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeActivitesSupprimes, typeof(global::System.Collections.Generic.IList<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The three slots follow the signature order: added, modified, then
                        // deleted identifiers.
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresTiersService), "EnregistrerListeActivites", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeActivitesAjoutesParameter,
                                    listeActivitesModifiesParameter,
                                    listeActivitesSupprimesParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // Retrying resends all three collections unchanged, as they are held by
                        // the caller at that moment.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(EnregistrerListeActivites));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<Titre> LireTitre(Titre titre) {
            // Reads one Titre, identified by a Titre object passed in, and returns it wrapped in a
            // BusinessResult<Titre>.
            this.BeforeCall(nameof(LireTitre));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The argument object is only wrapped, not altered or copied by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter titreParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(titre, typeof(Titre), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is a BusinessResult<Titre>, not a plain Titre, so a caller
                        // reads status and data from the same object.
                        return ((global::Lanlavik.Data.BusinessResult<Titre>)(this.CallMethod(typeof(IParametresTiersService), "LireTitre", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    titreParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireTitre));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, System.Guid dossierId) {
            // Takes an int domain id and a Guid dossier id and returns a BusinessResult<bool>.
            this.BeforeCall(nameof(ChargerDossierEstLieElreNex));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The int is boxed with its type given as int.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The dossier Guid is boxed into a second slot of its own.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The two slots are in signature order. Swapping the array entries would
                        // send each value in the other's position.
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresTiersService), "ChargerDossierEstLieElreNex", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    domaineIdParameter,
                                    dossierIdParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(ChargerDossierEstLieElreNex));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, System.Guid dossierId) {
            // Same two inputs as ChargerDossierEstLieElreNex, but the wrapped result is an int
            // instead of a bool.
            this.BeforeCall(nameof(ChargerTypeFacturationElectroniqueClient));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // Boxed in declaration order, as in ChargerDossierEstLieElreNex.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast must be exactly BusinessResult<int>. Any other result type
                        // raises InvalidCastException, which goes to OnExceptionCall.
                        return ((global::Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IParametresTiersService), "ChargerTypeFacturationElectroniqueClient", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    domaineIdParameter,
                                    dossierIdParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(ChargerTypeFacturationElectroniqueClient));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerTypeConvention(System.Guid typeConventionId) {
            // Deletes by Guid and returns only a non-generic BusinessResult carrying the outcome.
            this.BeforeCall(nameof(SupprimerTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // Only the identifier travels to the service. The proxy needs no
                        // TypeConvention object for a deletion.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter typeConventionIdParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeConventionId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A retry after a failure sends the same deletion request again with the
                        // same identifier.
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresTiersService), "SupprimerTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    typeConventionIdParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(SupprimerTypeConvention));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<bool> EstTypeConventionSupprimable(System.Guid typeConventionId) {
            // Takes the same identifier as SupprimerTypeConvention and returns the wrapped bool as
            // received.
            this.BeforeCall(nameof(EstTypeConventionSupprimable));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The identifier is boxed with its type set to System.Guid.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter typeConventionIdParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeConventionId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresTiersService), "EstTypeConventionSupprimable", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    typeConventionIdParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(EstTypeConventionSupprimable));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<TypeConvention> LireTypeConvention(TypeConvention typeConvention) {
            // Reads one TypeConvention, passing a TypeConvention object as the argument.
            this.BeforeCall(nameof(LireTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The object goes as input only. Any result comes back in the returned
                        // BusinessResult<TypeConvention>, not in this argument.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter typeConventionParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeConvention, typeof(TypeConvention), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((global::Lanlavik.Data.BusinessResult<TypeConvention>)(this.CallMethod(typeof(IParametresTiersService), "LireTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    typeConventionParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireTypeConvention));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeConvention>> LireListeTypeConvention(FiltreTypeConvention filtre) {
            // Reads a TypeConvention list selected by a FiltreTypeConvention argument.
            this.BeforeCall(nameof(LireListeTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The filter is wrapped without any check, so a null filter reaches
                        // CallMethod unchanged.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreTypeConvention), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeConvention>>)(this.CallMethod(typeof(IParametresTiersService), "LireListeTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    filtreParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(LireListeTypeConvention));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult AjouterTypeConvention(global::System.Collections.Generic.IEnumerable<TypeConvention> listeTypeConvention) {
            // Sends a sequence of TypeConvention objects to AjouterTypeConvention and returns the
            // BusinessResult received.
            this.BeforeCall(nameof(AjouterTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The IEnumerable is wrapped without being enumerated here, so a lazy
                        // sequence is still unevaluated when handed to CallMethod. On a retry the
                        // same sequence object is handed over again.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeTypeConventionParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeTypeConvention, typeof(global::System.Collections.Generic.IEnumerable<TypeConvention>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresTiersService), "AjouterTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeTypeConventionParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(AjouterTypeConvention));
            }
        }

        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult ModifierTypeConvention(global::System.Collections.Generic.IEnumerable<TypeConvention> listeTypeConvention)
        {
            // Same shape as AjouterTypeConvention, written with braces on their own lines, sending
            // the sequence to ModifierTypeConvention instead.
            this.BeforeCall(nameof(ModifierTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try
            {
                for (; ; )
                {
                    try
                    {
                        // As in AjouterTypeConvention, the sequence is wrapped, not enumerated,
                        // and its slot records the IEnumerable<TypeConvention> type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeTypeConventionParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeTypeConvention, typeof(global::System.Collections.Generic.IEnumerable<TypeConvention>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresTiersService), "ModifierTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeTypeConventionParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException)
                    {
                        // Whether a failed modification is repeated depends only on
                        // OnExceptionCall's answer for this exception and count.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries))
                        {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall(nameof(ModifierTypeConvention));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerTypeConvention(global::System.Collections.Generic.IEnumerable<TypeConvention> listeAjout, global::System.Collections.Generic.IEnumerable<TypeConvention> listeModif, global::System.Collections.Generic.IEnumerable<System.Guid> listeSuppr) {
            // Combines additions, modifications and deletions by Guid in one request, all as
            // IEnumerable sequences.
            this.BeforeCall(nameof(EnregistrerTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // Additions and modifications are wrapped as IEnumerable<TypeConvention>,
                        // deletions as IEnumerable<Guid>, none of them enumerated by the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeAjoutParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjout, typeof(global::System.Collections.Generic.IEnumerable<TypeConvention>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeModifParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeModif, typeof(global::System.Collections.Generic.IEnumerable<TypeConvention>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter listeSupprParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeSuppr, typeof(global::System.Collections.Generic.IEnumerable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three slots in signature order. The BusinessResult from the service is
                        // returned directly.
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IParametresTiersService), "EnregistrerTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeAjoutParameter,
                                    listeModifParameter,
                                    listeSupprParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        // On a retry all three sequences are handed over again. A lazy sequence is
                        // enumerated only by the code that reads it downstream.
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall(nameof(EnregistrerTypeConvention));
            }
        }
        
        /// <remarks/>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteCodeTypeConvention(string code) {
            // Asks whether a TypeConvention code exists and returns the answer as
            // BusinessResult<bool>.
            this.BeforeCall(nameof(ExisteCodeTypeConvention));
            int proxyOnExceptionNbRetries = 0;
            try {
                for (;;) {
                    try {
                        // The code string is wrapped as is, with no null check or normalisation in
                        // the proxy.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter codeParameter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(code, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast straight to BusinessResult<bool> and returned. Any cast failure is
                        // routed to OnExceptionCall like the other methods.
                        return ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IParametresTiersService), "ExisteCodeTypeConvention", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    codeParameter})));
                    }
                    catch (global::System.Exception proxyOnCallMethodException) {
                        if (this.OnExceptionCall(proxyOnCallMethodException, proxyOnExceptionNbRetries)) {
                            proxyOnExceptionNbRetries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // As in every method, AfterCall is the last step of each call that got past
                // BeforeCall, after success or a final rethrow.
                this.AfterCall(nameof(ExisteCodeTypeConvention));
            }
        }
    }
}
