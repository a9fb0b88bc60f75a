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
	public partial class TradePaymentTermsType {
		
		private TextType descriptionField;
		
		private DateTimeType dueDateDateTimeField;
		
		private IDType directDebitMandateIDField;
		
		public TextType Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		public DateTimeType DueDateDateTime {
			get {
				return this.dueDateDateTimeField;
			}
			set {
				this.dueDateDateTimeField = value;
			}
		}
		
		public IDType DirectDebitMandateID {
			get {
				return this.directDebitMandateIDField;
			}
			set {
				this.directDebitMandateIDField = value;
			}
		}
	}
}
