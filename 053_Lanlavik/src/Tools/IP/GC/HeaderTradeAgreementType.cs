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
	public partial class HeaderTradeAgreementType {
		
		private TextType buyerReferenceField;
		
		private TradePartyType sellerTradePartyField;
		
		private TradePartyType buyerTradePartyField;
		
		private TradePartyType sellerTaxRepresentativeTradePartyField;
		
		private ReferencedDocumentType buyerOrderReferencedDocumentField;
		
		private ReferencedDocumentType contractReferencedDocumentField;
		
		public TextType BuyerReference {
			get {
				return this.buyerReferenceField;
			}
			set {
				this.buyerReferenceField = value;
			}
		}
		
		public TradePartyType SellerTradeParty {
			get {
				return this.sellerTradePartyField;
			}
			set {
				this.sellerTradePartyField = value;
			}
		}
		
		public TradePartyType BuyerTradeParty {
			get {
				return this.buyerTradePartyField;
			}
			set {
				this.buyerTradePartyField = value;
			}
		}
		
		public TradePartyType SellerTaxRepresentativeTradeParty {
			get {
				return this.sellerTaxRepresentativeTradePartyField;
			}
			set {
				this.sellerTaxRepresentativeTradePartyField = value;
			}
		}
		
		public ReferencedDocumentType BuyerOrderReferencedDocument {
			get {
				return this.buyerOrderReferencedDocumentField;
			}
			set {
				this.buyerOrderReferencedDocumentField = value;
			}
		}
		
		public ReferencedDocumentType ContractReferencedDocument {
			get {
				return this.contractReferencedDocumentField;
			}
			set {
				this.contractReferencedDocumentField = value;
			}
		}
	}
}
