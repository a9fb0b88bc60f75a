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
	public partial class LineTradeAgreementType {
		
		private ReferencedDocumentType buyerOrderReferencedDocumentField;
		
		private TradePriceType grossPriceProductTradePriceField;
		
		private TradePriceType netPriceProductTradePriceField;
		
		public ReferencedDocumentType BuyerOrderReferencedDocument {
			get {
				return this.buyerOrderReferencedDocumentField;
			}
			set {
				this.buyerOrderReferencedDocumentField = value;
			}
		}
		
		public TradePriceType GrossPriceProductTradePrice {
			get {
				return this.grossPriceProductTradePriceField;
			}
			set {
				this.grossPriceProductTradePriceField = value;
			}
		}
		
		public TradePriceType NetPriceProductTradePrice {
			get {
				return this.netPriceProductTradePriceField;
			}
			set {
				this.netPriceProductTradePriceField = value;
			}
		}
	}
}
