using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.General.Tiers {
	#pragma warning disable 1591
	/// <summary>
	/// This code was generated from the WCF service's WSDL file, combined with
	/// the Service Protocol information. It might be erased or regenerated at 
	/// any time. If you want to use this code, it is safer to copy and paste it
	/// where you want.
	/// </summary>
	[CallAnalyzer]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CFGIP ComplusAndWCFOverridedVS2005 WCF Wrapper Generator", "2.90.2.0")]
    public class AssociationEntrepriseService_Adapter : StandardServiceStubBase<IAssociationEntrepriseService>, IAssociationEntrepriseServiceDynamic_ForWCF {
        
		[CallAnalyzer]
		public virtual Lanlavik.Data.BusinessResult<AssociationEntrepriseTiers> LireAssociationEnterprise(System.Guid tiersId, System.Guid entrepriseId) {
			this.BeforeCall("LireAssociationEnterprise");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						return base.InnerInterface.LireAssociationEnterprise(tiersId, entrepriseId);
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
				this.AfterCall("LireAssociationEnterprise");
			}
		}
		
		[CallAnalyzer]
		public virtual Lanlavik.Data.BusinessResult EnregistreAssociationEnterprise(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associe) {
			this.BeforeCall("EnregistreAssociationEnterprise");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						return base.InnerInterface.EnregistreAssociationEnterprise(associe);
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
				this.AfterCall("EnregistreAssociationEnterprise");
			}
		}
		
		[CallAnalyzer]
		public virtual Lanlavik.Data.BusinessResult SupprimerAssociationEnterprise(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associeTiers) {
			this.BeforeCall("SupprimerAssociationEnterprise");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						return base.InnerInterface.SupprimerAssociationEnterprise(associeTiers);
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
				this.AfterCall("SupprimerAssociationEnterprise");
			}
		}
		
		[CallAnalyzer]
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associationEntrepriseTiers) {
			this.BeforeCall("LireListeTypeConvention");
			try {
				for (int iAttempt = 0; true; iAttempt++) {
					try {
						return base.InnerInterface.LireListeTypeConvention(associationEntrepriseTiers);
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
				this.AfterCall("LireListeTypeConvention");
			}
		}
	}
	#pragma warning restore 1591
}
