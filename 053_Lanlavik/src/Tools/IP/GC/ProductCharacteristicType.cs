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
	public partial class ProductCharacteristicType {
		
		private CodeType typeCodeField;
		
		private TextType descriptionField;
		
		private MeasureType valueMeasureField;
		
		private TextType valueField;
		
		public CodeType TypeCode {
			get {
				return this.typeCodeField;
			}
			set {
				this.typeCodeField = value;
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
		
		public MeasureType ValueMeasure {
			get {
				return this.valueMeasureField;
			}
			set {
				this.valueMeasureField = value;
			}
		}
		
		public TextType Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
