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
	public partial class TradeProductType {
		
		private IDType idField;
		
		private IDType globalIDField;
		
		private IDType sellerAssignedIDField;
		
		private IDType buyerAssignedIDField;
		
		private TextType nameField;
		
		private TextType descriptionField;
		
		private ProductCharacteristicType[] applicableProductCharacteristicField;
		
		private ProductClassificationType[] designatedProductClassificationField;
		
		private TradeProductInstanceType[] individualTradeProductInstanceField;
		
		private TradeCountryType originTradeCountryField;
		
		private ReferencedProductType[] includedReferencedProductField;
		
		public IDType ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public IDType GlobalID {
			get {
				return this.globalIDField;
			}
			set {
				this.globalIDField = value;
			}
		}
		
		public IDType SellerAssignedID {
			get {
				return this.sellerAssignedIDField;
			}
			set {
				this.sellerAssignedIDField = value;
			}
		}
		
		public IDType BuyerAssignedID {
			get {
				return this.buyerAssignedIDField;
			}
			set {
				this.buyerAssignedIDField = value;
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
		
		public TextType Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[XmlElementAttribute("ApplicableProductCharacteristic")]
		public ProductCharacteristicType[] ApplicableProductCharacteristic {
			get {
				return this.applicableProductCharacteristicField;
			}
			set {
				this.applicableProductCharacteristicField = value;
			}
		}
		
		[XmlElementAttribute("DesignatedProductClassification")]
		public ProductClassificationType[] DesignatedProductClassification {
			get {
				return this.designatedProductClassificationField;
			}
			set {
				this.designatedProductClassificationField = value;
			}
		}
		
		[XmlElementAttribute("IndividualTradeProductInstance")]
		public TradeProductInstanceType[] IndividualTradeProductInstance {
			get {
				return this.individualTradeProductInstanceField;
			}
			set {
				this.individualTradeProductInstanceField = value;
			}
		}
		
		public TradeCountryType OriginTradeCountry {
			get {
				return this.originTradeCountryField;
			}
			set {
				this.originTradeCountryField = value;
			}
		}
		
		[XmlElementAttribute("IncludedReferencedProduct")]
		public ReferencedProductType[] IncludedReferencedProduct {
			get {
				return this.includedReferencedProductField;
			}
			set {
				this.includedReferencedProductField = value;
			}
		}
	}

}
