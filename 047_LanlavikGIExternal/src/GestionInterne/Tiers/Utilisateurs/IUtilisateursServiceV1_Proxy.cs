/*
 * Proxy that sends UtilisateurEstAdministrateurAppli through SingleChannelProxyBase.CallMethod
 * with the context and idUtilisateur as typed parameters, and casts the reply to
 * SimpleBusinessResultV2<bool>. The call is bracketed by BeforeCall and AfterCall, with retries
 * decided by OnExceptionCall.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs {
public class IUtilisateursServiceV1_Proxy: SingleChannelProxyBase, IUtilisateursServiceV1 {
public IUtilisateursServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) 
        : base(caller, serviceProvider, clientContext) {
}
/// <summary>
/// The boolean answer is wrapped in the business result returned by CallMethod. This method does
/// not read or test it.
/// </summary>
public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> UtilisateurEstAdministrateurAppli(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idUtilisateur)
        {
            this.BeforeCall("UtilisateurEstAdministrateurAppli");
            try {
            int attempt = 0;
            while (true) {
            try {
            // Rebuilt on every attempt, tagged with the declared type ExternalContextV1.
            Lanlavik.ServiceModel.SingleChannelCallParameter param_contextField = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_idUtilisateurField = new Lanlavik.ServiceModel.SingleChannelCallParameter(idUtilisateur, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The name string and parameter order must match IUtilisateursServiceV1. A reply of
            // another type fails the cast inside the try and goes through OnExceptionCall.
            return ((Lanlavik.Data.SimpleBusinessResultV2<bool>)(this.CallMethod(typeof(IUtilisateursServiceV1), "UtilisateurEstAdministrateurAppli", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        param_contextField,
                        param_idUtilisateurField})));
}
catch (Exception e) {
// When OnExceptionCall returns false the exception is rethrown. Otherwise attempt grows, from 0 on
// the first failure.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("UtilisateurEstAdministrateurAppli");
}
 }
}
}
