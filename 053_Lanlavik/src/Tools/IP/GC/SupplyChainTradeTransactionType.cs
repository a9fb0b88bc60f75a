using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lanlavik.Tools.IP.GC {

	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
	public partial class SupplyChainTradeTransactionType {
		
		private SupplyChainTradeLineItemType[] includedSupplyChainTradeLineItemField;
		
		private HeaderTradeAgreementType applicableHeaderTradeAgreementField;
		
		private HeaderTradeDeliveryType applicableHeaderTradeDeliveryField;
		
		private HeaderTradeSettlementType applicableHeaderTradeSettlementField;
		
		[XmlElementAttribute("IncludedSupplyChainTradeLineItem")]
		public SupplyChainTradeLineItemType[] IncludedSupplyChainTradeLineItem {
			get {
				return this.includedSupplyChainTradeLineItemField;
			}
			set {
				this.includedSupplyChainTradeLineItemField = value;
			}
		}
		
		public HeaderTradeAgreementType ApplicableHeaderTradeAgreement {
			get {
				return this.applicableHeaderTradeAgreementField;
			}
			set {
				this.applicableHeaderTradeAgreementField = value;
			}
		}
		
		public HeaderTradeDeliveryType ApplicableHeaderTradeDelivery {
			get {
				return this.applicableHeaderTradeDeliveryField;
			}
			set {
				this.applicableHeaderTradeDeliveryField = value;
			}
		}
		
		public HeaderTradeSettlementType ApplicableHeaderTradeSettlement {
			get {
				return this.applicableHeaderTradeSettlementField;
			}
			set {
				this.applicableHeaderTradeSettlementField = value;
			}
		}
	}

}
