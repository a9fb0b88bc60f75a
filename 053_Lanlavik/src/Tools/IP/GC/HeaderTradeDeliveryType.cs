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
	public partial class HeaderTradeDeliveryType {
		
		private TradePartyType shipToTradePartyField;
		
		private SupplyChainEventType actualDeliverySupplyChainEventField;
		
		private ReferencedDocumentType despatchAdviceReferencedDocumentField;
		
		public TradePartyType ShipToTradeParty {
			get {
				return this.shipToTradePartyField;
			}
			set {
				this.shipToTradePartyField = value;
			}
		}
		
		public SupplyChainEventType ActualDeliverySupplyChainEvent {
			get {
				return this.actualDeliverySupplyChainEventField;
			}
			set {
				this.actualDeliverySupplyChainEventField = value;
			}
		}
		
		public ReferencedDocumentType DespatchAdviceReferencedDocument {
			get {
				return this.despatchAdviceReferencedDocumentField;
			}
			set {
				this.despatchAdviceReferencedDocumentField = value;
			}
		}
	}
}
