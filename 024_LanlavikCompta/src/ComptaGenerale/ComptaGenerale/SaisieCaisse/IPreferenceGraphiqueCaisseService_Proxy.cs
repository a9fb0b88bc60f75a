/*
 * Client-side implementation of IPreferenceGraphiqueCaisseService that turns each method into a
 * single-channel call. Arguments are wrapped in SingleChannelCallParameter objects, each carrying
 * its declared type, and passed to the inherited CallMethod with the interface type and the method
 * name as text. Both methods use the same frame: BeforeCall once, a retry loop whose repeats the
 * inherited OnExceptionCall decides, and AfterCall once in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class IPreferenceGraphiqueCaisseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All three arguments go to SingleChannelProxyBase unchanged; the class declares no
        /// fields, so every call depends on what the base holds.
        /// </summary>
        public IPreferenceGraphiqueCaisseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Sends a dossier and domain with three lists of items to the remote
        /// EnregistrerPreferenceGraphiqueCaisse and returns its untyped BusinessResult; the lists
        /// are not checked here, so empty or null lists go out as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeModif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse> listeSuppr)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is never reached; once
            // it returns, AfterCall runs exactly once, however many attempts follow.
            this.BeforeCall("EnregistrerPreferenceGraphiqueCaisse");
            // Failures so far, passed to OnExceptionCall: the first failure passes 0, the second
            // 1, and so on.
            int numTries = 0;
            try
            {
                // The loop has no bound of its own and ends only by returning a result or by
                // rethrowing.
                for (;;)
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The declared List type travels with the value, so a null list is still
                        // sent with its type beside it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_listeAjout = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjout, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_listeModif = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModif, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_listeSuppr = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSuppr, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The method is named by a string, so renaming this C# method does not
                        // change what is called; the cast is inside the try, so an
                        // InvalidCastException from a result of another type also goes to
                        // OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseService), "EnregistrerPreferenceGraphiqueCaisse", p_dossierId, p_domaineId, p_listeAjout, p_listeModif, p_listeSuppr)));
                    }
                    catch (System.Exception e)
                    {
                        // True counts the failure and starts a fresh attempt with rebuilt
                        // parameters; false uses throw; so the original exception and stack trace
                        // reach the caller after AfterCall runs.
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
        
        /// <summary>
        /// Loads the preference list for a dossier and domain, with an optional reference dossier
        /// and domain and the avecPreferenceStat flag, through the same retry frame.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>> ChargerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, bool avecPreferenceStat)
        {
            this.BeforeCall("ChargerPreferenceGraphiqueCaisse");
            int numTries = 0;
            try
            {
                for (;;)
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as Nullable<Guid>, so a missing reference dossier goes out as
                        // null with that type, not as an empty Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_dossierEtalonId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_domaineEtalonId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_avecPreferenceStat = new Lanlavik.ServiceModel.SingleChannelCallParameter(avecPreferenceStat, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.GraphiquePreferenceCaisse>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.IPreferenceGraphiqueCaisseService), "ChargerPreferenceGraphiqueCaisse", p_dossierId, p_domaineId, p_dossierEtalonId, p_domaineEtalonId, p_avecPreferenceStat)));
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
}
