/*
 * Base for an extraction operation exposed as a delegate. A subclass supplies Methode, which turns
 * streaming parameters carrying a transfer context into a streamed return with a typed result. The
 * instance holds a service object and releases it when disposed.
 */
using System;
using Lanlavik.Data.Transfer;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    public abstract class MethodeExtractionStreaming<TContext, TSource, TDestination, TDefinition,
        TResultat,
        TParametreStreaming, TRetourStreaming> : DisposableBase
        where TContext : DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : IVersionProvider
        where TDestination : IVersionProvider
        where TDefinition : class
        where TParametreStreaming : ParametresExtractionStreaming<TContext, TSource, TDestination, TDefinition>, new()
        where TRetourStreaming : RetourExtractionStreaming<TResultat>
    {
        private readonly IServiceBase _serviceBase;
        public abstract Func<TParametreStreaming, TRetourStreaming> Methode { get; }

        /// <summary>
        /// The service is disposed only when it implements IDisposable, and a null service is
        /// skipped.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            (_serviceBase as IDisposable)?.Dispose();
        }

        protected MethodeExtractionStreaming(IServiceBase serviceBase)
        {
            _serviceBase = serviceBase;
        }
    }
}
