/*
 * Wraps the transfer service operations so that each call runs in the same bracket: BeforeCall, a
 * retry loop, then AfterCall in a finally block. ITransfPSServiceV1_Proxy packs each argument into
 * a SingleChannelCallParameter with its declared type and a direction modifier. It passes the
 * array, the interface type and the operation name as a string to CallMethod, then casts the
 * untyped result back. The two streaming adapters mirror each other: one exposes
 * ITransfPSStreamingService over an inner ITransfPSStreamingServiceDynamic_ForWCF, and the other
 * does the reverse, both passing arguments straight through. Whether a failed call is tried again
 * is left to OnExceptionCall in the base classes.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur {
    /// <summary>
    /// Implements ITransfPSServiceV1 by turning each typed method into a by-name call on the
    /// channel held by SingleChannelProxyBase. A new operation must repeat the pattern exactly: the
    /// string given to BeforeCall, CallMethod and AfterCall is the interface member name, and the
    /// argument array keeps the interface's parameter order.
    /// </summary>
    public class ITransfPSServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITransfPSServiceV1 {
        /// <summary>
        /// Passes the caller, service provider and client context unchanged to the base class; the
        /// proxy declares no fields of its own, so all per-call state lives in locals.
        /// </summary>
        public ITransfPSServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends only the context, so the argument array has one element; CallMethod returns
        /// object, and the cast restores the generic result type.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfertV1> FournirCaracteristiquesServeurCentral(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1) {
            // BeforeCall sits outside the retry loop, so it runs once per public call and not once
            // per attempt; the finally block below pairs it with exactly one AfterCall whether the
            // method returns or throws.
            this.BeforeCall("FournirCaracteristiquesServeurCentral");
            try {
                // i counts the failures so far in this call and is handed to OnExceptionCall, so
                // the base class can decide from the count when to stop; the first failure is
                // reported with 0.
                int i = 0;
                // The loop has no exit condition: the only ways out are the return inside the try
                // or the rethrow in the catch. Trace: attempt one throws, OnExceptionCall(ex, 0)
                // returns true, i becomes 1 and the body runs again; if attempt two throws and
                // OnExceptionCall(ex, 1) returns false, the exception leaves the method and
                // AfterCall runs once.
                for (; (true == true); ) {
                    try {
                        // The wrapper is rebuilt inside the try on every attempt, so a retry
                        // starts from a fresh wrapper around the original argument. The declared
                        // type is given explicitly rather than read from the value, so the wrapper
                        // has a type even when contextV1 is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast runs inside the try, so an InvalidCastException from an
                        // unexpected result object goes through OnExceptionCall just like a
                        // channel failure, and may lead to another attempt.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfertV1>)(this.CallMethod(typeof(ITransfPSServiceV1), "FournirCaracteristiquesServeurCentral", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value})));
                    }
                    catch (System.Exception exception) {
                        // True means try again with the next attempt number; any other answer
                        // sends the exception on to the caller.
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see where the call failed rather than this line.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Uses the same name as BeforeCall, so the two notifications for one call carry
                // matching names.
                this.AfterCall("FournirCaracteristiquesServeurCentral");
            }
        }
        
        /// <summary>
        /// Two-argument form of the lookup above: the context and the parameter object travel as
        /// two wrappers, in the interface's parameter order.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfertV1> FournirCaracteristiquesServeur(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.FournirCaracteristiquesServeurParamV1 param) {
            this.BeforeCall("FournirCaracteristiquesServeur");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Both wrappers use the None modifier, so the call only sends these values
                        // and nothing is read back from them afterwards.
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@param, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.FournirCaracteristiquesServeurParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfertV1>)(this.CallMethod(typeof(ITransfPSServiceV1), "FournirCaracteristiquesServeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        // The attempt number grows only when a retry is granted, so successive
                        // failures within one call are reported as 0, 1, 2 and so on.
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FournirCaracteristiquesServeur");
            }
        }
        
        /// <summary>
        /// The server is named by a plain string; it is wrapped with typeof(string), so a null name
        /// still goes out as a typed parameter.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfertV1> ChargerParametrageServeurTransfert(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, string nomServeur) {
            this.BeforeCall("ChargerParametrageServeurTransfert");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@nomServeur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name passed here is the only link to the remote member; it
                        // is not checked against ITransfPSServiceV1 here, so a typo would surface
                        // only when the call runs.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfertV1>)(this.CallMethod(typeof(ITransfPSServiceV1), "ChargerParametrageServeurTransfert", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParametrageServeurTransfert");
            }
        }
        
        /// <summary>
        /// The payload is a dictionary keyed by string. The cast names the exact generic type, so a
        /// result built with a different key or value type would fail the cast and go through
        /// OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.CaracteristiquesServeurV1>> FournirServeursAffectationDossiers(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.FournirServeursAffectationDossiersParamV1 param) {
            this.BeforeCall("FournirServeursAffectationDossiers");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@param, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.FournirServeursAffectationDossiersParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Same shape as the lookups above: two wrappers, one CallMethod, one cast,
                        // all inside the try so any failure reaches the retry decision.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.CaracteristiquesServeurV1>>)(this.CallMethod(typeof(ITransfPSServiceV1), "FournirServeursAffectationDossiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FournirServeursAffectationDossiers");
            }
        }
        
        /// <summary>
        /// Fetches a list of history entries for one update identifier, passed as a string; the
        /// list arrives inside the generic result and is not copied or checked here.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<HistoMiseAJourV1>> ChargerListeHistoriqueMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, string idMiseAJour) {
            this.BeforeCall("ChargerListeHistoriqueMiseAJour");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@idMiseAJour, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // An empty list and a null payload are both passed back to the caller as
                        // returned; this method does not inspect the contents.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<HistoMiseAJourV1>>)(this.CallMethod(typeof(ITransfPSServiceV1), "ChargerListeHistoriqueMiseAJour", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeHistoriqueMiseAJour");
            }
        }
        
        /// <summary>
        /// The only operation here with an out parameter: besides the string result, typePoste is
        /// filled from the wrapper after the call returns.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<string> ObtientNomEtTypePosteCourant(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, out int typePoste) {
            this.BeforeCall("ObtientNomEtTypePosteCourant");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // C# forbids reading an out parameter before it is assigned, and the next
                        // lines read typePoste to build the wrapper, so it is set to 0 first; this
                        // also resets it at the start of every attempt.
                        typePoste = 0;
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out modifier marks this wrapper as an output slot; it holds the
                        // initial 0 until CallMethod puts the returned value into Value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@typePoste, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is kept in a local instead of being returned at once, because
                        // typePoste has to be copied out of the wrapper before the method returns.
                        object result = this.CallMethod(typeof(ITransfPSServiceV1), "ObtientNomEtTypePosteCourant", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1});
                        // Unboxes the value left in the wrapper; if it is null or not a boxed int
                        // the unboxing throws inside the try, and that exception goes to
                        // OnExceptionCall like any other failure.
                        typePoste = ((int)(value1.Value));
                        // The result cast comes after typePoste is set, so on success the caller
                        // sees both values from the same attempt.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<string>)(result));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the out parameter has been assigned on success; on the throw path the
                // out value does not reach the caller.
                this.AfterCall("ObtientNomEtTypePosteCourant");
            }
        }
        
        /// <summary>
        /// parametre is sent as given; on a retry the same request object is wrapped again, so
        /// anything in it is resent unchanged.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<MiseAJourV1>> FournirListeMisesAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, ListeMiseAJourParamV1 parametre) {
            this.BeforeCall("FournirListeMisesAJour");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@parametre, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ListeMiseAJourParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list comes back inside the generic result; as in the other methods,
                        // a wrong result type is caught by the same catch block.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<MiseAJourV1>>)(this.CallMethod(typeof(ITransfPSServiceV1), "FournirListeMisesAJour", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FournirListeMisesAJour");
            }
        }
        
        /// <summary>
        /// Returns the non-generic SimpleBusinessResultV2, as do the three operations below, so the
        /// cast targets the non-generic class and the result carries no payload.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 VerifierExistenceServeurParametre(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, string nomServeur) {
            this.BeforeCall("VerifierExistenceServeurParametre");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@nomServeur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The outcome of the check is carried by the returned result object; this
                        // method adds nothing to it.
                        return ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(ITransfPSServiceV1), "VerifierExistenceServeurParametre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierExistenceServeurParametre");
            }
        }
        
        /// <summary>
        /// Sends one MiseAJourV1 object, typed with its full namespace in the wrapper; the reply is
        /// the non-generic result.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 FinReceptionMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, MiseAJourV1 miseAJour) {
            this.BeforeCall("FinReceptionMiseAJour");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@miseAJour, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJourV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // As elsewhere, a retry after a failure sends the same miseAJour object
                        // again, so the operation may reach the remote side more than once if the
                        // first attempt failed after delivery.
                        return ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(ITransfPSServiceV1), "FinReceptionMiseAJour", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FinReceptionMiseAJour");
            }
        }
        
        /// <summary>
        /// Sends one history entry; the wrapper carries HistoMiseAJourV1 as its declared type.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 MajHistoriqueMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, HistoMiseAJourV1 histoMiseAJour) {
            this.BeforeCall("MajHistoriqueMiseAJour");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@histoMiseAJour, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJourV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Same by-name call and cast as the neighbouring methods; only the
                        // operation name and argument differ.
                        return ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(ITransfPSServiceV1), "MajHistoriqueMiseAJour", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MajHistoriqueMiseAJour");
            }
        }
        
        /// <summary>
        /// Sends the whole list as one parameter typed List&lt;MiseAJourV1&gt;; the list reference
        /// is wrapped, not its elements one by one.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 ModifierListeMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, System.Collections.Generic.List<MiseAJourV1> listeMisesAJour) {
            this.BeforeCall("ModifierListeMiseAJour");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter value = new Lanlavik.ServiceModel.SingleChannelCallParameter(@contextV1, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter value1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(@listeMisesAJour, typeof(System.Collections.Generic.List<MiseAJourV1>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // An empty or null list is passed on as given; any check on its contents
                        // is left to the receiving side.
                        return ((Lanlavik.Data.SimpleBusinessResultV2)(this.CallMethod(typeof(ITransfPSServiceV1), "ModifierListeMiseAJour", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                value,
                                value1})));
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Last use of this proxy's bracket: BeforeCall, the loop and AfterCall appear in
                // all eleven operations, each with its own name string.
                this.AfterCall("ModifierListeMiseAJour");
            }
        }
    }

    /// <summary>
    /// Exposes ITransfPSStreamingService while forwarding each call to InnerInterface, which
    /// ServiceProxyBase types as ITransfPSStreamingServiceDynamic_ForWCF. Unlike the single-channel
    /// proxy, arguments are not wrapped or named: the interface method is called directly and its
    /// typed result returned without a cast.
    /// </summary>
    public class TransfPSStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITransfPSStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSStreamingService {
        /// <summary>
        /// The endpoint configuration name, the WCF configuration file path, the context and the
        /// service provider are all passed unchanged to ServiceProxyBase.
        /// </summary>
        public TransfPSStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Same bracket as the proxy above: BeforeCall once, a loop that retries while
        /// OnExceptionCall allows it, and AfterCall in the finally block.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourEnvoiDossierStream EnvoiDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiDossierStream parametresEnvoiDossierStream) {
            this.BeforeCall("EnvoiDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // A retry passes the same parametresEnvoiDossierStream object again, in
                        // whatever state the failed attempt left it.
                        return this.InnerInterface.EnvoiDossier(parametresEnvoiDossierStream);
                    }
                    catch (System.Exception exception) {
                        // The attempt counter works as in the proxy: failures are reported as 0,
                        // 1, 2 until OnExceptionCall returns false.
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoiDossier");
            }
        }
        
        /// <summary>
        /// Forwards the reception call; the parameter is named parametersReceptionDossierStream and
        /// is passed through unchanged.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionDossierStream ReceptionDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionDossierStream parametersReceptionDossierStream) {
            this.BeforeCall("ReceptionDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // The typed result from the inner interface is returned as is, so there is
                        // no cast that could fail here.
                        return this.InnerInterface.ReceptionDossier(parametersReceptionDossierStream);
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionDossier");
            }
        }
        
        /// <summary>
        /// Returns ResponseBase from the streaming namespace, the type the inner interface method
        /// declares.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnvoiDmdTvxDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiDmdTvxDossier parametresEnvoiDmdTvxDossierStream) {
            this.BeforeCall("EnvoiDmdTvxDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // Forwarded directly; any exception thrown by the inner call goes through
                        // the same retry decision as the other methods.
                        return this.InnerInterface.EnvoiDmdTvxDossier(parametresEnvoiDmdTvxDossierStream);
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoiDmdTvxDossier");
            }
        }
        
        /// <summary>
        /// The method name string given to BeforeCall and AfterCall matches the member name
        /// IntegrerDmdTrvDossier exactly, so the two stay paired.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerDmdTrvDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresIntegrationDmdTvxDossier parametresIntegrationDmdTvxDossierStream) {
            this.BeforeCall("IntegrerDmdTrvDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // Passes parametresIntegrationDmdTvxDossierStream straight through and
                        // returns the inner result unchanged.
                        return this.InnerInterface.IntegrerDmdTrvDossier(parametresIntegrationDmdTvxDossierStream);
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerDmdTrvDossier");
            }
        }
    }

    /// <summary>
    /// Mirror of the adapter above: implements ITransfPSStreamingServiceDynamic_ForWCF and forwards
    /// each call to an inner ITransfPSStreamingService held by StandardServiceStubBase. No
    /// constructor is declared, so instances use the implicit parameterless one. Each method keeps
    /// the same name, parameter and result in both adapters, so a change to one interface must be
    /// mirrored in both.
    /// </summary>
    public class TransfPSStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSStreamingService>, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// Same bracket and retry loop as the adapter above, here with StandardServiceStubBase
        /// supplying BeforeCall, OnExceptionCall and AfterCall.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourEnvoiDossierStream EnvoiDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiDossierStream parametresEnvoiDossierStream) {
            this.BeforeCall("EnvoiDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        // InnerInterface is typed as ITransfPSStreamingService in this class, the
                        // reverse of the adapter above.
                        return this.InnerInterface.EnvoiDossier(parametresEnvoiDossierStream);
                    }
                    catch (System.Exception exception) {
                        // A true answer repeats the inner call with the same parameter object;
                        // false rethrows with the original stack trace.
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoiDossier");
            }
        }
        
        /// <summary>
        /// Forwards reception to the inner service and returns its typed result without a cast.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionDossierStream ReceptionDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionDossierStream parametersReceptionDossierStream) {
            this.BeforeCall("ReceptionDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        return this.InnerInterface.ReceptionDossier(parametersReceptionDossierStream);
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionDossier");
            }
        }
        
        /// <summary>
        /// The result is the ResponseBase returned by the inner service, passed back unchanged.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnvoiDmdTvxDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiDmdTvxDossier parametresEnvoiDmdTvxDossierStream) {
            this.BeforeCall("EnvoiDmdTvxDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        return this.InnerInterface.EnvoiDmdTvxDossier(parametresEnvoiDmdTvxDossierStream);
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoiDmdTvxDossier");
            }
        }
        
        /// <summary>
        /// Last forwarding method; like the others it calls AfterCall exactly once whether the
        /// inner call returns or the final failure is rethrown.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerDmdTrvDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresIntegrationDmdTvxDossier parametresIntegrationDmdTvxDossierStream) {
            this.BeforeCall("IntegrerDmdTrvDossier");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        return this.InnerInterface.IntegrerDmdTrvDossier(parametresIntegrationDmdTvxDossierStream);
                    }
                    catch (System.Exception exception) {
                        if ((this.OnExceptionCall(exception, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerDmdTrvDossier");
            }
        }
    }
}
