/*
 * Gives client access to the web-transfer preference service over a single channel. Each interface
 * method packs its arguments into SingleChannelCallParameter objects, each holding the value, its
 * declared type and no modifier. It then hands them to CallMethod together with the service
 * interface type and an operation name. Overloads that share a C# name are told apart only by that
 * operation string, which gains a Contexte and/or Masque suffix depending on the arguments
 * supplied. BeforeCall and AfterCall, however, receive the plain C# name. The untyped result of
 * CallMethod is cast back to the declared return type. The same attempt loop as the other service
 * proxies sits around each call, driven by OnExceptionCall.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences {
    
    
    /// <summary>
    /// Gets CallMethod and the call hooks from SingleChannelProxyBase. It holds no state of its own
    /// beyond what the constructor hands to the base class.
    /// </summary>
    public class IWebTransfertPrefService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IWebTransfertPrefService {
        
        /// <summary>
        /// Forwards the caller, service provider and client context to the base class. The caller
        /// is what the base class presumably uses to dispatch each CallMethod.
        /// </summary>
        public IWebTransfertPrefService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Maps the two-argument overload to the operation ChargerAggregatPreferenceValeurContexte.
        /// The overload with idMasque uses a different operation name, so the two never collide on
        /// the channel.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefWebTransf>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        // The parameter wrappers are built inside the inner try, so every attempt
                        // creates fresh wrappers from the same argument values. Each wrapper
                        // records the declared parameter type, not the runtime type of the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod returns an untyped object that is cast to the declared
                        // BusinessResult type. A result of another type raises
                        // InvalidCastException inside the try, so that exception also goes through
                        // OnExceptionCall and may trigger another attempt.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefWebTransf>> ret = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefWebTransf>>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerAggregatPreferenceValeurContexte", contexteCallParameter, idConceptCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        // Decides on a retry from the exception and the zero-based attempt index.
                        // The first failure is reported with attempt 0.
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Uses the same hook name as the three-argument overload, so BeforeCall and
                // AfterCall cannot tell the two overloads apart. Only the operation string passed
                // to CallMethod differs.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Adds the optional mask id and targets ChargerAggregatPreferenceValeurContexteMasque.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefWebTransf>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The type is given as Nullable<int> rather than read from the value. A
                        // null idMasque therefore still travels with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefWebTransf>> ret = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefWebTransf>>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerAggregatPreferenceValeurContexteMasque", contexteCallParameter, idConceptCallParameter, idMasqueCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Takes only the concept id. It is the one overload of this name whose operation string
        /// has no suffix.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(string idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name equals the method name here. Giving this overload a
                        // suffix would break the name-based mapping to the service side.
                        Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ret = ((Lanlavik.Data.BusinessResult<CO_PrefWebTransf>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerSynthesePreferenceValeur", idConceptCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Targets the Masque operation. The arguments are the concept id and an optional mask id,
        /// in that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(string idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Arguments are passed in the order idConcept, idMasque. That order has to
                        // match the parameter order of the operation named here.
                        Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ret = ((Lanlavik.Data.BusinessResult<CO_PrefWebTransf>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerSynthesePreferenceValeurMasque", idConceptCallParameter, idMasqueCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Targets the Contexte operation with the context first and the concept id second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Same pairing of name and arguments as the aggregate loader's
                        // two-argument overload, but it casts to a BusinessResult of the plain
                        // preference value.
                        Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ret = ((Lanlavik.Data.BusinessResult<CO_PrefWebTransf>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerSynthesePreferenceValeurContexte", contexteCallParameter, idConceptCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Takes all three arguments and so uses the ContexteMasque suffix.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Sends three wrappers in the order context, concept id, mask id.
                        Lanlavik.Data.BusinessResult<CO_PrefWebTransf> ret = ((Lanlavik.Data.BusinessResult<CO_PrefWebTransf>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerSynthesePreferenceValeurContexteMasque", contexteCallParameter, idConceptCallParameter, idMasqueCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Saves a preference value for a context and concept, with no mask, through the operation
        /// named after the method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, CO_PrefWebTransf entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The entity is wrapped with its declared type, so a null entity is still
                        // sent with that type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter entiteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(CO_PrefWebTransf), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Returns a non-generic BusinessResult, so the caller gets the outcome of
                        // the save and no data.
                        Lanlavik.Data.BusinessResult ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IWebTransfertPrefService), "EnregistrerPreferenceValeur", contexteCallParameter, idConceptCallParameter, entiteCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// The overload with a mask targets EnregistrerPreferenceValeurMasque. The entity comes
        /// last, after the optional mask id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque, CO_PrefWebTransf entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter entiteCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(CO_PrefWebTransf), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Four wrappers are sent in the order context, concept id, mask id,
                        // entity, which follows the C# parameter order.
                        Lanlavik.Data.BusinessResult ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IWebTransfertPrefService), "EnregistrerPreferenceValeurMasque", contexteCallParameter, idConceptCallParameter, idMasqueCallParameter, entiteCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Returns the context itself rather than a BusinessResult. Failures therefore reach the
        /// caller only as exceptions, after OnExceptionCall declines a retry.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(string idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ObtenirContexte");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast assumes the channel hands back a ContextePreference for this
                        // operation. A result of another type throws inside the try and goes
                        // through the retry decision.
                        Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ret = ((Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference)(this.CallMethod(typeof(IWebTransfertPrefService), "ObtenirContexte", idConceptCallParameter, idMasqueCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirContexte");
            }
        }
        
        /// <summary>
        /// Lists the preferences of one category, identified by a Guid. Its element type is
        /// PreferenceCompta of PrefWebTranfert, which differs from the value type the other methods
        /// use.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<PrefWebTranfert>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            int attempt = 0;
            try {
                for (; true; attempt = (attempt + 1)) {
                    try {
                        // The Guid is a value type, so it is boxed into the wrapper with
                        // typeof(System.Guid) as its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter idCategorieCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Casts to a BusinessResult holding a list. The operation name is the same
                        // as the method name because this method has no overloads.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<PrefWebTranfert>>> ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<PrefWebTranfert>>>)(this.CallMethod(typeof(IWebTransfertPrefService), "ChargerListePreferenceCompta", idCategorieCallParameter)));
                        return ret;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
