/*
 * Wraps the single ChargerContexte operation, which takes a dossier identifier and a
 * ContexteTravailEdition and returns a BusinessResult of DonneeParamCTX. The adapter exposes the
 * _ForWCF contract over a stub typed by IDPContexteService and forwards to InnerInterface. The
 * proxy packs both arguments for CallMethod over one channel. Both bracket the work with
 * BeforeCall and AfterCall and retry while OnExceptionCall allows it.
 */
namespace Lanlavik.Compta.Common.GestionContexte {
    
    
    // Adaptateur pour l'interface IDPContexteService
    public class DPContexteService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.GestionContexte.IDPContexteService>, Lanlavik.Compta.Common.GestionContexte.IDPContexteServiceDynamic_ForWCF {
        
        /// <summary>
        /// Passes idDossier and contexte to InnerInterface unchanged, with no null check on
        /// contexte here. The exception is rethrown as soon as OnExceptionCall returns false for
        /// the current attempt index.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTX> ChargerContexte(System.Guid idDossier, Lanlavik.Compta.Common.DonneeParametrees.ContexteTravailEdition contexte) {
            this.BeforeCall("ChargerContexte");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        return this.InnerInterface.ChargerContexte(idDossier, contexte);
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerContexte");
            }
        }
    }
    
    // Proxy pour l'interface IDPContexteService défini dans le contrat de service IDPContexteService
    public class IDPContexteService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.GestionContexte.IDPContexteService {
        
        public IDPContexteService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTX> ChargerContexte(System.Guid idDossier, Lanlavik.Compta.Common.DonneeParametrees.ContexteTravailEdition contexte) {
            this.BeforeCall("ChargerContexte");
            try {
                for (int i = 0; ; i = (i + 1)) {
                    try {
                        // Arguments are wrapped in signature order, idDossier first and then
                        // contexte, each tagged with its declared type and modifier None. That
                        // order, together with the name string, is what CallMethod receives to
                        // identify the operation.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.DonneeParametrees.ContexteTravailEdition), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast to the generic BusinessResult of DonneeParamCTX happens inside
                        // the try, so a result of another type raises InvalidCastException, which
                        // also passes through OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTX>)(this.CallMethod(typeof(Lanlavik.Compta.Common.GestionContexte.IDPContexteService), "ChargerContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param0,
                                    param1})));
                    }
                    catch (System.Exception ex) {
                        if ((this.OnExceptionCall(ex, i) == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerContexte");
            }
        }
    }
}
