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
	public partial class TradePriceType {
		
		private AmountType chargeAmountField;
		
		private QuantityType basisQuantityField;
		
		private TradeAllowanceChargeType[] appliedTradeAllowanceChargeField;
		
		public AmountType ChargeAmount {
			get {
				return this.chargeAmountField;
			}
			set {
				this.chargeAmountField = value;
			}
		}
		
		public QuantityType BasisQuantity {
			get {
				return this.basisQuantityField;
			}
			set {
				this.basisQuantityField = value;
			}
		}
		
		[XmlElementAttribute("AppliedTradeAllowanceCharge")]
		public TradeAllowanceChargeType[] AppliedTradeAllowanceCharge {
			get {
				return this.appliedTradeAllowanceChargeField;
			}
			set {
				this.appliedTradeAllowanceChargeField = value;
			}
		}
	}
}
