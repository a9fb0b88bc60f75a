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
	public partial class TradeAllowanceChargeType {
		
		private IndicatorType chargeIndicatorField;
		
		private PercentType calculationPercentField;
		
		private AmountType basisAmountField;
		
		private AmountType actualAmountField;
		
		private AllowanceChargeReasonCodeType reasonCodeField;
		
		private TextType reasonField;
		
		private TradeTaxType categoryTradeTaxField;
		
		public IndicatorType ChargeIndicator {
			get {
				return this.chargeIndicatorField;
			}
			set {
				this.chargeIndicatorField = value;
			}
		}
		
		public PercentType CalculationPercent {
			get {
				return this.calculationPercentField;
			}
			set {
				this.calculationPercentField = value;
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
		
		public AmountType ActualAmount {
			get {
				return this.actualAmountField;
			}
			set {
				this.actualAmountField = value;
			}
		}
		
		public AllowanceChargeReasonCodeType ReasonCode {
			get {
				return this.reasonCodeField;
			}
			set {
				this.reasonCodeField = value;
			}
		}
		
		public TextType Reason {
			get {
				return this.reasonField;
			}
			set {
				this.reasonField = value;
			}
		}
		
		public TradeTaxType CategoryTradeTax {
			get {
				return this.categoryTradeTaxField;
			}
			set {
				this.categoryTradeTaxField = value;
			}
		}
	}
}
