/*
 * Paginated extractor for a source that exposes a directory. Each Extract call loads page NextKey
 * from the source's WorkDirectory and then increments it, so successive calls read pages 0, 1, 2
 * and so on. The result of LoadFrom is returned as it is.
 */
using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
	public abstract class DataTransferPaginatedExtractorFileBase<TSource, TDefinition, TNotification> : DataTransferPaginatedExtractorBase<TSource, TDefinition, int, TNotification> 
		where TSource : IDirectoryProvider, IVersionProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		public override bool Extract(IDataTransferContainer container) => container.LoadFrom(Source.WorkDirectory, NextKey++);

		protected DataTransferPaginatedExtractorFileBase(TSource source, TDefinition definition) : base(source, definition) { NextKey = 0; }

		protected DataTransferPaginatedExtractorFileBase(TSource source) : this(source, default(TDefinition)) { }
	}
}
