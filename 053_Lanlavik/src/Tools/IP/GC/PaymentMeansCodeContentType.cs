using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lanlavik.Tools.IP.GC {

	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:QualifiedDataType:100")]
	public enum PaymentMeansCodeContentType {
		
		[XmlEnumAttribute("10")]
		Item10,
		
		[XmlEnumAttribute("20")]
		Item20,
		
		[XmlEnumAttribute("30")]
		Item30,
		
		[XmlEnumAttribute("42")]
		Item42,
		
		[XmlEnumAttribute("48")]
		Item48,
		
		[XmlEnumAttribute("49")]
		Item49,
		
		[XmlEnumAttribute("57")]
		Item57,
		
		[XmlEnumAttribute("58")]
		Item58,
		
		[XmlEnumAttribute("59")]
		Item59,
		
		[XmlEnumAttribute("97")]
		Item97,
		
		ZZZ,
	}
}
