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
	public partial class TradeAddressType {
		
		private CodeType postcodeCodeField;
		
		private TextType lineOneField;
		
		private TextType lineTwoField;
		
		private TextType lineThreeField;
		
		private TextType cityNameField;
		
		private CountryIDType countryIDField;
		
		private TextType[] countrySubDivisionNameField;
		
		public CodeType PostcodeCode {
			get {
				return this.postcodeCodeField;
			}
			set {
				this.postcodeCodeField = value;
			}
		}
		
		public TextType LineOne {
			get {
				return this.lineOneField;
			}
			set {
				this.lineOneField = value;
			}
		}
		
		public TextType LineTwo {
			get {
				return this.lineTwoField;
			}
			set {
				this.lineTwoField = value;
			}
		}
		
		public TextType LineThree {
			get {
				return this.lineThreeField;
			}
			set {
				this.lineThreeField = value;
			}
		}
		
		public TextType CityName {
			get {
				return this.cityNameField;
			}
			set {
				this.cityNameField = value;
			}
		}
		
		public CountryIDType CountryID {
			get {
				return this.countryIDField;
			}
			set {
				this.countryIDField = value;
			}
		}
		
		[XmlElementAttribute("CountrySubDivisionName")]
		public TextType[] CountrySubDivisionName {
			get {
				return this.countrySubDivisionNameField;
			}
			set {
				this.countrySubDivisionNameField = value;
			}
		}
	}
}
