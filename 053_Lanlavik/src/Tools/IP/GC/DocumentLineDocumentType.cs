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
	public partial class DocumentLineDocumentType {
		
		private IDType lineIDField;
		
		private IDType parentLineIDField;
		
		private LineStatusCodeType lineStatusCodeField;
		
		private CodeType lineStatusReasonCodeField;
		
		private NoteType[] includedNoteField;
		
		public IDType LineID {
			get {
				return this.lineIDField;
			}
			set {
				this.lineIDField = value;
			}
		}
		
		public IDType ParentLineID {
			get {
				return this.parentLineIDField;
			}
			set {
				this.parentLineIDField = value;
			}
		}
		
		public LineStatusCodeType LineStatusCode {
			get {
				return this.lineStatusCodeField;
			}
			set {
				this.lineStatusCodeField = value;
			}
		}
		
		public CodeType LineStatusReasonCode {
			get {
				return this.lineStatusReasonCodeField;
			}
			set {
				this.lineStatusReasonCodeField = value;
			}
		}
		
		[XmlElementAttribute("IncludedNote")]
		public NoteType[] IncludedNote {
			get {
				return this.includedNoteField;
			}
			set {
				this.includedNoteField = value;
			}
		}
	}
}
