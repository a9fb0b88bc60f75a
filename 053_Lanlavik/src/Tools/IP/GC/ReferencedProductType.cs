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
	public partial class ReferencedProductType {
		
		private IDType globalIDField;
		
		private IDType sellerAssignedIDField;
		
		private TextType nameField;
		
		public IDType GlobalID {
			get {
				return this.globalIDField;
			}
			set {
				this.globalIDField = value;
			}
		}
		
		public IDType SellerAssignedID {
			get {
				return this.sellerAssignedIDField;
			}
			set {
				this.sellerAssignedIDField = value;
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
	}
}
