using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.ServiceModel;
using Lanlavik.Data;


namespace Lanlavik.CFGIP.General.Tiers {
		#pragma warning disable 1591
	/// <summary>
	/// This code was generated from the WCF service's WSDL file, combined with
	/// the Service Protocol information. It might be erased or regenerated at 
	/// any time. If you want to use this code, it is safer to copy and paste it
	/// where you want.
	/// </summary>
    public class ClientServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IClientServiceDynamic_ForWCF>, IClientService {
        
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public ClientServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult AjouterListeClientCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeClientId) {
            this.BeforeCall("AjouterListeClientCompte");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.AjouterListeClientCompte(noCpte, listeClientId);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterListeClientCompte");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult MettreAJourClientCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeClientIdEtPerimetreId, string noCpte) {
            this.BeforeCall("MettreAJourClientCompte");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.MettreAJourClientCompte(listeClientIdEtPerimetreId, noCpte);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourClientCompte");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult AjouterClientCompte(System.Guid clientId, string noCpte) {
            this.BeforeCall("AjouterClientCompte");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.AjouterClientCompte(clientId, noCpte);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterClientCompte");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult<bool> VerifieUniciteCode(System.Guid perimetreId, string code) {
            this.BeforeCall("VerifieUniciteCode");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.VerifieUniciteCode(perimetreId, code);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifieUniciteCode");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult<bool> VerifieUniciteCode(string code) {
            this.BeforeCall("VerifieUniciteCode");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.VerifieUniciteCode(code);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifieUniciteCode");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClientCFGIP>> LireListeClient() {
            this.BeforeCall("LireListeClient");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.LireListeClient();
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireListeClient");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult<ClientCFGIP> LireClient(System.Guid idClient) {
            this.BeforeCall("LireClient");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.LireClient(idClient);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireClient");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult<ClientCFGIP> LireClient(string codeClient) {
            this.BeforeCall("LireClient");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.LireClient(codeClient);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireClient");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult<ClientCFGIP> LireClientSurPerimetre(string codeClient, System.Guid perimetreId) {
            this.BeforeCall("LireClientSurPerimetre");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.LireClientSurPerimetre(codeClient, perimetreId);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("LireClientSurPerimetre");
            }
        }
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.70.0.0")]
		[IWSingleMethodToDump()]
		public virtual Lanlavik.Data.BusinessResult RecodifierNumeroCompteListeClient(System.Guid dossierId, string ancienCompte, string nouveauCompte) {
            this.BeforeCall("RecodifierNumeroCompteListeClient");
            try {
                for (int iAttempt = 0; true; iAttempt++) {
                    try {
                        return base.InnerInterface.RecodifierNumeroCompteListeClient(dossierId, ancienCompte, nouveauCompte);
                    }
                    catch (Exception exc) {
                        if (this.OnExceptionCall(exc, iAttempt)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecodifierNumeroCompteListeClient");
            }
        }
    }
	#pragma warning restore 1591
}
