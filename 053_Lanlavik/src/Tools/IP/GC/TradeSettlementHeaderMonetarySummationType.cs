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
	public partial class TradeSettlementHeaderMonetarySummationType {
		
		private AmountType lineTotalAmountField;
		
		private AmountType chargeTotalAmountField;
		
		private AmountType allowanceTotalAmountField;
		
		private AmountType[] taxBasisTotalAmountField;
		
		private AmountType[] taxTotalAmountField;
		
		private AmountType[] grandTotalAmountField;
		
		private AmountType totalPrepaidAmountField;
		
		private AmountType duePayableAmountField;
		
		public AmountType LineTotalAmount {
			get {
				return this.lineTotalAmountField;
			}
			set {
				this.lineTotalAmountField = value;
			}
		}
		
		public AmountType ChargeTotalAmount {
			get {
				return this.chargeTotalAmountField;
			}
			set {
				this.chargeTotalAmountField = value;
			}
		}
		
		public AmountType AllowanceTotalAmount {
			get {
				return this.allowanceTotalAmountField;
			}
			set {
				this.allowanceTotalAmountField = value;
			}
		}
		
		[XmlElementAttribute("TaxBasisTotalAmount")]
		public AmountType[] TaxBasisTotalAmount {
			get {
				return this.taxBasisTotalAmountField;
			}
			set {
				this.taxBasisTotalAmountField = value;
			}
		}
		
		[XmlElementAttribute("TaxTotalAmount")]
		public AmountType[] TaxTotalAmount {
			get {
				return this.taxTotalAmountField;
			}
			set {
				this.taxTotalAmountField = value;
			}
		}
		
		[XmlElementAttribute("GrandTotalAmount")]
		public AmountType[] GrandTotalAmount {
			get {
				return this.grandTotalAmountField;
			}
			set {
				this.grandTotalAmountField = value;
			}
		}
		
		public AmountType TotalPrepaidAmount {
			get {
				return this.totalPrepaidAmountField;
			}
			set {
				this.totalPrepaidAmountField = value;
			}
		}
		
		public AmountType DuePayableAmount {
			get {
				return this.duePayableAmountField;
			}
			set {
				this.duePayableAmountField = value;
			}
		}
	}
}
