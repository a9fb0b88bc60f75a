using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lanlavik.Tools.IP.GC {

	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:QualifiedDataType:100")]
	public enum DocumentCodeContentType {
		
		[XmlEnumAttribute("261")]
		Item261,
		
		[XmlEnumAttribute("380")]
		Item380,
		
		[XmlEnumAttribute("381")]
		Item381,
		
		[XmlEnumAttribute("384")]
		Item384,
		
		[XmlEnumAttribute("386")]
		Item386,
		
		[XmlEnumAttribute("389")]
		Item389,
		
		[XmlEnumAttribute("503")]
		Item503,
		
		[XmlEnumAttribute("751")]
		Item751,
	}
}
