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
	public partial class HeaderTradeSettlementType {
		
		private IDType creditorReferenceIDField;
		
		private TextType paymentReferenceField;
		
		private CurrencyCodeType taxCurrencyCodeField;
		
		private CurrencyCodeType invoiceCurrencyCodeField;
		
		private TradePartyType payeeTradePartyField;
		
		private TradeSettlementPaymentMeansType[] specifiedTradeSettlementPaymentMeansField;
		
		private TradeTaxType[] applicableTradeTaxField;
		
		private SpecifiedPeriodType billingSpecifiedPeriodField;
		
		private TradeAllowanceChargeType[] specifiedTradeAllowanceChargeField;
		
		private TradePaymentTermsType[] specifiedTradePaymentTermsField;
		
		private TradeSettlementHeaderMonetarySummationType specifiedTradeSettlementHeaderMonetarySummationField;
		
		private ReferencedDocumentType invoiceReferencedDocumentField;
		
		private TradeAccountingAccountType[] receivableSpecifiedTradeAccountingAccountField;
		
		public IDType CreditorReferenceID {
			get {
				return this.creditorReferenceIDField;
			}
			set {
				this.creditorReferenceIDField = value;
			}
		}
		
		public TextType PaymentReference {
			get {
				return this.paymentReferenceField;
			}
			set {
				this.paymentReferenceField = value;
			}
		}
		
		public CurrencyCodeType TaxCurrencyCode {
			get {
				return this.taxCurrencyCodeField;
			}
			set {
				this.taxCurrencyCodeField = value;
			}
		}
		
		public CurrencyCodeType InvoiceCurrencyCode {
			get {
				return this.invoiceCurrencyCodeField;
			}
			set {
				this.invoiceCurrencyCodeField = value;
			}
		}
		
		public TradePartyType PayeeTradeParty {
			get {
				return this.payeeTradePartyField;
			}
			set {
				this.payeeTradePartyField = value;
			}
		}
		
		[XmlElementAttribute("SpecifiedTradeSettlementPaymentMeans")]
		public TradeSettlementPaymentMeansType[] SpecifiedTradeSettlementPaymentMeans {
			get {
				return this.specifiedTradeSettlementPaymentMeansField;
			}
			set {
				this.specifiedTradeSettlementPaymentMeansField = value;
			}
		}
		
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
		
		[XmlElementAttribute("SpecifiedTradePaymentTerms")]
		public TradePaymentTermsType[] SpecifiedTradePaymentTerms {
			get {
				return this.specifiedTradePaymentTermsField;
			}
			set {
				this.specifiedTradePaymentTermsField = value;
			}
		}
		
		public TradeSettlementHeaderMonetarySummationType SpecifiedTradeSettlementHeaderMonetarySummation {
			get {
				return this.specifiedTradeSettlementHeaderMonetarySummationField;
			}
			set {
				this.specifiedTradeSettlementHeaderMonetarySummationField = value;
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
		
		[XmlElementAttribute("ReceivableSpecifiedTradeAccountingAccount")]
		public TradeAccountingAccountType[] ReceivableSpecifiedTradeAccountingAccount {
			get {
				return this.receivableSpecifiedTradeAccountingAccountField;
			}
			set {
				this.receivableSpecifiedTradeAccountingAccountField = value;
			}
		}
	}
}
