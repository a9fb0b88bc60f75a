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
	public partial class TradePartyType {
		
		private IDType[] idField;
		
		private IDType[] globalIDField;
		
		private TextType nameField;
		
		private LegalOrganizationType specifiedLegalOrganizationField;
		
		private TradeAddressType postalTradeAddressField;
		
		private UniversalCommunicationType uRIUniversalCommunicationField;
		
		private TaxRegistrationType[] specifiedTaxRegistrationField;
		
		[XmlElementAttribute("ID")]
		public IDType[] ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		[XmlElementAttribute("GlobalID")]
		public IDType[] GlobalID {
			get {
				return this.globalIDField;
			}
			set {
				this.globalIDField = value;
			}
		}
		
		public TextType Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public LegalOrganizationType SpecifiedLegalOrganization {
			get {
				return this.specifiedLegalOrganizationField;
			}
			set {
				this.specifiedLegalOrganizationField = value;
			}
		}
		
		public TradeAddressType PostalTradeAddress {
			get {
				return this.postalTradeAddressField;
			}
			set {
				this.postalTradeAddressField = value;
			}
		}
		
		public UniversalCommunicationType URIUniversalCommunication {
			get {
				return this.uRIUniversalCommunicationField;
			}
			set {
				this.uRIUniversalCommunicationField = value;
			}
		}
		
		[XmlElementAttribute("SpecifiedTaxRegistration")]
		public TaxRegistrationType[] SpecifiedTaxRegistration {
			get {
				return this.specifiedTaxRegistrationField;
			}
			set {
				this.specifiedTaxRegistrationField = value;
			}
		}
	}
}
