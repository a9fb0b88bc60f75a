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
	public partial class LineTradeSettlementType {
		
		private TradeTaxType[] applicableTradeTaxField;
		
		private SpecifiedPeriodType billingSpecifiedPeriodField;
		
		private TradeAllowanceChargeType[] specifiedTradeAllowanceChargeField;
		
		private TradeSettlementLineMonetarySummationType specifiedTradeSettlementLineMonetarySummationField;
		
		private ReferencedDocumentType invoiceReferencedDocumentField;
		
		private TradeAccountingAccountType receivableSpecifiedTradeAccountingAccountField;
		
		[XmlElementAttribute("ApplicableTradeTax")]
		public TradeTaxType[] ApplicableTradeTax {
			get {
				return this.applicableTradeTaxField;
			}
			set {
				this.applicableTradeTaxField = value;
			}
		}
		
		public SpecifiedPeriodType BillingSpecifiedPeriod {
			get {
				return this.billingSpecifiedPeriodField;
			}
			set {
				this.billingSpecifiedPeriodField = value;
			}
		}
		
		[XmlElementAttribute("SpecifiedTradeAllowanceCharge")]
		public TradeAllowanceChargeType[] SpecifiedTradeAllowanceCharge {
			get {
				return this.specifiedTradeAllowanceChargeField;
			}
			set {
				this.specifiedTradeAllowanceChargeField = value;
			}
		}
		
		public TradeSettlementLineMonetarySummationType SpecifiedTradeSettlementLineMonetarySummation {
			get {
				return this.specifiedTradeSettlementLineMonetarySummationField;
			}
			set {
				this.specifiedTradeSettlementLineMonetarySummationField = value;
			}
		}
		
		public ReferencedDocumentType InvoiceReferencedDocument {
			get {
				return this.invoiceReferencedDocumentField;
			}
			set {
				this.invoiceReferencedDocumentField = value;
			}
		}
		
		public TradeAccountingAccountType ReceivableSpecifiedTradeAccountingAccount {
			get {
				return this.receivableSpecifiedTradeAccountingAccountField;
			}
			set {
				this.receivableSpecifiedTradeAccountingAccountField = value;
			}
		}
	}
}
