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
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
	public partial class DateTimeTypeDateTimeString {
		
		private string formatField;
		
		private string valueField;
		
		[XmlAttributeAttribute()]
		public string format {
			get {
				return this.formatField;
			}
			set {
				this.formatField = value;
			}
		}
		
		[XmlTextAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
