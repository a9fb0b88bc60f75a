/*
 * Provides three classes around IEchangesParametrageGEService, whose two operations each take a
 * ContexteEchangeBasique plus a Guid and return BusinessResult<ParametreRetourEchangeBasique>. The
 * operations differ in their context type: Sauvegarder uses the generic arguments in the order SQL
 * provider, file provider, DefinitionEchangeParametrageGE, while Remonter uses file provider, SQL
 * provider, definition. EchangesParametrageGEServiceDynamic_ForWCF_Adapter and
 * EchangesParametrageGEService_Adapter forward each call between the service interface and its
 * _ForWCF counterpart through InnerInterface. IEchangesParametrageGEService_Proxy packs the
 * arguments into typed parameters for CallMethod. Each method brackets its work with BeforeCall
 * and a finally AfterCall, and repeats the call while OnExceptionCall returns true.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE {
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Implements the service interface over a ServiceProxyBase typed on the _ForWCF interface.
    /// Each method forwards its context and identifier to InnerInterface unchanged.
    /// </summary>
    public class EchangesParametrageGEServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEchangesParametrageGEServiceDynamic_ForWCF>, IEchangesParametrageGEService, IServiceBase {
        
        /// <summary>
        /// All four arguments go to ServiceProxyBase, and this class keeps no fields.
        /// </summary>
        public EchangesParametrageGEServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The context's first two generic arguments are ordered SQL provider then file provider.
        /// This order has to match the interface signature exactly, since the Remonter method below
        /// uses the reverse order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement) {
            // Called once before the first attempt, not on retries.
            this.BeforeCall("SauvegarderEchangesParametrageGE");
            int num = 0;
            try {
                // The body runs again only when OnExceptionCall approves a retry. Otherwise the
                // method returns the inner result or rethrows.
                for (; ; num++) {
                    try {
                        return this.InnerInterface.SauvegarderEchangesParametrageGE(contexte, identifiantTraitement);
                    }
                    catch (System.Exception ex) {
                        // On a retry the same contexte and identifiantTraitement are sent again,
                        // and num tells OnExceptionCall how many failures came before this one.
                        if (this.OnExceptionCall(ex, num)) {
                            continue;
                        }
                        // Rethrows the caught exception unchanged, keeping its stack trace.
                        throw;
                    }
                }
            }
            finally {
                // Runs once per call, after the last attempt, whether it succeeded or threw.
                this.AfterCall("SauvegarderEchangesParametrageGE");
            }
        }
        
        /// <summary>
        /// Same wrapper as SauvegarderEchangesParametrageGE. The difference is the context type,
        /// whose first two generic arguments are reversed: file provider, then SQL provider.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RemonterSauvegardeEchangesParametrageGE");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // The inner call receives the reversed-order context exactly as typed in
                        // the signature.
                        return this.InnerInterface.RemonterSauvegardeEchangesParametrageGE(contexte, identifiantTraitement);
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
                this.AfterCall("RemonterSauvegardeEchangesParametrageGE");
            }
        }
    }
    
    /// <summary>
    /// Mirror of the adapter above: it implements the _ForWCF interface and forwards to a
    /// StandardServiceStubBase typed on IEchangesParametrageGEService, with no constructor of its
    /// own.
    /// </summary>
    public class EchangesParametrageGEService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEchangesParametrageGEService>, IEchangesParametrageGEServiceDynamic_ForWCF {
        
        /// <summary>
        /// Its signature copies the SQL-then-file context order of the service interface, so the
        /// forwarded call type-checks without conversion.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("SauvegarderEchangesParametrageGE");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // Forwards both arguments unchanged. A failure goes through the same retry
                        // decision as in the other classes.
                        return this.InnerInterface.SauvegarderEchangesParametrageGE(contexte, identifiantTraitement);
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
                this.AfterCall("SauvegarderEchangesParametrageGE");
            }
        }
        
        /// <summary>
        /// Uses the file-then-SQL context order of the Remonter operation, matching the service
        /// interface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RemonterSauvegardeEchangesParametrageGE");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        return this.InnerInterface.RemonterSauvegardeEchangesParametrageGE(contexte, identifiantTraitement);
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
                this.AfterCall("RemonterSauvegardeEchangesParametrageGE");
            }
        }
    }
    
    /// <summary>
    /// Client implementation that sends both operations through SingleChannelProxyBase.CallMethod.
    /// The closed generic context type is passed explicitly with each argument.
    /// </summary>
    public class IEchangesParametrageGEService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IEchangesParametrageGEService, IServiceBase {
        
        public IEchangesParametrageGEService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Each attempt rebuilds a two-element array: the context first, then
        /// identifiantTraitement, in signature order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("SauvegarderEchangesParametrageGE");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // The typeof spells out the full closed generic type with its
                        // SQL-then-file order, so the declared type is carried even when contexte
                        // is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, DefinitionEchangeParametrageGE>), SingleChannelCallParameterModifier.None),
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.None)};
                        // The literal name must match the method's name. The cast to the generic
                        // BusinessResult is inside the try, so a mismatched return type is also
                        // passed to OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique>)(this.CallMethod(typeof(IEchangesParametrageGEService), "SauvegarderEchangesParametrageGE", parameters)));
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
                this.AfterCall("SauvegarderEchangesParametrageGE");
            }
        }
        
        /// <summary>
        /// Same dispatch as SauvegarderEchangesParametrageGE, except for the context type and the
        /// method name string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RemonterSauvegardeEchangesParametrageGE");
            int num = 0;
            try {
                for (; ; num++) {
                    try {
                        // This typeof uses the file-then-SQL order. Copying the parameter array
                        // from the Sauvegarder method without swapping the first two generic
                        // arguments would declare the wrong type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE>), SingleChannelCallParameterModifier.None),
                                new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), SingleChannelCallParameterModifier.None)};
                        // The result is cast to the same
                        // BusinessResult<ParametreRetourEchangeBasique> type as the other
                        // operation. Only the name string and the declared context type tell the
                        // two dispatches apart.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique>)(this.CallMethod(typeof(IEchangesParametrageGEService), "RemonterSauvegardeEchangesParametrageGE", parameters)));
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
                // Ends the bracket opened by BeforeCall, once per public call, however many
                // attempts ran.
                this.AfterCall("RemonterSauvegardeEchangesParametrageGE");
            }
        }
    }
}
