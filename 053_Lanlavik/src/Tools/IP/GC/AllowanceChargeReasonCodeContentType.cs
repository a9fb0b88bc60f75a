using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lanlavik.Tools.IP.GC {

	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:QualifiedDataType:100")]
	public enum AllowanceChargeReasonCodeContentType {
		
		[XmlEnumAttribute("41")]
		Item41,
		
		[XmlEnumAttribute("42")]
		Item42,
		
		[XmlEnumAttribute("60")]
		Item60,
		
		[XmlEnumAttribute("62")]
		Item62,
		
		[XmlEnumAttribute("63")]
		Item63,
		
		[XmlEnumAttribute("64")]
		Item64,
		
		[XmlEnumAttribute("65")]
		Item65,
		
		[XmlEnumAttribute("66")]
		Item66,
		
		[XmlEnumAttribute("67")]
		Item67,
		
		[XmlEnumAttribute("68")]
		Item68,
		
		[XmlEnumAttribute("70")]
		Item70,
		
		[XmlEnumAttribute("71")]
		Item71,
		
		[XmlEnumAttribute("88")]
		Item88,
		
		[XmlEnumAttribute("95")]
		Item95,
		
		[XmlEnumAttribute("100")]
		Item100,
		
		[XmlEnumAttribute("102")]
		Item102,
		
		[XmlEnumAttribute("103")]
		Item103,
		
		[XmlEnumAttribute("104")]
		Item104,
		
		[XmlEnumAttribute("105")]
		Item105,
		
		AA,
		
		ABL,
		
		ADR,
		
		ADT,
		
		FC,
		
		FI,
		
		LA,
	}
}
