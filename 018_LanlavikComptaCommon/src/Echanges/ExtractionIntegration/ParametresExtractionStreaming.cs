/*
 * Message contract for an extraction request. It adds the transfer context as a header to the
 * receive-file parameters, so the caller's module, treatment identifier and context arrive
 * together.
 */
using Lanlavik.Data.Transfer;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    [MessageContract]
    public class ParametresExtractionStreaming<TContext, TSource, TDestination, TDefinition>
        : ParametresReceptionFichierStream
        where TContext : DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : IVersionProvider
        where TDestination : IVersionProvider
        where TDefinition : class
    {
        [MessageHeader]
        public TContext Contexte { get; set; }
    }
}
