using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceModelPipelineEx for visual studio", "2.0.7.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DonneesGiServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IDonneesGiServiceDynamic_ForWCF>, IDonneesGiService {
        
        public DonneesGiServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerSurCollaboratif(ContexteSynchroParametrage contexteSynchro) {
            this.BeforeCall("ReceptionnerSurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerSurCollaboratif(contexteSynchro);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerSurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerSurCollaboratifV2(ContexteSynchronisationGI contexteSynchroGI) {
            this.BeforeCall("ReceptionnerSurCollaboratifV2");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerSurCollaboratifV2(contexteSynchroGI);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerSurCollaboratifV2");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerDroitsGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Droits.DroitV1> listeDroits, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerDroitsGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerDroitsGISurCollaboratif(listeDroits, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerDroitsGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerSitesGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Sites.SiteV2> listeSite, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerSitesGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerSitesGISurCollaboratif(listeSite, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerSitesGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerCollaborateursGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2> listeCollaborateur, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerCollaborateursGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerCollaborateursGISurCollaboratif(listeCollaborateur, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerCollaborateursGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerClientsGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> listeClient, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerClientsGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerClientsGISurCollaboratif(listeClient, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerClientsGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerDonneesTablesGISurCollaboratif(Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1 preferencesV1, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerDonneesTablesGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerDonneesTablesGISurCollaboratif(preferencesV1, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerDonneesTablesGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratif>> ObtenirModificationsUtilisateursDepuisCollaboratif(System.Int32 domaineId) {
            this.BeforeCall("ObtenirModificationsUtilisateursDepuisCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ObtenirModificationsUtilisateursDepuisCollaboratif(domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirModificationsUtilisateursDepuisCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratifV2>> ObtenirModificationsUtilisateursDepuisCollaboratifV2(System.Int32 domaineId) {
            this.BeforeCall("ObtenirModificationsUtilisateursDepuisCollaboratifV2");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ObtenirModificationsUtilisateursDepuisCollaboratifV2(domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirModificationsUtilisateursDepuisCollaboratifV2");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(System.Int32 domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratif> modifsRecuesParTortalia, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("AccuseReceptionModificationsUtilisateursCollaboratifParTortalia");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(domaineId, modifsRecuesParTortalia, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AccuseReceptionModificationsUtilisateursCollaboratifParTortalia");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(System.Int32 domaineId, System.Guid traitementId, System.String utilisateur, System.Collections.Generic.Dictionary<System.String, System.String> dicoMotsDePasseUtilisateur) {
            this.BeforeCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(domaineId, traitementId, utilisateur, dicoMotsDePasseUtilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(System.Int32 domaineId, System.Guid traitementId, System.String utilisateur, System.Collections.Generic.Dictionary<System.String, Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur> dicoIdentificationUtilisateur) {
            this.BeforeCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return this.InnerInterface.ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(domaineId, traitementId, utilisateur, dicoIdentificationUtilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2");
            }
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceModelPipelineEx for visual studio", "2.0.7.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DonneesGiService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IDonneesGiService>, IDonneesGiServiceDynamic_ForWCF {
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerSurCollaboratif(ContexteSynchroParametrage contexteSynchro) {
            this.BeforeCall("ReceptionnerSurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerSurCollaboratif(contexteSynchro);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerSurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerSurCollaboratifV2(ContexteSynchronisationGI contexteSynchroGI) {
            this.BeforeCall("ReceptionnerSurCollaboratifV2");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerSurCollaboratifV2(contexteSynchroGI);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerSurCollaboratifV2");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerDroitsGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Droits.DroitV1> listeDroits, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerDroitsGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerDroitsGISurCollaboratif(listeDroits, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerDroitsGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerSitesGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Sites.SiteV2> listeSite, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerSitesGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerSitesGISurCollaboratif(listeSite, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerSitesGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerCollaborateursGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2> listeCollaborateur, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerCollaborateursGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerCollaborateursGISurCollaboratif(listeCollaborateur, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerCollaborateursGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerClientsGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> listeClient, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerClientsGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerClientsGISurCollaboratif(listeClient, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerClientsGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerDonneesTablesGISurCollaboratif(Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1 preferencesV1, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("ReceptionnerDonneesTablesGISurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerDonneesTablesGISurCollaboratif(preferencesV1, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerDonneesTablesGISurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratif>> ObtenirModificationsUtilisateursDepuisCollaboratif(System.Int32 domaineId) {
            this.BeforeCall("ObtenirModificationsUtilisateursDepuisCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ObtenirModificationsUtilisateursDepuisCollaboratif(domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirModificationsUtilisateursDepuisCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratifV2>> ObtenirModificationsUtilisateursDepuisCollaboratifV2(System.Int32 domaineId) {
            this.BeforeCall("ObtenirModificationsUtilisateursDepuisCollaboratifV2");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ObtenirModificationsUtilisateursDepuisCollaboratifV2(domaineId);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirModificationsUtilisateursDepuisCollaboratifV2");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(System.Int32 domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratif> modifsRecuesParTortalia, System.Guid traitementId, System.String utilisateur) {
            this.BeforeCall("AccuseReceptionModificationsUtilisateursCollaboratifParTortalia");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(domaineId, modifsRecuesParTortalia, traitementId, utilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AccuseReceptionModificationsUtilisateursCollaboratifParTortalia");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(System.Int32 domaineId, System.Guid traitementId, System.String utilisateur, System.Collections.Generic.Dictionary<System.String, System.String> dicoMotsDePasseUtilisateur) {
            this.BeforeCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratif");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(domaineId, traitementId, utilisateur, dicoMotsDePasseUtilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratif");
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(System.Int32 domaineId, System.Guid traitementId, System.String utilisateur, System.Collections.Generic.Dictionary<System.String, Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur> dicoIdentificationUtilisateur) {
            this.BeforeCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2");
            try {
                System.Int32 retryCount = 0;
                for (;;) {
                    try {
                        return base.InnerInterface.ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(domaineId, traitementId, utilisateur, dicoIdentificationUtilisateur);
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retryCount)) {
                            retryCount++;
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2");
            }
        }
    }
}
