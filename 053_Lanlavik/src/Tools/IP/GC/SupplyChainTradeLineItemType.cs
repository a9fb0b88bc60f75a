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
	public partial class SupplyChainTradeLineItemType {
		
		private DocumentLineDocumentType associatedDocumentLineDocumentField;
		
		private TradeProductType specifiedTradeProductField;
		
		private LineTradeAgreementType specifiedLineTradeAgreementField;
		
		private LineTradeDeliveryType specifiedLineTradeDeliveryField;

		private LineTradeSettlementType specifiedLineTradeSettlementField;

		public DocumentLineDocumentType AssociatedDocumentLineDocument {
			get {
				return this.associatedDocumentLineDocumentField;
			}
			set {
				this.associatedDocumentLineDocumentField = value;
			}
		}
		
		public TradeProductType SpecifiedTradeProduct {
			get {
				return this.specifiedTradeProductField;
			}
			set {
				this.specifiedTradeProductField = value;
			}
		}
		
		public LineTradeAgreementType SpecifiedLineTradeAgreement {
			get {
				return this.specifiedLineTradeAgreementField;
			}
			set {
				this.specifiedLineTradeAgreementField = value;
			}
		}
		
		public LineTradeDeliveryType SpecifiedLineTradeDelivery {
			get {
				return this.specifiedLineTradeDeliveryField;
			}
			set {
				this.specifiedLineTradeDeliveryField = value;
			}
		}
		
		public LineTradeSettlementType SpecifiedLineTradeSettlement {
			get {
				return this.specifiedLineTradeSettlementField;
			}
			set {
				this.specifiedLineTradeSettlementField = value;
			}
		}
	}
}
