/*
 * Mirror of TiersGEDV1Dynamic_ForWCF_Adapter. It derives from
 * StandardServiceStubBase<ITiersGEDV1>, implements ITiersGEDV1Dynamic_ForWCF and forwards each
 * call unchanged to InnerInterface. Every call is wrapped in BeforeCall, a retry loop governed by
 * OnExceptionCall, and AfterCall in a finally. It declares no constructor, so it is built through
 * the base class's parameterless constructor.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.GED;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED {
public class TiersGEDV1_Adapter: StandardServiceStubBase<ITiersGEDV1>, ITiersGEDV1Dynamic_ForWCF {
public virtual Lanlavik.Data.SimpleBusinessResultV2<DossierClientGEDV1> DonneDossierClientGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idDossier, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication)
        {
            this.BeforeCall("DonneDossierClientGED");
            try {
            int attempt = 0;
            while (true) {
            try {
            // A retry repeats the whole inner call, and nothing here undoes what a failed attempt
            // may already have done.
            return this.InnerInterface.DonneDossierClientGED(context, idDossier, collaborateurEntree, dateEntreeApplication);
}
catch (Exception e) {
// The first failure reports attempt 0. A false answer rethrows with the original stack trace.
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
            // Same sequence for DonneUtilisateurGED, with idCollaborateur passed in second
            // position.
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
 }
}
}
