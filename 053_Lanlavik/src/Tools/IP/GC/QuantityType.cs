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
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
	public partial class QuantityType {
		
		private string unitCodeField;
		
		private decimal valueField;
		
		[XmlAttributeAttribute(DataType="token")]
		public string unitCode {
			get {
				return this.unitCodeField;
			}
			set {
				this.unitCodeField = value;
			}
		}
		
		[XmlTextAttribute()]
		public decimal Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
