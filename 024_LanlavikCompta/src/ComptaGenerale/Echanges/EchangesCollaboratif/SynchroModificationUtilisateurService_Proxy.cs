/*
 * Wraps the three operations of ISynchroModificationUtilisateurService in two interchangeable call
 * paths. SynchroModificationUtilisateurService_Adapter exposes the _ForWCF interface by forwarding
 * each call, arguments unchanged, to InnerInterface. ISynchroModificationUtilisateurService_Proxy
 * implements the service interface itself by packing the arguments into typed parameters and
 * dispatching them through CallMethod by interface type and method name. Both use the same bracket
 * around every call: BeforeCall once, a loop that repeats the call while OnExceptionCall returns
 * true, and AfterCall once in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Adds no conversion of arguments or results; its only work is to bracket each forwarded call
    /// and to retry it.
    /// </summary>
    public class SynchroModificationUtilisateurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ISynchroModificationUtilisateurService>, ISynchroModificationUtilisateurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Returns exactly what the inner call returns. An exception from that call either leads to
        /// another identical call or propagates, as OnExceptionCall decides.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerModificationUtilisateur(int domaineId, System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur typesDonneesModifiees) {
            // Runs once per public call, before the first attempt, so retries inside the loop do
            // not repeat it.
            this.BeforeCall("EnregistrerModificationUtilisateur");
            // Counts failed attempts so far. It is 0 when the first failure is reported, and the
            // for-increment raises it only when a retry is taken.
            int num = 0;
            try {
                // The loop has no exit condition of its own and ends only by returning or
                // rethrowing. Example: the first call throws, OnExceptionCall(ex, 0) returns true,
                // num becomes 1 and the call repeats; if that call throws and OnExceptionCall(ex,
                // 1) returns false, the second exception propagates.
                for (; ; num++) {
                    try {
                        return this.InnerInterface.EnregistrerModificationUtilisateur(domaineId, utilisateurId, typesDonneesModifiees);
                    }
                    catch (System.Exception ex) {
                        // A true result means the call is retried with the same arguments, and the
                        // caught exception is dropped.
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        // A bare throw keeps the original stack trace, so the caller sees where
                        // the inner failure happened.
                        throw;
                    }
                }
            }
            finally {
                // Runs exactly once whether the call returned at once, was retried several times
                // or threw, which pairs it with the single BeforeCall.
                this.AfterCall("EnregistrerModificationUtilisateur");
            }
        }
        
        /// <summary>
        /// Follows the same pattern. The payload, a dictionary keyed by user Guid with
        /// TypeDonneeModifieeUtilisateur values, is passed back as returned.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur>> LireListeModificationsUtilisateurs(int domaineId) {
            this.BeforeCall("LireListeModificationsUtilisateurs");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.LireListeModificationsUtilisateurs(domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("LireListeModificationsUtilisateurs");
            }
        }
        
        /// <summary>
        /// The list reference is handed on as it is, so a retry sends the same list instance again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFlagsModificationsUtilisateurs(int domaineId, System.Collections.Generic.List<System.Guid> listeUtilisateursId) {
            this.BeforeCall("SupprimerFlagsModificationsUtilisateurs");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.SupprimerFlagsModificationsUtilisateurs(domaineId, listeUtilisateursId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerFlagsModificationsUtilisateurs");
            }
        }
    }
    
    /// <summary>
    /// Turns each interface method into a CallMethod dispatch on the single-channel base instead of
    /// a direct object call.
    /// </summary>
    public class ISynchroModificationUtilisateurService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ISynchroModificationUtilisateurService, IServiceBase {
        
        /// <summary>
        /// All three dependencies go straight to SingleChannelProxyBase, and this class keeps no
        /// fields of its own.
        /// </summary>
        public ISynchroModificationUtilisateurService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerModificationUtilisateur(int domaineId, System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur typesDonneesModifiees) {
            this.BeforeCall("EnregistrerModificationUtilisateur");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // The array is rebuilt on every attempt. Each entry pairs a value with its
                        // declared type taken from the signature, not from the value's runtime
                        // type, and the entries follow the method's parameter order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None),
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(typesDonneesModifiees, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur), SingleChannelCallParameterModifier.None)};
                        // The target is named by the interface type and a literal method name, so
                        // that string has to change with any rename. The cast sits inside the try,
                        // so an InvalidCastException from an unexpected return type also passes
                        // through OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISynchroModificationUtilisateurService), "EnregistrerModificationUtilisateur", parameters)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerModificationUtilisateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur>> LireListeModificationsUtilisateurs(int domaineId) {
            this.BeforeCall("LireListeModificationsUtilisateurs");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None)};
                        // The cast target is the full generic result type. A returned object of
                        // any other type fails here and enters the retry decision like a transport
                        // error.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur>>)(this.CallMethod(typeof(ISynchroModificationUtilisateurService), "LireListeModificationsUtilisateurs", parameters)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("LireListeModificationsUtilisateurs");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerFlagsModificationsUtilisateurs(int domaineId, System.Collections.Generic.List<System.Guid> listeUtilisateursId) {
            this.BeforeCall("SupprimerFlagsModificationsUtilisateurs");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // The parameter's type is fixed as List<Guid> from the signature, so it is
                        // known even when listeUtilisateursId is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None),
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(listeUtilisateursId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None)};
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISynchroModificationUtilisateurService), "SupprimerFlagsModificationsUtilisateurs", parameters)));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerFlagsModificationsUtilisateurs");
            }
        }
    }
}
