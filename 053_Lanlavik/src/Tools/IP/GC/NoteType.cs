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
	public partial class NoteType {
		
		private CodeType contentCodeField;
		
		private TextType contentField;

		private CodeType subjectCodeField;
		
		public CodeType ContentCode {
			get {
				return this.contentCodeField;
			}
			set {
				this.contentCodeField = value;
			}
		}
		
		public TextType Content {
			get {
				return this.contentField;
			}
			set {
				this.contentField = value;
			}
		}

		public CodeType SubjectCode {
			get {
				return this.subjectCodeField;
			}
			set {
				this.subjectCodeField = value;
			}
		}
	}

}
