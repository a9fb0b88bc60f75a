/*
 * Client proxy for ITiersGEDV1. Each call becomes a generic CallMethod request on
 * SingleChannelProxyBase, which carries the interface type, the method name and each argument
 * wrapped with its declared type. Both methods follow one sequence: BeforeCall, then a loop that
 * builds the parameters and calls CallMethod until it returns or OnExceptionCall refuses a retry,
 * then AfterCall in a finally block. The constructor only hands the caller, service provider and
 * client context to the base class, which performs the actual call.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.GED;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED {
public class ITiersGEDV1_Proxy: SingleChannelProxyBase, ITiersGEDV1 {
public ITiersGEDV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) 
        : base(caller, serviceProvider, clientContext) {
}
/// <summary>
/// Returns the CallMethod result cast to SimpleBusinessResultV2&lt;DossierClientGEDV1&gt;. The
/// arguments are sent in declaration order: context, idDossier, collaborateurEntree,
/// dateEntreeApplication.
/// </summary>
public virtual Lanlavik.Data.SimpleBusinessResultV2<DossierClientGEDV1> DonneDossierClientGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idDossier, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication)
        {
            // This call sits outside the try, so if it throws, AfterCall is never reached for this
            // call.
            this.BeforeCall("DonneDossierClientGED");
            try {
            // Counts failed attempts. The first failure reports 0 to OnExceptionCall, the second
            // reports 1.
            int attempt = 0;
            while (true) {
            try {
            // Parameters are rebuilt on every pass of the loop. Each one is tagged with the
            // declared parameter type, not the runtime type of the value.
            Lanlavik.ServiceModel.SingleChannelCallParameter param_contextField = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_idDossierField = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_collaborateurEntreeField = new Lanlavik.ServiceModel.SingleChannelCallParameter(collaborateurEntree, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_dateEntreeApplicationField = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateEntreeApplication, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The method name string and the array order must match the interface signature,
            // because CallMethod identifies the call only by the interface type, the name and
            // these parameters. A reply of another type makes the cast throw inside the try, so it
            // is handled like any call failure.
            return ((Lanlavik.Data.SimpleBusinessResultV2<DossierClientGEDV1>)(this.CallMethod(typeof(ITiersGEDV1), "DonneDossierClientGED", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        param_contextField,
                        param_idDossierField,
                        param_collaborateurEntreeField,
                        param_dateEntreeApplicationField})));
}
catch (Exception e) {
// When OnExceptionCall returns false, throw; rethrows the original exception with its stack trace.
// Otherwise attempt grows and the loop repeats, so the loop ends only by a return or a rethrow.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
// Runs once per public call, however many attempts were made. For example, two failures then a
// success means OnExceptionCall sees attempts 0 and 1, while BeforeCall and AfterCall each run
// once.
this.AfterCall("DonneDossierClientGED");
}
 }/// <summary>
/// Donne The Utilisateur Ged.
/// </summary>
/// <result>
/// Donne The Utilisateur Ged.
/// </result>
public virtual Lanlavik.Data.SimpleBusinessResultV2<UtilisateurGEDV1> DonneUtilisateurGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idCollaborateur, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication)
        {
            // Same sequence as DonneDossierClientGED, with idCollaborateur in the second position
            // of the parameter array.
            this.BeforeCall("DonneUtilisateurGED");
            try {
            int attempt = 0;
            while (true) {
            try {
            Lanlavik.ServiceModel.SingleChannelCallParameter param_contextField = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_idCollaborateurField = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCollaborateur, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_collaborateurEntreeField = new Lanlavik.ServiceModel.SingleChannelCallParameter(collaborateurEntree, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            Lanlavik.ServiceModel.SingleChannelCallParameter param_dateEntreeApplicationField = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateEntreeApplication, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            return ((Lanlavik.Data.SimpleBusinessResultV2<UtilisateurGEDV1>)(this.CallMethod(typeof(ITiersGEDV1), "DonneUtilisateurGED", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        param_contextField,
                        param_idCollaborateurField,
                        param_collaborateurEntreeField,
                        param_dateEntreeApplicationField})));
}
catch (Exception e) {
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("DonneUtilisateurGED");
}
 }
}
}
