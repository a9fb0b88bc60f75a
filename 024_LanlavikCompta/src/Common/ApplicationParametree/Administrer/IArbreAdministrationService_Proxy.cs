#pragma warning disable 1591

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    
    
    /// <summary>
    /// Proxy client pour le WebService IArbreAdministrationService
    /// </summary>
    [Lanlavik.ServiceModel.RmiServiceAttribute(typeof(IArbreAdministrationService))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RWS", "25.15.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("StyleCopPlus.StyleCopPlusRules", "SP2102:CodeMustNotContainMultipleBlankLinesInARow", Justification="Generated file.")]
    public class IArbreAdministrationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IArbreAdministrationService {
        
        public IArbreAdministrationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirProcessusIdPourArbreId", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirProcessusIdPourArbreId(System.Guid arbreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirProcessusIdPourArbreId");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirProcessusIdPourArbreId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    arbreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirProcessusIdPourArbreId");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeParamArbreIdProcessusModifiable", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeParamArbreIdProcessusModifiable(System.Collections.Generic.IList<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamArbreIdProcessusModifiable");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IList<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeParamArbreIdProcessusModifiable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamArbreIdProcessusModifiable");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirParamArbre", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<ParamArbre> ObtenirParamArbre(System.Guid arbreId, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirParamArbre");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetre, typeof(System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<ParamArbre>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirParamArbre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    arbreIdParam,
                                    listePerimetreParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirParamArbre");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("VerifierSuppressionArbre", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierSuppressionArbre(System.Guid arbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("VerifierSuppressionArbre");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IArbreAdministrationService), "VerifierSuppressionArbre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    arbreIdParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierSuppressionArbre");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("EnregistrerListeParamArbre", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamArbre(System.Guid menuId, System.Collections.Generic.IList<ParamArbre> listeArbreAjoute, System.Collections.Generic.IList<ParamArbre> listeArbreModifie, System.Collections.Generic.IList<ParamArbre> listeArbreSupprime, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleAjoute, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleSupprime, System.Collections.Generic.IEnumerable<NomAffiche> listeNomAfficheSurcharge, System.Collections.Generic.Dictionary<System.Guid, ParamArbreCaracteristique> listeArbreCaracteristiqueSurcharge, System.Collections.Generic.List<System.Guid> listePerimetreIdAutorise, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeParamArbre");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter menuIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(menuId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreAjouteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreAjoute, typeof(System.Collections.Generic.IList<ParamArbre>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreModifieParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreModifie, typeof(System.Collections.Generic.IList<ParamArbre>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreSupprimeParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreSupprime, typeof(System.Collections.Generic.IList<ParamArbre>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeControleAjouteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeControleAjoute, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeDonneeControleSupprimeParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDonneeControleSupprime, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeNomAfficheSurchargeParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNomAfficheSurcharge, typeof(System.Collections.Generic.IEnumerable<NomAffiche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreCaracteristiqueSurchargeParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreCaracteristiqueSurcharge, typeof(System.Collections.Generic.Dictionary<System.Guid, ParamArbreCaracteristique>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdAutoriseParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreIdAutorise, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "EnregistrerListeParamArbre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    menuIdParam,
                                    listeArbreAjouteParam,
                                    listeArbreModifieParam,
                                    listeArbreSupprimeParam,
                                    listeDonneeControleAjouteParam,
                                    listeDonneeControleSupprimeParam,
                                    listeNomAfficheSurchargeParam,
                                    listeArbreCaracteristiqueSurchargeParam,
                                    listePerimetreIdAutoriseParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeParamArbre");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirBrancheMereIdDuGroupe", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirBrancheMereIdDuGroupe(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirBrancheMereIdDuGroupe");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirBrancheMereIdDuGroupe", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    brancheIdParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirBrancheMereIdDuGroupe");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeParamArbreSimplifiePourListePerimId", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourListePerimId(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamArbreSimplifiePourListePerimId");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeParamArbreSimplifiePourListePerimId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamArbreSimplifiePourListePerimId");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeParamArbreSimplifiePourMenuId", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourMenuId(System.Guid menuId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamArbreSimplifiePourMenuId");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter menuIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(menuId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeParamArbreSimplifiePourMenuId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    menuIdParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamArbreSimplifiePourMenuId");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeParamBrancheDansArbrePourBrancheId", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBrancheDansArbre>> ObtenirListeParamBrancheDansArbrePourBrancheId(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamBrancheDansArbrePourBrancheId");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreAutoriseIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreAutoriseId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBrancheDansArbre>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeParamBrancheDansArbrePourBrancheId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    brancheIdParam,
                                    listePerimetreAutoriseIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamBrancheDansArbrePourBrancheId");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeParamBrancheFille", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBranche>> ObtenirListeParamBrancheFille(System.Guid arbreId, System.Guid brancheMereId, bool estAvecConteneur, bool afficherBrancheSupprimeSTD, bool afficherBrancheDeParentSupprime, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamBrancheFille");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheMereIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheMereId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter estAvecConteneurParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estAvecConteneur, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter afficherBrancheSupprimeSTDParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(afficherBrancheSupprimeSTD, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter afficherBrancheDeParentSupprimeParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(afficherBrancheDeParentSupprime, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBranche>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeParamBrancheFille", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    arbreIdParam,
                                    brancheMereIdParam,
                                    estAvecConteneurParam,
                                    afficherBrancheSupprimeSTDParam,
                                    afficherBrancheDeParentSupprimeParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamBrancheFille");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirParamBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<ParamBranche> ObtenirParamBranche(System.Guid arbreId, System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, bool estAvecConteneur, bool estAvecCaracteristique, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirParamBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter estAvecConteneurParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estAvecConteneur, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter estAvecCaracteristiqueParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estAvecCaracteristique, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<ParamBranche>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirParamBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    arbreIdParam,
                                    brancheIdParam,
                                    listePerimetreIdParam,
                                    estAvecConteneurParam,
                                    estAvecCaracteristiqueParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirParamBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("VerifierBranchePresenceMultiple", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierBranchePresenceMultiple(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierBranchePresenceMultiple");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IArbreAdministrationService), "VerifierBranchePresenceMultiple", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    brancheIdParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierBranchePresenceMultiple");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("VerifierExistenceBrancheCibleEtSourceDansArbre", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierExistenceBrancheCibleEtSourceDansArbre(System.Guid brancheIdCible, System.Guid brancheIdSource, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierExistenceBrancheCibleEtSourceDansArbre");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdCibleParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheIdCible, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdSourceParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheIdSource, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IArbreAdministrationService), "VerifierExistenceBrancheCibleEtSourceDansArbre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    brancheIdCibleParam,
                                    brancheIdSourceParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierExistenceBrancheCibleEtSourceDansArbre");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("VerifierExistenceBrancheDansArbre", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult VerifierExistenceBrancheDansArbre(System.Guid brancheId, System.Guid paramArbreId, System.Guid arbreOrigineId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierExistenceBrancheDansArbre");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreOrigineIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreOrigineId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "VerifierExistenceBrancheDansArbre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    brancheIdParam,
                                    paramArbreIdParam,
                                    arbreOrigineIdParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierExistenceBrancheDansArbre");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("AjouterParamBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult AjouterParamBranche(ParamBranche paramBrancheAAjouter, System.Guid paramArbreCibleId, System.Nullable<System.Guid> paramArbreSourceId, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreIdCible, System.Guid perimetreVersionId) {
            this.BeforeCall("AjouterParamBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramBrancheAAjouterParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramBrancheAAjouter, typeof(ParamBranche));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreCibleIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreCibleId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreSourceIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreSourceId, typeof(System.Nullable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreIdUtilisantBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreIdUtilisantBranche, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdCibleParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreIdCible, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "AjouterParamBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramBrancheAAjouterParam,
                                    paramArbreCibleIdParam,
                                    paramArbreSourceIdParam,
                                    listeArbreIdUtilisantBrancheParam,
                                    listePerimetreIdParam,
                                    perimetreIdCibleParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterParamBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("AjouterParamBrancheAuContenu", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult AjouterParamBrancheAuContenu(ParamBranche paramBrancheAAjouter, System.Guid paramArbreCibleId, System.Guid paramArbreSourceId, bool estAvecSousBranche, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreIdCible, System.Guid perimetreVersionId) {
            this.BeforeCall("AjouterParamBrancheAuContenu");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramBrancheAAjouterParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramBrancheAAjouter, typeof(ParamBranche));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreCibleIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreCibleId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreSourceIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreSourceId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter estAvecSousBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(estAvecSousBranche, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreIdUtilisantBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreIdUtilisantBranche, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdCibleParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreIdCible, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "AjouterParamBrancheAuContenu", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramBrancheAAjouterParam,
                                    paramArbreCibleIdParam,
                                    paramArbreSourceIdParam,
                                    estAvecSousBrancheParam,
                                    listeArbreIdUtilisantBrancheParam,
                                    listePerimetreIdParam,
                                    perimetreIdCibleParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterParamBrancheAuContenu");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("DupliquerParamBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult DupliquerParamBranche(ParamBranche paramBrancheADupliquer, System.Guid versionOrigineId, System.Guid paramArbreOrigineId, System.Guid paramArbreDestinationId, System.Guid perimetreDestinationId, bool avecSousBranche, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("DupliquerParamBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramBrancheADupliquerParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramBrancheADupliquer, typeof(ParamBranche));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionOrigineIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionOrigineId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreOrigineIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreOrigineId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreDestinationIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreDestinationId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreDestinationIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreDestinationId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter avecSousBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(avecSousBranche, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreIdUtilisantBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreIdUtilisantBranche, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "DupliquerParamBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramBrancheADupliquerParam,
                                    versionOrigineIdParam,
                                    paramArbreOrigineIdParam,
                                    paramArbreDestinationIdParam,
                                    perimetreDestinationIdParam,
                                    avecSousBrancheParam,
                                    listeArbreIdUtilisantBrancheParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DupliquerParamBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("DeplacerBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult DeplacerBranche(ParamBranche paramBrancheADeplacer, System.Guid paramArbreId, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("DeplacerBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramBrancheADeplacerParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramBrancheADeplacer, typeof(ParamBranche));
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeArbreIdUtilisantBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeArbreIdUtilisantBranche, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "DeplacerBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramBrancheADeplacerParam,
                                    paramArbreIdParam,
                                    listeArbreIdUtilisantBrancheParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DeplacerBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ModifierListeParamBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult ModifierListeParamBranche(System.Guid arbreId, System.Collections.Generic.IEnumerable<ParamBranche> listeParamBrancheModifie, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<ParamCaracteristiqueBranche>> listeParamCaracteristiqueBrancheModif, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId) {
            this.BeforeCall("ModifierListeParamBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamBrancheModifieParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamBrancheModifie, typeof(System.Collections.Generic.IEnumerable<ParamBranche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamCaracteristiqueBrancheModifParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamCaracteristiqueBrancheModif, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<ParamCaracteristiqueBranche>>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "ModifierListeParamBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    arbreIdParam,
                                    listeParamBrancheModifieParam,
                                    listeParamCaracteristiqueBrancheModifParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierListeParamBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ModifierCaracteristiqueBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult ModifierCaracteristiqueBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, System.Guid perimetreBrancheId, System.Guid perimetreVersionId) {
            this.BeforeCall("ModifierCaracteristiqueBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamCaracteristiqueBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamCaracteristiqueBranche, typeof(System.Collections.Generic.IList<ParamCaracteristiqueBranche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreBrancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreBrancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "ModifierCaracteristiqueBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeParamCaracteristiqueBrancheParam,
                                    perimetreBrancheIdParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierCaracteristiqueBranche");
            }
        }

        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ModifierNomBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult ModifierNomBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId) {
            this.BeforeCall("ModifierNomBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamCaracteristiqueBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamCaracteristiqueBranche, typeof(System.Collections.Generic.IList<ParamCaracteristiqueBranche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetre, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "ModifierNomBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeParamCaracteristiqueBrancheParam,
                                    listePerimetreParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ModifierNomBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("SupprimerBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult SupprimerBranche(System.Guid paramBrancheId, System.Collections.Generic.List<System.Guid> listeParamArbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreUtilisateurId, System.Guid perimetreVersionId) {
            this.BeforeCall("SupprimerBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramBrancheIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramBrancheId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamArbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamArbreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreUtilisateurIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "SupprimerBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramBrancheIdParam,
                                    listeParamArbreIdParam,
                                    listePerimetreIdParam,
                                    perimetreUtilisateurIdParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("EnregistrerCaracteristiqueBranche", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult EnregistrerCaracteristiqueBranche(ParamBranche paramBranche, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAAjouter, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAModifier, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheASupprimer, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerCaracteristiqueBranche");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramBrancheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramBranche, typeof(ParamBranche));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamCaracteristiqueBrancheAAjouterParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamCaracteristiqueBrancheAAjouter, typeof(System.Collections.Generic.IList<ParamCaracteristiqueBranche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamCaracteristiqueBrancheAModifierParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamCaracteristiqueBrancheAModifier, typeof(System.Collections.Generic.IList<ParamCaracteristiqueBranche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamCaracteristiqueBrancheASupprimerParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamCaracteristiqueBrancheASupprimer, typeof(System.Collections.Generic.IList<ParamCaracteristiqueBranche>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "EnregistrerCaracteristiqueBranche", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramBrancheParam,
                                    listeParamCaracteristiqueBrancheAAjouterParam,
                                    listeParamCaracteristiqueBrancheAModifierParam,
                                    listeParamCaracteristiqueBrancheASupprimerParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerCaracteristiqueBranche");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeParamLogo", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamLogo>> ObtenirListeParamLogo(System.Collections.Generic.List<System.Guid> perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeParamLogo");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamLogo>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeParamLogo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    perimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeParamLogo");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("EnregistrerListeLogo", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeLogo(System.Collections.Generic.IList<ParamLogo> listeLogoAjout, System.Collections.Generic.IList<ParamLogo> listeLogoModif, System.Collections.Generic.IList<ParamLogo> listeLogoSupp, System.Guid perimetreVersionId) {
            this.BeforeCall("EnregistrerListeLogo");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeLogoAjoutParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLogoAjout, typeof(System.Collections.Generic.IList<ParamLogo>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeLogoModifParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLogoModif, typeof(System.Collections.Generic.IList<ParamLogo>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeLogoSuppParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeLogoSupp, typeof(System.Collections.Generic.IList<ParamLogo>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IArbreAdministrationService), "EnregistrerListeLogo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    listeLogoAjoutParam,
                                    listeLogoModifParam,
                                    listeLogoSuppParam,
                                    perimetreVersionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerListeLogo");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("VerifierPresenceBrancheDansArbre", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierPresenceBrancheDansArbre(System.Guid paramArbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("VerifierPresenceBrancheDansArbre");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramArbreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramArbreId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IArbreAdministrationService), "VerifierPresenceBrancheDansArbre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    paramArbreIdParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierPresenceBrancheDansArbre");
            }
        }
        
        [Lanlavik.ServiceModel.ServiceMethodDescriptorAttribute("ObtenirListeNomArbreAvecDoublonsApresDeplacement", typeof(Lanlavik.ServiceModel.ServiceMethodParameterDescriptor))]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeNomArbreAvecDoublonsApresDeplacement(System.Guid brancheADeplacerId, System.Guid brancheMereId, System.Guid arbreIdEnCours, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId) {
            this.BeforeCall("ObtenirListeNomArbreAvecDoublonsApresDeplacement");
            try {
                int exceptionHandlerIndex = 0;
                for (; (true == true); ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheADeplacerIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheADeplacerId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter brancheMereIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheMereId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter arbreIdEnCoursParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(arbreIdEnCours, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>));
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>));
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(this.CallMethod(typeof(IArbreAdministrationService), "ObtenirListeNomArbreAvecDoublonsApresDeplacement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    brancheADeplacerIdParam,
                                    brancheMereIdParam,
                                    arbreIdEnCoursParam,
                                    listePerimetreIdParam,
                                    perimetreVersionIdParam,
                                    versionIdParam})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, exceptionHandlerIndex)) {
                            exceptionHandlerIndex = (exceptionHandlerIndex + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeNomArbreAvecDoublonsApresDeplacement");
            }
        }
    }
}

#pragma warning restore 1591
