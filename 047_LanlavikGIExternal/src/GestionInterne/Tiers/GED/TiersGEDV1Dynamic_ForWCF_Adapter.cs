/*
 * Adapter that exposes ITiersGEDV1 on top of a ServiceProxyBase over ITiersGEDV1Dynamic_ForWCF.
 * Each method forwards its arguments unchanged to InnerInterface, which the base class supplies,
 * inside the BeforeCall, retry and AfterCall sequence. The constructor passes the endpoint
 * configuration name, the configuration file and the client context through to the base class.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.GED;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED {
public class TiersGEDV1Dynamic_ForWCF_Adapter: ServiceProxyBase<ITiersGEDV1Dynamic_ForWCF>, ITiersGEDV1 {
public TiersGEDV1Dynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) 
        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
}
public virtual Lanlavik.Data.SimpleBusinessResultV2<DossierClientGEDV1> DonneDossierClientGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idDossier, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication)
        {
            this.BeforeCall("DonneDossierClientGED");
            try {
            int attempt = 0;
            while (true) {
            try {
            // InnerInterface is read again on each attempt, so a retry uses whatever instance the
            // base class holds at that moment.
            return this.InnerInterface.DonneDossierClientGED(context, idDossier, collaborateurEntree, dateEntreeApplication);
}
catch (Exception e) {
// A false answer rethrows the original exception, and the finally still runs AfterCall exactly
// once.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("DonneDossierClientGED");
}
 }public virtual Lanlavik.Data.SimpleBusinessResultV2<UtilisateurGEDV1> DonneUtilisateurGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idCollaborateur, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication)
        {
            // Same sequence for DonneUtilisateurGED, with the four arguments passed through in the
            // same order.
            this.BeforeCall("DonneUtilisateurGED");
            try {
            int attempt = 0;
            while (true) {
            try {
            return this.InnerInterface.DonneUtilisateurGED(context, idCollaborateur, collaborateurEntree, dateEntreeApplication);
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
 }}
}
