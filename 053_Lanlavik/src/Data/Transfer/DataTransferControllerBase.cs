using Lanlavik.Notify;
using System;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Represents an entity that can control the <see cref="IDataTransferContainer"/> 
	/// of a data transfer procedure
	/// </summary>
	/// <typeparam name="TDefinition">Type of object used to collect data transfer definition</typeparam>
	public abstract class DataTransferControllerBase<TDefinition, TNotification> : NotifierBase<TNotification>, IDataTransferController
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		/// <summary>
		/// Get data transfer definition
		/// </summary>
		public TDefinition Definition { get; private set; }

		/// <summary>
		/// Create new instance of <see cref="DataTransferControllerBase{TDefinition, TNotification}"/>
		/// </summary>
		/// <param name="definition">Data transfer definition</param>
		protected DataTransferControllerBase(TDefinition definition)
		{
			// Stored as given, with no null check. The parameterless constructor leaves Definition
			// null.
			Definition = definition;
		}

		/// <summary>
		/// Create new instance of <see cref="DataTransferControllerBase{TDefinition, TNotification}"/>
		/// </summary>
		protected DataTransferControllerBase()
		{
		}

		public abstract BusinessResult Control(IDataTransferContainer container);
	}
}
