/*
 * Client proxy for IDroitOutilExterneService that sends
 * ChargerListeDroitActifUtilisateurDossierCourant over a single channel. It boxes the dossier and
 * user Guids into two typed call parameters, passes them positionally to CallMethod, and casts the
 * object result back to the BusinessResult list of Fonctionnalite. The call sits inside
 * BeforeCall, a retry loop governed by OnExceptionCall, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    public class IDroitOutilExterneService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IDroitOutilExterneService
    {
        public IDroitOutilExterneService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(System.Guid dossierId, System.Guid utilisateurId)
        {
            // Called once before any attempt.
            this.BeforeCall("ChargerListeDroitActifUtilisateurDossierCourant");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments are boxed in declaration order, so args[0] is dossierId and
                        // args[1] is utilisateurId. Both are Guid, so a swap here would still
                        // compile.
                        object[] args = new object[] {
                                dossierId,
                                utilisateurId};
                        // Each parameter carries typeof(Guid) explicitly, with no modifier.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter(args[0], typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameters2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(args[1], typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Parameters go to CallMethod in order: dossier first, user second, as in
                        // the interface signature. A result of the wrong type throws
                        // InvalidCastException into the catch below.
                        return ((BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>>)(this.CallMethod(typeof(IDroitOutilExterneService), "ChargerListeDroitActifUtilisateurDossierCourant", parameters, parameters2)));
                    }
                    catch (System.Exception ex)
                    {
                        // i is 0 on the first failure; each true answer repeats the call with
                        // freshly built parameters, and false rethrows.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call on every exit path.
                this.AfterCall("ChargerListeDroitActifUtilisateurDossierCourant");
            }
        }
    }
}
