/*
 * Data contract that pairs a logo Guid with its whole image as bytes.
 */
namespace Lanlavik.CFGIP.Common
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class Logo
	{
		[DataMember]		
		public Guid LogoId { get; set; }

		[DataMember]
		public byte[] Image { get; set; }
	}
}
