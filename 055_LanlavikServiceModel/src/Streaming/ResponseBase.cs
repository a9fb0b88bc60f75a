using System;
using System.ServiceModel;

using Lanlavik.Data;

namespace Lanlavik.ServiceModel.Streaming
{
	/// <summary>
	/// Base des réponses des opérations de service en flux (streaming) : le résultat métier voyage en entête.
	/// Une réponse se libère après usage : les réponses qui portent un flux le ferment dans <see cref="Dispose(bool)"/>.
	/// </summary>
	[Serializable]
	[MessageContract]
	public class ResponseBase : IDisposable
	{
		/// <summary>
		/// Résultat métier de l'opération
		/// </summary>
		[MessageHeader]
		public BusinessResult Br { get; set; }

		/// <summary>
		/// Libère la réponse.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Libère les ressources de la réponse ; la base n'en porte aucune.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
