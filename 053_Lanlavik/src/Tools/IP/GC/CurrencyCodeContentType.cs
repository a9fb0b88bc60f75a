using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lanlavik.Tools.IP.GC {

	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="urn:un:unece:uncefact:data:standard:QualifiedDataType:100")]
	public enum CurrencyCodeContentType {
		
		AED,
		
		AFN,
		
		ALL,
		
		AMD,
		
		ANG,
		
		AOA,
		
		ARS,
		
		AUD,
		
		AWG,
		
		AZN,
		
		BAM,
		
		BBD,
		
		BDT,
		
		BGN,
		
		BHD,
		
		BIF,
		
		BMD,
		
		BND,
		
		BOB,
		
		BOV,
		
		BRL,
		
		BSD,
		
		BTN,
		
		BWP,
		
		BYN,
		
		BZD,
		
		CAD,
		
		CDF,
		
		CHE,
		
		CHF,
		
		CHW,
		
		CLF,
		
		CLP,
		
		CNY,
		
		COP,
		
		COU,
		
		CRC,
		
		CUC,
		
		CUP,
		
		CVE,
		
		CZK,
		
		DJF,
		
		DKK,
		
		DOP,
		
		DZD,
		
		EGP,
		
		ERN,
		
		ETB,
		
		EUR,
		
		FJD,
		
		FKP,
		
		GBP,
		
		GEL,
		
		GHS,
		
		GIP,
		
		GMD,
		
		GNF,
		
		GTQ,
		
		GYD,
		
		HKD,
		
		HNL,
		
		HRK,
		
		HTG,
		
		HUF,
		
		IDR,
		
		ILS,
		
		INR,
		
		IQD,
		
		IRR,
		
		ISK,
		
		JMD,
		
		JOD,
		
		JPY,
		
		KES,
		
		KGS,
		
		KHR,
		
		KMF,
		
		KPW,
		
		KRW,
		
		KWD,
		
		KYD,
		
		KZT,
		
		LAK,
		
		LBP,
		
		LKR,
		
		LRD,
		
		LSL,
		
		LYD,
		
		MAD,
		
		MDL,
		
		MGA,
		
		MKD,
		
		MMK,
		
		MNT,
		
		MOP,
		
		MRU,
		
		MUR,
		
		MVR,
		
		MWK,
		
		MXN,
		
		MXV,
		
		MYR,
		
		MZN,
		
		NAD,
		
		NGN,
		
		NIO,
		
		NOK,
		
		NPR,
		
		NZD,
		
		OMR,
		
		PAB,
		
		PEN,
		
		PGK,
		
		PHP,
		
		PKR,
		
		PLN,
		
		PYG,
		
		QAR,
		
		RON,
		
		RSD,
		
		RUB,
		
		RWF,
		
		SAR,
		
		SBD,
		
		SCR,
		
		SDG,
		
		SEK,
		
		SGD,
		
		SHP,
		
		SLL,
		
		SOS,
		
		SRD,
		
		SSP,
		
		STN,
		
		SVC,
		
		SYP,
		
		SZL,
		
		THB,
		
		TJS,
		
		TMT,
		
		TND,
		
		TOP,
		
		TRY,
		
		TTD,
		
		TWD,
		
		TZS,
		
		UAH,
		
		UGX,
		
		USD,
		
		USN,
		
		UYI,
		
		UYU,
		
		UYW,
		
		UZS,
		
		VES,
		
		VND,
		
		VUV,
		
		WST,
		
		XAF,
		
		XAG,
		
		XAU,
		
		XBA,
		
		XBB,
		
		XBC,
		
		XBD,
		
		XCD,
		
		XDR,
		
		XOF,
		
		XPD,
		
		XPF,
		
		XPT,
		
		XSU,
		
		XTS,
		
		XUA,
		
		XXX,
		
		YER,
		
		ZAR,
		
		ZMW,
		
		ZWL,
	}
}
