using Lanlavik.Notify;
using System;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Pulls data from a source one page at a time. TNextKey is the cursor type, and derived
	/// classes decide how it advances. Extract returns whether a page was loaded.
	/// </summary>
	public abstract class DataTransferPaginatedExtractorBase<TSource, TDefinition, TNextKey, TNotification> : NotifierBase<TNotification>, IDataTransferPaginatedExtractor
		where TSource : IVersionProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		public abstract bool Extract(IDataTransferContainer container);

		/// <summary>
		/// Gets source loader
		/// </summary>
		protected TSource Source { get; private set; }

		protected TNextKey NextKey { get; set; }

		public TDefinition Definition { get; private set; }

		/// <summary>
		/// Create an instance of <see cref="DataTransferPaginatedExtractorBase{TSource, TDefinition, TNextKey, TNotification}"/> using 
		/// the specified source and <typeparamref name="TDefinition"/>
		/// </summary>
		/// <param name="source">Needed to extract data</param>
		/// <param name="definition">Definition used to filter</param>
		protected DataTransferPaginatedExtractorBase(TSource source, TDefinition definition)
		{
			// A null source is rejected. Definition is optional and may stay null.
			Source = source ?? throw new ArgumentNullException(nameof(source));
			Definition = definition;
		}

		/// <summary>
		/// Create an instance of <see cref="DataTransferPaginatedExtractorBase{TSource, TDefinition, TNextKey, TNotification}"/> using 
		/// the specified source
		/// </summary>
		/// <param name="source">Needed to extract data</param>
		protected DataTransferPaginatedExtractorBase(TSource source) : this(source, default) { }
	}
}
