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
	public partial class SpecifiedPeriodType {
		
		private DateTimeType startDateTimeField;
		
		private DateTimeType endDateTimeField;
		
		public DateTimeType StartDateTime {
			get {
				return this.startDateTimeField;
			}
			set {
				this.startDateTimeField = value;
			}
		}
		
		public DateTimeType EndDateTime {
			get {
				return this.endDateTimeField;
			}
			set {
				this.endDateTimeField = value;
			}
		}
	}
}
