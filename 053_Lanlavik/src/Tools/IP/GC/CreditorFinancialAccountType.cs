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
	public partial class CreditorFinancialAccountType {
		
		private IDType iBANIDField;
		
		private TextType accountNameField;
		
		private IDType proprietaryIDField;
		
		public IDType IBANID {
			get {
				return this.iBANIDField;
			}
			set {
				this.iBANIDField = value;
			}
		}
		
		public TextType AccountName {
			get {
				return this.accountNameField;
			}
			set {
				this.accountNameField = value;
			}
		}
		
		public IDType ProprietaryID {
			get {
				return this.proprietaryIDField;
			}
			set {
				this.proprietaryIDField = value;
			}
		}
	}
}
