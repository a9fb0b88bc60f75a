using System;
using System.IO;
using System.ServiceModel;

namespace Lanlavik.ServiceModel.Streaming
{
	/// <summary>
	/// Réponse d'une opération de service qui renvoie un flux : le flux forme le corps du message, sa longueur
	/// et le résultat métier en sont des entêtes. La réponse libère son flux.
	/// </summary>
	[Serializable]
	[MessageContract]
	public class StreamResponse : ResponseBase
	{
		private Stream _stream;

		/// <summary>
		/// Flux renvoyé par le service ; sa longueur est relevée quand il la connaît
		/// </summary>
		[MessageBodyMember(Order = 1)]
		public Stream Stream
		{
			get { return _stream; }
			set
			{
				_stream = value;
				if (value != null && value.CanSeek)
				{
					Length = value.Length;
				}
			}
		}

		/// <summary>
		/// Longueur du flux en octets, transmise en entête puisqu'un flux reçu ne la connaît pas
		/// </summary>
		[MessageHeader]
		public long Length { get; set; }

		/// <summary>
		/// Libère le flux
		/// </summary>
		/// <param name="disposing">true depuis <see cref="ResponseBase.Dispose()"/></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _stream != null)
			{
				_stream.Dispose();
				_stream = null;
			}
		}
	}
}
