using System;
using System.IO;
using System.Runtime.Serialization;

using Lanlavik.ServiceModel.Description;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Contexte du client transmis avec chaque appel de service par le <see cref="ServiceProvider"/>.
	/// </summary>
	[DataContract(Namespace = ContextBase.ContextNamespace)]
	public class ClientContextBase : ContextBase, IDisposable
	{
		/// <summary>
		/// Jeton d'accès de l'utilisateur authentifié, transmis aux services
		/// </summary>
		[DataMember]
		public string AccessToken { get; set; }

		/// <summary>
		/// Indique si le contexte a été libéré
		/// </summary>
		protected bool IsDisposed { get; private set; }

		/// <summary>
		/// Renvoie une copie indépendante de ce contexte, du même type que lui
		/// </summary>
		/// <typeparam name="TContext">Type sous lequel la copie est renvoyée</typeparam>
		public TContext Clone<TContext>() where TContext : ClientContextBase
		{
			DataContractSerializer serializer = new DataContractSerializer(GetType());
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.WriteObject(stream, this);
				stream.Position = 0;
				return (TContext)serializer.ReadObject(stream);
			}
		}

		/// <summary>
		/// Libère le contexte : le jeton d'accès est oublié
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Libère les ressources du contexte
		/// </summary>
		/// <param name="disposing">true depuis <see cref="Dispose()"/></param>
		protected virtual void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				AccessToken = null;
				IsDisposed = true;
			}
		}
	}
}
