/*
 * Gives callers the IntegrerFichierDEX operation through two wrappers that share one call shape.
 * ElreNexIntegrationDEXService_Adapter hands each call to the InnerInterface of a base typed on
 * IElreNexIntegrationDEXService. IElreNexIntegrationDEXService_Proxy instead packs the three
 * arguments into SingleChannelCallParameter objects and sends them by operation name through
 * CallMethod. Both call BeforeCall once, retry while OnExceptionCall returns true, and call
 * AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture {
    
    
    /// <summary>
    /// Classe ElreNexIntegrationDEXService_Proxy
    /// </summary>
    public class ElreNexIntegrationDEXService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.IElreNexIntegrationDEXService>, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.IElreNexIntegrationDEXServiceDynamic_ForWCF {
        
        /// <summary>
        /// Returns whatever InnerInterface.IntegrerFichierDEX returns on the first attempt that
        /// does not throw, and passes the same three arguments on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.ElreNexRetourIntegrationDEX> IntegrerFichierDEX(System.Guid idTraitementTransaction, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, string cheminFichierDex) {
            // BeforeCall sits outside the retry loop, so it runs once per call to this method
            // however many attempts follow.
            this.BeforeCall("IntegrerFichierDEX");
            try {
                // compteur counts the retries already granted. Example: the first attempt throws
                // and OnExceptionCall(e, 0) returns true, so compteur becomes 1; the second
                // attempt throws, OnExceptionCall(e, 1) returns false, and that second exception
                // reaches the caller.
                int compteur = 0;
                // The loop has no bound of its own; it ends only by a successful return or by
                // OnExceptionCall refusing a retry.
                for (;;) {
                    try {
                        return this.InnerInterface.IntegrerFichierDEX(idTraitementTransaction, dossier, cheminFichierDex);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        // throw; rethrows the caught exception with its original stack trace
                        // instead of a new or wrapped one.
                        throw;
                    }
                }
            }
            finally {
                // Runs after the final attempt whether it returned or threw, so one AfterCall
                // matches the BeforeCall above.
                this.AfterCall("IntegrerFichierDEX");
            }
        }
    }
    
    /// <summary>
    /// Classe IElreNexIntegrationDEXService_Proxy
    /// </summary>
    public class IElreNexIntegrationDEXService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.IElreNexIntegrationDEXService {
        
        public IElreNexIntegrationDEXService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.ElreNexRetourIntegrationDEX> IntegrerFichierDEX(System.Guid idTraitementTransaction, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, string cheminFichierDex) {
            this.BeforeCall("IntegrerFichierDEX");
            try {
                int compteur = 0;
                for (;;) {
                    try {
                        // The parameters are built inside the try, so each retry creates new ones.
                        // Each boxes its value and records its declared type with the In modifier,
                        // so a null dossier or cheminFichierDex still carries its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter idTraitementTransaction_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(idTraitementTransaction)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossier_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(dossier)), typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter cheminFichierDex_Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(cheminFichierDex)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast is inside the try, so a result of another type throws
                        // InvalidCastException, which OnExceptionCall handles like a failed call.
                        // The array lists the arguments in the signature's order.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.ElreNexRetourIntegrationDEX>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.IElreNexIntegrationDEXService), "IntegrerFichierDEX", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        idTraitementTransaction_Parameter,
                                        dossier_Parameter,
                                        cheminFichierDex_Parameter})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, compteur)) {
                            compteur = (compteur + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerFichierDEX");
            }
        }
    }
}
