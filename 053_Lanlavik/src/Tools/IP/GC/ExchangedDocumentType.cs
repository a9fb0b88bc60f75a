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
	public partial class ExchangedDocumentType {
		
		private IDType idField;
		
		private TextType nameField;
		
		private DocumentCodeType typeCodeField;
		
		private DateTimeType issueDateTimeField;
		
		private IndicatorType copyIndicatorField;
		
		private IDType[] languageIDField;
		
		private NoteType[] includedNoteField;
		
		private SpecifiedPeriodType effectiveSpecifiedPeriodField;
		
		public IDType ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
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
		
		public DocumentCodeType TypeCode {
			get {
				return this.typeCodeField;
			}
			set {
				this.typeCodeField = value;
			}
		}
		
		public DateTimeType IssueDateTime {
			get {
				return this.issueDateTimeField;
			}
			set {
				this.issueDateTimeField = value;
			}
		}
		
		public IndicatorType CopyIndicator {
			get {
				return this.copyIndicatorField;
			}
			set {
				this.copyIndicatorField = value;
			}
		}
		
		[XmlElementAttribute("LanguageID")]
		public IDType[] LanguageID {
			get {
				return this.languageIDField;
			}
			set {
				this.languageIDField = value;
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
		
		public SpecifiedPeriodType EffectiveSpecifiedPeriod {
			get {
				return this.effectiveSpecifiedPeriodField;
			}
			set {
				this.effectiveSpecifiedPeriodField = value;
			}
		}
	}
}
