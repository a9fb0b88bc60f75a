/*
 * Empty message contract; all streamed response content comes from StreamResponse.
 */
namespace Lanlavik.CFGIP.Common
{
	using System;
	using System.ServiceModel;

	using Lanlavik.ServiceModel.Streaming;

	[MessageContract]
	[Serializable]
	public class LogoStreaming : StreamResponse
	{
	}
}
