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
	public partial class TradeSettlementPaymentMeansType {
		
		private PaymentMeansCodeType typeCodeField;
		
		private TextType informationField;
		
		private DebtorFinancialAccountType payerPartyDebtorFinancialAccountField;
		
		private CreditorFinancialAccountType payeePartyCreditorFinancialAccountField;
		
		private CreditorFinancialInstitutionType payeeSpecifiedCreditorFinancialInstitutionField;
		
		public PaymentMeansCodeType TypeCode {
			get {
				return this.typeCodeField;
			}
			set {
				this.typeCodeField = value;
			}
		}
		
		public TextType Information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
		
		public DebtorFinancialAccountType PayerPartyDebtorFinancialAccount {
			get {
				return this.payerPartyDebtorFinancialAccountField;
			}
			set {
				this.payerPartyDebtorFinancialAccountField = value;
			}
		}
		
		public CreditorFinancialAccountType PayeePartyCreditorFinancialAccount {
			get {
				return this.payeePartyCreditorFinancialAccountField;
			}
			set {
				this.payeePartyCreditorFinancialAccountField = value;
			}
		}
		
		public CreditorFinancialInstitutionType PayeeSpecifiedCreditorFinancialInstitution {
			get {
				return this.payeeSpecifiedCreditorFinancialInstitutionField;
			}
			set {
				this.payeeSpecifiedCreditorFinancialInstitutionField = value;
			}
		}
	}
}
