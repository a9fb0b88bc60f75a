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
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
	public class IAssociationEntrepriseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IAssociationEntrepriseService {		
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
		public IAssociationEntrepriseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext) {
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
		[IWSingleMethodToDump]
		public virtual Lanlavik.Data.BusinessResult<AssociationEntrepriseTiers> LireAssociationEnterprise(System.Guid tiersId, System.Guid entrepriseId) {
			base.BeforeCall("LireAssociationEnterprise");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						Lanlavik.ServiceModel.SingleChannelCallParameter tiersId_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter entrepriseId_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<AssociationEntrepriseTiers>)(base.CallMethod(typeof(IAssociationEntrepriseService), "LireAssociationEnterprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									tiersId_,
									entrepriseId_})));
					}
					catch (Exception exc) {
						if (base.OnExceptionCall(exc, iAttempt)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				base.AfterCall("LireAssociationEnterprise");
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
		[IWSingleMethodToDump]
		public virtual Lanlavik.Data.BusinessResult EnregistreAssociationEnterprise(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associe) {
			base.BeforeCall("EnregistreAssociationEnterprise");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						Lanlavik.ServiceModel.SingleChannelCallParameter associe_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(associe, typeof(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IAssociationEntrepriseService), "EnregistreAssociationEnterprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									associe_})));
					}
					catch (Exception exc) {
						if (base.OnExceptionCall(exc, iAttempt)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				base.AfterCall("EnregistreAssociationEnterprise");
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
		[IWSingleMethodToDump]
		public virtual Lanlavik.Data.BusinessResult SupprimerAssociationEnterprise(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associeTiers) {
			base.BeforeCall("SupprimerAssociationEnterprise");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						Lanlavik.ServiceModel.SingleChannelCallParameter associeTiers_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(associeTiers, typeof(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IAssociationEntrepriseService), "SupprimerAssociationEnterprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									associeTiers_})));
					}
					catch (Exception exc) {
						if (base.OnExceptionCall(exc, iAttempt)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				base.AfterCall("SupprimerAssociationEnterprise");
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
		[IWSingleMethodToDump]
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associationEntrepriseTiers) {
			base.BeforeCall("LireListeTypeConvention");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						Lanlavik.ServiceModel.SingleChannelCallParameter associationEntrepriseTiers_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(associationEntrepriseTiers, typeof(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>>)(base.CallMethod(typeof(IAssociationEntrepriseService), "LireListeTypeConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									associationEntrepriseTiers_})));
					}
					catch (Exception exc) {
						if (base.OnExceptionCall(exc, iAttempt)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				base.AfterCall("LireListeTypeConvention");
			}
		}
	}
	#pragma warning restore 1591
}
