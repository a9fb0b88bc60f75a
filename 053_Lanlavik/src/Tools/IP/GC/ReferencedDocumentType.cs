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
	public partial class ReferencedDocumentType {
		
		private IDType issuerAssignedIDField;
		
		private FormattedDateTimeType formattedIssueDateTimeField;
		
		public IDType IssuerAssignedID {
			get {
				return this.issuerAssignedIDField;
			}
			set {
				this.issuerAssignedIDField = value;
			}
		}
		
		public FormattedDateTimeType FormattedIssueDateTime {
			get {
				return this.formattedIssueDateTimeField;
			}
			set {
				this.formattedIssueDateTimeField = value;
			}
		}
	}
}
