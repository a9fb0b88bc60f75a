/*
 * Adapter that exposes IUtilisateursServiceV1 on top of a ServiceProxyBase over
 * IUtilisateursServiceV1Dynamic_ForWCF. Its one method forwards context and idUtilisateur
 * unchanged to InnerInterface inside the BeforeCall, retry and AfterCall sequence. The constructor
 * only passes its arguments to the base class.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs {
public class UtilisateursServiceV1Dynamic_ForWCF_Adapter: ServiceProxyBase<IUtilisateursServiceV1Dynamic_ForWCF>, IUtilisateursServiceV1 {
public UtilisateursServiceV1Dynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) 
        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
}
public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> UtilisateurEstAdministrateurAppli(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idUtilisateur)
        {
            this.BeforeCall("UtilisateurEstAdministrateurAppli");
            try {
            int attempt = 0;
            while (true) {
            try {
            // InnerInterface is read again on each attempt.
            return this.InnerInterface.UtilisateurEstAdministrateurAppli(context, idUtilisateur);
}
catch (Exception e) {
// Retries continue only while OnExceptionCall returns true; a false answer rethrows.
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
 }}
}
