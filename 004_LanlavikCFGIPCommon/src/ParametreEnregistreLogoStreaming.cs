/*
 * Message contract that extends StreamParameters with the logo Guid, sent as a message header.
 */
namespace Lanlavik.CFGIP.Common
{
	using System;
	using System.ServiceModel;

	using Lanlavik.ServiceModel.Streaming;

	[MessageContract]
	[Serializable]
	public class ParametreEnregistreLogoStreaming : StreamParameters
	{
		[MessageHeader]
		public Guid Id { get; set; }
	}
}
