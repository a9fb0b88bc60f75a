/*
 * Two adapters bridge IPreferenceGraphiqueCaisseService and
 * IPreferenceGraphiqueCaisseServiceDynamic_ForWCF in opposite directions: the first presents the
 * service interface on top of a WCF endpoint chosen by configuration, the second presents the
 * ForWCF interface on top of a stub base. Each method passes its arguments unchanged to
 * base.InnerInterface and returns that result directly. Both wrap the forwarding in one frame:
 * BeforeCall once, repeats decided by OnExceptionCall from the count of failures so far, and
 * AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Callers see IPreferenceGraphiqueCaisseService; the base is ServiceProxyBase over the ForWCF
    /// contract.
    /// </summary>
    public class PreferenceGraphiqueCaisseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// The endpoint configuration name, WCF configuration file, context and service provider
        /// all go to ServiceProxyBase unchanged; nothing is stored here.
        /// </summary>
        public PreferenceGraphiqueCaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeModif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeSuppr)
        {
            // Outside the try, so an exception from BeforeCall skips AfterCall.
            this.BeforeCall("EnregistrerPreferenceGraphiqueCaisse");
            int numTries = 0;
            try
            {
                for (;;)
                    try
                    {
                        // Each attempt calls InnerInterface again, so a retry resends the whole
                        // save with the same three lists.
                        return base.InnerInterface.EnregistrerPreferenceGraphiqueCaisse(dossierId, domaineId, listeAjout, listeModif, listeSuppr);
                    }
                    catch (System.Exception e)
                    {
                        // True repeats the call; false rethrows the original exception, and
                        // AfterCall still runs in the finally block; the loop has no other exit.
                        if ((this.OnExceptionCall(e, numTries) == true))
                            ++numTries;
                        else
                            throw;
                    }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceGraphiqueCaisse");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>> ChargerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, bool avecPreferenceStat)
        {
            this.BeforeCall("ChargerPreferenceGraphiqueCaisse");
            int numTries = 0;
            try
            {
                for (;;)
                    try
                    {
                        // The nullable reference identifiers and the flag are forwarded as
                        // received, so a null stays null.
                        return base.InnerInterface.ChargerPreferenceGraphiqueCaisse(dossierId, domaineId, dossierEtalonId, domaineEtalonId, avecPreferenceStat);
                    }
                    catch (System.Exception e)
                    {
                        if ((this.OnExceptionCall(e, numTries) == true))
                            ++numTries;
                        else
                            throw;
                    }
            }
            finally
            {
                this.AfterCall("ChargerPreferenceGraphiqueCaisse");
            }
        }
    }
    /// <summary>
    /// Mirror of the adapter above: exposes the ForWCF contract and forwards to InnerInterface of
    /// StandardServiceStubBase over IPreferenceGraphiqueCaisseService; with no constructor
    /// declared, it is built through the base parameterless constructor.
    /// </summary>
    public class PreferenceGraphiqueCaisseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeModif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeSuppr)
        {
            this.BeforeCall("EnregistrerPreferenceGraphiqueCaisse");
            int numTries = 0;
            try
            {
                // Only a return or a rethrow leaves this loop; the number of attempts rests
                // entirely on OnExceptionCall.
                for (;;)
                    try
                    {
                        // Arguments and result pass through unchanged; this class adds only the
                        // call frame.
                        return base.InnerInterface.EnregistrerPreferenceGraphiqueCaisse(dossierId, domaineId, listeAjout, listeModif, listeSuppr);
                    }
                    catch (System.Exception e)
                    {
                        if ((this.OnExceptionCall(e, numTries) == true))
                            ++numTries;
                        else
                            throw;
                    }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceGraphiqueCaisse");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>> ChargerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, bool avecPreferenceStat)
        {
            this.BeforeCall("ChargerPreferenceGraphiqueCaisse");
            int numTries = 0;
            try
            {
                for (;;)
                    try
                    {
                        return base.InnerInterface.ChargerPreferenceGraphiqueCaisse(dossierId, domaineId, dossierEtalonId, domaineEtalonId, avecPreferenceStat);
                    }
                    catch (System.Exception e)
                    {
                        // numTries goes up only after a failure the base allows to be retried, so
                        // it counts retries, not successes.
                        if ((this.OnExceptionCall(e, numTries) == true))
                            ++numTries;
                        else
                            throw;
                    }
            }
            finally
            {
                this.AfterCall("ChargerPreferenceGraphiqueCaisse");
            }
        }
    }
}
