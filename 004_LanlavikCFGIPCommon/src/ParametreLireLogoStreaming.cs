/*
 * Read request that derives from ParametersBase, not StreamParameters, and adds the logo Guid as a
 * header.
 */
namespace Lanlavik.CFGIP.Common
{
	using System;
	using System.ServiceModel;

	using Lanlavik.ServiceModel.Streaming;

	[MessageContract]
	[Serializable]
	public class ParametreLireLogoStreaming : ParametersBase
	{
		[MessageHeader]		
		public Guid Id { get; set; }
	}
}
