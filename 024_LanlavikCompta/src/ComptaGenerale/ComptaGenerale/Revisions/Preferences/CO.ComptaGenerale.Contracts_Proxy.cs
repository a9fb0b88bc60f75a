/*
 * Wrappers that pass calls on service interfaces through the Lanlavik.ServiceModel runtime, with
 * every method other than the constructors built the same way: BeforeCall, a retry loop, then
 * AfterCall. IPrefRevisionService_Proxy wraps each argument in a SingleChannelCallParameter and
 * sends it with CallMethod under an operation name string that can differ from the C# overload
 * name, then casts the returned object to the interface's result type. The two caisse adapters
 * mirror each other: one implements ICaisseService by forwarding to an InnerInterface from a base
 * generic over ICaisseServiceDynamic_ForWCF, the other implements ICaisseServiceDynamic_ForWCF by
 * forwarding to an InnerInterface from a base generic over ICaisseService. When an attempt throws,
 * OnExceptionCall gets the exception and the number of earlier retries and decides whether the
 * whole attempt runs again or the exception is rethrown. AfterCall runs whichever way the method
 * leaves.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences {
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using System.Collections.Generic;
    using System.Collections;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Implements IPrefRevisionService on top of SingleChannelProxyBase and adds no fields of its
    /// own. Every member passes typeof(IPrefRevisionService) as the contract type to CallMethod,
    /// together with an operation name string. The string passed to CallMethod and the name passed
    /// to the hooks are not always the same.
    /// </summary>
    public class IPrefRevisionService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService {
        
        /// <summary>
        /// Hands caller, service provider and client context to the base unchanged. Because this
        /// class holds no state, whatever CallMethod and the BeforeCall/AfterCall/OnExceptionCall
        /// hooks need must come from the base built here.
        /// </summary>
        public IPrefRevisionService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends the operation "ChargerAggregatPreferenceValeurContexte", not the bare method name.
        /// The three-argument overload below uses "ChargerAggregatPreferenceValeurContexteMasque",
        /// so the two overloads are told apart only by that string. The hooks receive
        /// "ChargerAggregatPreferenceValeur" for both.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            // Called once per method call and outside the loop, so a retry does not trigger it
            // again. Its counterpart AfterCall sits in the finally block, so the two always come
            // in pairs once this line has returned.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts retries, not attempts. For example, with three failures followed by a
            // success, OnExceptionCall is called with 0, then 1, then 2 (each time returning
            // true), and the call is made four times in all.
            int ____tentativeCount = 0;
            // These wrappers are assigned only inside the loop. Each attempt builds new wrapper
            // objects around the same argument values, so no state from a failed attempt's
            // wrappers carries over.
            Lanlavik.ServiceModel.SingleChannelCallParameter ____contexte = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            // Left unassigned on purpose: the loop exits only through the break that follows a
            // successful assignment, or by rethrowing. This is why the compiler accepts the return
            // after the finally block.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> ____returnCallResult;
            try {
                // Has no exit condition of its own. It ends only on success (break) or when
                // OnExceptionCall returns false and the exception is rethrown, so the number of
                // retries is decided entirely by OnExceptionCall.
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Each wrapper records the value, the declared parameter type and modifier
                        // None. A Guid is a value type, so it is boxed into the wrapper as a copy.
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerAggregatPreferenceValeurContexte", 
                                ____contexte, 
                                ____idConcept)));
                        // Reached only after CallMethod returns and the cast succeeds. If the
                        // returned object is of another type, the cast throws InvalidCastException
                        // inside this same try, so it goes through OnExceptionCall and can be
                        // retried like any other exception.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // A true result bumps the counter and loops back, which rebuilds the
                        // parameters and repeats the remote call. A false result rethrows. The
                        // counter value passed in is the number of retries already made, not
                        // including the current one.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // A bare throw rethrows the original exception with its stack trace.
                            // The finally block still runs AfterCall before the exception leaves
                            // the method.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after a successful break and after a rethrow. If AfterCall itself throws,
                // C# lets that new exception replace any exception already in flight.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            // Hands back the cast result object as received, without inspecting it.
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Sends "ChargerAggregatPreferenceValeurContexteMasque" with three wrapped parameters in
        /// the order contexte, idConcept, idMasque. When idMasque is null it is still sent as a
        /// parameter, not left out.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            // Uses the same hook name as the two-argument overload, so BeforeCall and AfterCall
            // cannot tell which overload ran from the name alone.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____contexte = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            // Each nullable mask gets its own wrapper variable, filled on every attempt like the
            // others.
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idMasque = null;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Boxing an int? with no value gives null, so when idMasque is null,
                        // typeof(Nullable<int>) is the only type information in this wrapper. With
                        // a value such as 5, the boxed value is a plain int.
                        ____idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerAggregatPreferenceValeurContexteMasque", 
                                ____contexte, 
                                ____idConcept, 
                                ____idMasque)));
                        // Leaves the loop with the cast result. The counter is not reset, because
                        // it is local to this single method call.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Gets the retry count for this method call only. Each new call to the
                        // method starts again from 0.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows unchanged, so callers see the exception that the last
                            // attempt raised.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Reports the shared overload name, matching the BeforeCall above.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            // The result is a BusinessResult wrapping an AggregatPreferenceValeur of
            // CO_PrefRevision, as cast from CallMethod's return.
            return ____returnCallResult;
        }
        
        /// <summary>
        /// The overloads map to these operation names: (idConcept) to
        /// "ChargerSynthesePreferenceValeur", (idConcept, idMasque) to "...Masque", (contexte,
        /// idConcept) to "...Contexte", and (contexte, idConcept, idMasque) to "...ContexteMasque".
        /// This overload is the only one of the four whose operation name matches the C# name.
        /// Unlike the aggregate loaders, all four return a single CO_PrefRevision.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            // All four synthesis overloads report this same name to the hooks.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int ____tentativeCount = 0;
            // Only idConcept is sent. There is no contexte parameter in this overload.
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerSynthesePreferenceValeur", 
                                ____idConcept)));
                        // Exits after the single-parameter call has returned a result of the
                        // expected type.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Same retry decision as the other members. The count passed to
                        // OnExceptionCall starts at 0 for the first failure.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Pairs with the BeforeCall at the top of this overload.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Sends "ChargerSynthesePreferenceValeurMasque" with idConcept and idMasque, in that order
        /// and without a contexte.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idMasque = null;
            // Declared without a value and assigned only by a successful attempt.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The mask is wrapped on each attempt, with its declared type given as
                        // Nullable<int>.
                        ____idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerSynthesePreferenceValeurMasque", 
                                ____idConcept, 
                                ____idMasque)));
                        // Leaves the loop as soon as the masked call has returned.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // A true result retries the call. The parameter wrappers are then built
                        // again at the top of the try.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Propagates the failure once OnExceptionCall returns false.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs even when the rethrow above is taken.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Sends "ChargerSynthesePreferenceValeurContexte": the same arguments as the first
        /// aggregate overload, but under the synthesis operation name and with a single
        /// CO_PrefRevision as the result type.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____contexte = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            // The result type is the same as for the other synthesis overloads, so callers get the
            // same shape whichever overload they use.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // idConcept is wrapped after contexte. The order of the wrappers here sets
                        // the order of the arguments given to CallMethod.
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerSynthesePreferenceValeurContexte", 
                                ____contexte, 
                                ____idConcept)));
                        // Reached only after a successful call and cast.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Shares the retry rule with every other member of this class.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows without wrapping the exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Always runs before control returns to the caller.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// The fullest synthesis overload. It sends "ChargerSynthesePreferenceValeurContexteMasque"
        /// with contexte, idConcept and idMasque.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____contexte = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idMasque = null;
            // Holds the cast result of the last and successful attempt.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // When idMasque is null, the wrapper holds a null value with declared type
                        // Nullable<int>.
                        ____idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerSynthesePreferenceValeurContexteMasque", 
                                ____contexte, 
                                ____idConcept, 
                                ____idMasque)));
                        // The only normal exit from the loop.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // For example, if the first attempt throws and OnExceptionCall(ex, 0)
                        // returns true, the counter becomes 1 and the next failure passes 1.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Ends the retries with the current exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair for this overload.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            // Returned only after the finally block has completed.
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Sends "EnregistrerPreferenceValeur" with contexte, idConcept and the entity, and returns
        /// a non-generic BusinessResult that carries no payload type.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision entite) {
            // Both save overloads report this same name to the hooks.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____contexte = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____entite = null;
            // Cast to the non-generic BusinessResult. A result of any other type fails the cast
            // inside the try.
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The declared type is fixed as CO_PrefRevision, whatever the runtime type
                        // of entite.
                        ____entite = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "EnregistrerPreferenceValeur", 
                                ____contexte, 
                                ____idConcept, 
                                ____entite)));
                        // Leaves after the save call has returned its result.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // A save is retried under the same rule as a load. The same entite object
                        // is wrapped again for the repeated call.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows the failure of the last attempt.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after both successful and failed saves.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Sends "EnregistrerPreferenceValeurMasque" with the parameters in the order contexte,
        /// idConcept, idMasque, entite, which is also the order of the C# signature.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____contexte = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idConcept = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idMasque = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____entite = null;
            // Non-generic like the other save. Only success or failure information comes back.
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        ____idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        ____idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The entity is wrapped last, matching its place in the operation's
                        // parameter list.
                        ____entite = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "EnregistrerPreferenceValeurMasque", 
                                ____contexte, 
                                ____idConcept, 
                                ____idMasque, 
                                ____entite)));
                        // Exit after the masked save returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Passes the retry count so OnExceptionCall can stop after some number of
                        // retries. Nothing else in this method limits them.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Leaves the loop by exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Hook pair closed for the masked save.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            // The caller receives the service's BusinessResult as is.
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Sends "ChargerListePreferenceCompta" with only idCategorie. Its result is a List of
        /// PreferenceCompta typed by the TypeParametragePrefRevision enumeration, not
        /// CO_PrefRevision.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            int ____tentativeCount = 0;
            Lanlavik.ServiceModel.SingleChannelCallParameter ____idCategorie = null;
            // The whole generic list type must match for the cast to succeed.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Paramètres pour l'appel de la méthode
                        ____idCategorie = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);

                        // Effectuer l'appel
                        ____returnCallResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService), 
                                "ChargerListePreferenceCompta", 
                                ____idCategorie)));
                        // Exits with the list result.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Retries the list load while OnExceptionCall agrees.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Ends the method with the exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Pairs with the BeforeCall using the same name.
                this.AfterCall("ChargerListePreferenceCompta");
            }
            // Returned after AfterCall has run.
            return ____returnCallResult;
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using System.Collections;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    
    /// <summary>
    /// Implements ICaisseService by forwarding each call to InnerInterface, which comes from
    /// ServiceProxyBase&lt;ICaisseServiceDynamic_ForWCF&gt;. Unlike IPrefRevisionService_Proxy, it
    /// builds no parameter wrappers and uses no operation name strings: calls are typed and
    /// arguments pass through in the same order.
    /// </summary>
    public class CaisseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService {
        
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the context and the
        /// service provider to the base unchanged. How they are used is up to ServiceProxyBase.
        /// </summary>
        public CaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards caisseId, dossierId and domaineId in the same order. Here the hook name matches
        /// the interface method name.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> ChargerCaisseParId(System.Guid caisseId, System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerCaisseParId");
            int ____tentativeCount = 0;
            // Assigned only by a forwarded call that returns without throwing.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.ChargerCaisseParId(caisseId, dossierId, domaineId);
                        // No cast is needed here, because InnerInterface already returns the
                        // declared type.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Any exception from the forwarded call, whatever its kind, goes through
                        // the same retry decision.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows the forwarded call's exception unchanged.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs on both exits of the loop.
                this.AfterCall("ChargerCaisseParId");
            }
            // The inner result is returned unchanged.
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Loads the list for a dossierId and domaineId. The IList comes back exactly as
        /// InnerInterface returned it.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> ChargerListCaisse(System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerListCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.ChargerListCaisse(dossierId, domaineId);
                        // Exit once the forwarded list call returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // The retry count starts at 0 for each call of this method.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Ends retries for the list load.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair.
                this.AfterCall("ChargerListCaisse");
            }
            // Returned after AfterCall.
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards the caisse object and domaineId. On a retry the same caisse instance is passed
        /// again.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult AjouterCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse caisse, int domaineId) {
            this.BeforeCall("AjouterCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.AjouterCaisse(caisse, domaineId);
                        // Exit after the add returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // An add is retried under the same rule as a read.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows when OnExceptionCall returns false.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Always paired with the BeforeCall above.
                this.AfterCall("AjouterCaisse");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards a single ParametrageDuplicationCaisse object and returns a non-generic
        /// BusinessResult.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult DupliquerCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ParametrageDuplicationCaisse parametrage) {
            this.BeforeCall("DupliquerCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.DupliquerCaisse(parametrage);
                        // Exit after the duplication call returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // The same parametrage reference is reused on every retry.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows the last failure.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Hook pair closed for the duplication.
                this.AfterCall("DupliquerCaisse");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards two caisse lists (listeModif and listeSuppr) plus dossierId, domaineId and
        /// deviseParDefaut in the order of the signature. The same list instances are passed on
        /// every attempt.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult EnregistrerListeCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeSuppr, System.Guid dossierId, int domaineId, string deviseParDefaut) {
            this.BeforeCall("EnregistrerListeCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.EnregistrerListeCaisse(listeModif, listeSuppr, dossierId, domaineId, deviseParDefaut);
                        // Exit after the batch save returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // A retry of the batch save passes the same arguments again.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Stops retrying and propagates.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs whether the batch save succeeded or threw.
                this.AfterCall("EnregistrerListeCaisse");
            }
            // The inner BusinessResult is returned as received.
            return ____returnCallResult;
        }
    }
    
    /// <summary>
    /// The reverse of the adapter above: it implements ICaisseServiceDynamic_ForWCF by forwarding
    /// to the InnerInterface of StandardServiceStubBase&lt;ICaisseService&gt;. No constructor is
    /// declared, so C# supplies a public parameterless one, which compiles only if the base has an
    /// accessible parameterless constructor.
    /// </summary>
    public class CaisseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseServiceDynamic_ForWCF {
        
        /// <summary>
        /// Same forwarding of caisseId, dossierId and domaineId as the ICaisseService side, with
        /// the same hook name.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> ChargerCaisseParId(System.Guid caisseId, System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerCaisseParId");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.ChargerCaisseParId(caisseId, dossierId, domaineId);
                        // Exit once the ICaisseService implementation returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // This side also retries through OnExceptionCall, separately from any
                        // retries on the other adapter.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows the implementation's exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair on this side.
                this.AfterCall("ChargerCaisseParId");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards the list load to ICaisseService, with arguments in the same order.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> ChargerListCaisse(System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerListCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.ChargerListCaisse(dossierId, domaineId);
                        // Exit with the forwarded IList.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Counter increments only when a retry is granted.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Propagates once retries are declined.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after success or rethrow.
                this.AfterCall("ChargerListCaisse");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards the add with the same caisse instance and domaineId.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult AjouterCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse caisse, int domaineId) {
            this.BeforeCall("AjouterCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.AjouterCaisse(caisse, domaineId);
                        // Exit after the add returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Retries the add while OnExceptionCall returns true.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows the add's failure.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair for the add.
                this.AfterCall("AjouterCaisse");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards the duplication parameters unchanged.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult DupliquerCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ParametrageDuplicationCaisse parametrage) {
            this.BeforeCall("DupliquerCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.DupliquerCaisse(parametrage);
                        // Exit after duplication returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // The retry decision gets this method's own counter.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Ends retries and rethrows.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Always runs before leaving.
                this.AfterCall("DupliquerCaisse");
            }
            return ____returnCallResult;
        }
        
        /// <summary>
        /// Forwards both lists, the identifiers and the default currency string unchanged, in
        /// signature order.
        /// </summary>
        virtual public Lanlavik.Data.BusinessResult EnregistrerListeCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeSuppr, System.Guid dossierId, int domaineId, string deviseParDefaut) {
            this.BeforeCall("EnregistrerListeCaisse");
            int ____tentativeCount = 0;
            Lanlavik.Data.BusinessResult ____returnCallResult;
            try {
                while (true) {
                    try {
                        // Effectuer l'appel
                        ____returnCallResult = this.InnerInterface.EnregistrerListeCaisse(listeModif, listeSuppr, dossierId, domaineId, deviseParDefaut);
                        // Exit after the batch save returns.
                        break;
                    }
                    catch (System.Exception ____ex) {
                        // Retries under the same rule as every other forwarded call.
                        if (this.OnExceptionCall(____ex, ____tentativeCount)) {
                            ____tentativeCount = (____tentativeCount + 1);
                        }
                        else {
                            // Rethrows the last exception.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair for the batch save.
                this.AfterCall("EnregistrerListeCaisse");
            }
            // Returns the ICaisseService result unchanged.
            return ____returnCallResult;
        }
    }
}
