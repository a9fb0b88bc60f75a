/*
 * Sends the two IGEMigrationValeurDicoHistoriqueService operations over a single channel. Each
 * method wraps its argument with its declared type and calls the inherited CallMethod with the
 * interface type and the operation name as a string. Both methods follow one sequence: BeforeCall
 * once, then an attempt loop, then AfterCall once in a finally block. A failed attempt is repeated
 * only while the inherited OnExceptionCall returns true, given the exception and the number of
 * earlier failures; otherwise the original exception propagates. The proxy declares no fields, so
 * all channel and context state lives in the base class that the constructor feeds.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Description;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    
    
    /// <summary>
    /// Proxy à canal unique du service <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEMigrationValeurDicoHistoriqueService"/>.
    /// </summary>
    public class IGEMigrationValeurDicoHistoriqueService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEMigrationValeurDicoHistoriqueService {
        
        public IGEMigrationValeurDicoHistoriqueService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Méthode EnregistrerListeGEMigrationValeurDicoHistoriqueService.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeGEMigrationValeurDicoHistoriqueService(System.Collections.Generic.List<GEMigrationValeurDicoHistorique> listGEMigrationValeurDicoHistorique) {
            // Called once per invocation, before any attempt, so retries never repeat it; its
            // counterpart AfterCall sits in the finally block and also runs once.
            this.BeforeCall("EnregistrerListeGEMigrationValeurDicoHistoriqueService");
            // Zero-based failure count handed to OnExceptionCall: the first failure is reported as
            // 0 and the second as 1. Any cap on retries lives in that method, since the loop
            // itself has no bound.
            int i = 0;
            Lanlavik.Data.BusinessResult retour;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(listGEMigrationValeurDicoHistorique, typeof(System.Collections.Generic.List<GEMigrationValeurDicoHistorique>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast sits inside the inner try, so a returned object of another type
                        // raises InvalidCastException, and that exception goes through the same
                        // retry decision as any other call failure.
                        retour = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEMigrationValeurDicoHistoriqueService), "EnregistrerListeGEMigrationValeurDicoHistoriqueService", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre}))
                        );
                        break;
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeGEMigrationValeurDicoHistoriqueService");
            }
            // Only reachable through the break after a successful call, which is why retour is
            // definitely assigned here.
            return retour;
        }
        
        /// <summary>
        /// Méthode ChargerListeGEMigrationValeurDicoHistorique.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<GEMigrationValeurDicoHistorique>> ChargerListeGEMigrationValeurDicoHistorique(System.Guid dossierId) {
            this.BeforeCall("ChargerListeGEMigrationValeurDicoHistorique");
            int i = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<GEMigrationValeurDicoHistorique>> retour;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        // dossierId is sent as an In parameter typed Guid; nothing comes back
                        // through it, and the proxy performs no check on its value.
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        retour = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<GEMigrationValeurDicoHistorique>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEMigrationValeurDicoHistoriqueService), "ChargerListeGEMigrationValeurDicoHistorique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre}))
                        );
                        break;
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeGEMigrationValeurDicoHistorique");
            }
            return retour;
        }
    }
}
