/*
 * Mirror of UtilisateursServiceV1Dynamic_ForWCF_Adapter. It derives from
 * StandardServiceStubBase<IUtilisateursServiceV1>, implements the ForWCF interface, and forwards
 * UtilisateurEstAdministrateurAppli to InnerInterface. The call is wrapped in BeforeCall, a retry
 * loop and AfterCall.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Utilisateurs {
public class UtilisateursServiceV1_Adapter: StandardServiceStubBase<IUtilisateursServiceV1>, IUtilisateursServiceV1Dynamic_ForWCF {
public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> UtilisateurEstAdministrateurAppli(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idUtilisateur)
        {
            this.BeforeCall("UtilisateurEstAdministrateurAppli");
            try {
            int attempt = 0;
            while (true) {
            try {
            // Returns the inner result as is. A retry repeats the whole inner call.
            return this.InnerInterface.UtilisateurEstAdministrateurAppli(context, idUtilisateur);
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
this.AfterCall("UtilisateurEstAdministrateurAppli");
}
 }
}
}
