using Lanlavik.Notify;
using System;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Represents an entity that can integrate data into a destination
	/// </summary>
	/// <typeparam name="TDestination">Type that represents a destination</typeparam>
	/// <typeparam name="TDefinition">Type that represents an integration definition</typeparam>
	public abstract class DataTransferIntegratorBase<TDestination, TDefinition, TNotification> : NotifierBase<TNotification>, IDataTransferIntegrator
		where TDestination : IVersionProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{

		public abstract void Integrate(IDataTransferContainer container);

		/// <summary>
		/// Gets or sets destination
		/// </summary>
		public TDestination Destination { get; set; }

		/// <summary>
		/// Gets or sets definition
		/// </summary>
		public TDefinition Definition { get; set; }

		/// <summary>
		/// Create an instance of <see cref="DataTransferIntegratorBase{TDestination, TDefinition, TNotification}"/> using 
		/// the specified destination and <typeparamref name="TDefinition"/>
		/// </summary>
		/// <param name="destination">Needed to integrate data</param>
		/// <param name="definition">Definition used to integrate</param>
		protected DataTransferIntegratorBase(TDestination destination, TDefinition definition)
		{
			// A null destination is rejected at construction. Definition may be null.
			Destination = destination ?? throw new ArgumentNullException(nameof(destination));
			Definition = definition;
		}

		protected DataTransferIntegratorBase(TDestination destination) : this(destination, default) { }
	}
}
