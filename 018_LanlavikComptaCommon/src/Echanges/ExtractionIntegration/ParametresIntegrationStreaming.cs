/*
 * Message contract for an integration request. The transfer context is added as a header on top of
 * the send-file stream parameters, so the module, treatment identifier and context accompany the
 * uploaded stream.
 */
using Lanlavik.Data.Transfer;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    [MessageContract]
    public class ParametresIntegrationStreaming<TContext, TSource, TDestination, TDefinition>
        : ParametresEnvoiFichierStream
        where TContext : DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : IVersionProvider
        where TDestination : IVersionProvider
        where TDefinition : class
    {
        [MessageHeader]
        public TContext Contexte { get; set; }

    }
}
