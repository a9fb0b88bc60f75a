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
	public partial class TradeTaxType {
		
		private AmountType calculatedAmountField;
		
		private TaxTypeCodeType typeCodeField;
		
		private TextType exemptionReasonField;
		
		private AmountType basisAmountField;
		
		private TaxCategoryCodeType categoryCodeField;
		
		private CodeType exemptionReasonCodeField;
		
		private TimeReferenceCodeType dueDateTypeCodeField;
		
		private PercentType rateApplicablePercentField;
		
		public AmountType CalculatedAmount {
			get {
				return this.calculatedAmountField;
			}
			set {
				this.calculatedAmountField = value;
			}
		}
		
		public TaxTypeCodeType TypeCode {
			get {
				return this.typeCodeField;
			}
			set {
				this.typeCodeField = value;
			}
		}
		
		public TextType ExemptionReason {
			get {
				return this.exemptionReasonField;
			}
			set {
				this.exemptionReasonField = value;
			}
		}
		
		public AmountType BasisAmount {
			get {
				return this.basisAmountField;
			}
			set {
				this.basisAmountField = value;
			}
		}
		
		public TaxCategoryCodeType CategoryCode {
			get {
				return this.categoryCodeField;
			}
			set {
				this.categoryCodeField = value;
			}
		}
		
		public CodeType ExemptionReasonCode {
			get {
				return this.exemptionReasonCodeField;
			}
			set {
				this.exemptionReasonCodeField = value;
			}
		}
		
		public TimeReferenceCodeType DueDateTypeCode {
			get {
				return this.dueDateTypeCodeField;
			}
			set {
				this.dueDateTypeCodeField = value;
			}
		}
		
		public PercentType RateApplicablePercent {
			get {
				return this.rateApplicablePercentField;
			}
			set {
				this.rateApplicablePercentField = value;
			}
		}
	}
}
