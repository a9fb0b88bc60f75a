using System;
using System.IO;
using System.ServiceModel;

using Lanlavik.Data;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Réponse en flux des services externes versionnés : le flux forme le corps du message, le résultat simplifié
	/// en est un entête. La réponse libère son flux.
	/// </summary>
	[MessageContract]
	public class SimpleStreamResponse : IDisposable
	{
		/// <summary>
		/// Résultat de l'opération
		/// </summary>
		[MessageHeader]
		public SimpleBusinessResult BusinessResult { get; set; }

		/// <summary>
		/// Flux renvoyé par le service
		/// </summary>
		[MessageBodyMember(Order = 1)]
		public Stream Stream { get; set; }

		/// <summary>
		/// Libère le flux
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Libère le flux
		/// </summary>
		/// <param name="disposing">true depuis <see cref="Dispose()"/></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && Stream != null)
			{
				Stream.Dispose();
				Stream = null;
			}
		}
	}
}
