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
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100")]
	[XmlRootAttribute("CrossIndustryInvoice", Namespace="urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100", IsNullable=false)]
	public partial class CrossIndustryInvoiceType {
		
		private ExchangedDocumentContextType exchangedDocumentContextField;
		
		private ExchangedDocumentType exchangedDocumentField;
		
		private SupplyChainTradeTransactionType supplyChainTradeTransactionField;
		
		public ExchangedDocumentContextType ExchangedDocumentContext {
			get {
				return this.exchangedDocumentContextField;
			}
			set {
				this.exchangedDocumentContextField = value;
			}
		}
		
		public ExchangedDocumentType ExchangedDocument {
			get {
				return this.exchangedDocumentField;
			}
			set {
				this.exchangedDocumentField = value;
			}
		}
		
		public SupplyChainTradeTransactionType SupplyChainTradeTransaction {
			get {
				return this.supplyChainTradeTransactionField;
			}
			set {
				this.supplyChainTradeTransactionField = value;
			}
		}
	}
}
