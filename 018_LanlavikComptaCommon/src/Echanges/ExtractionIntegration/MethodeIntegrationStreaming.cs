/*
 * Base for an integration operation exposed as a delegate. A subclass supplies Methode, which maps
 * send-file streaming parameters carrying a transfer context to a file-sending return. The
 * instance holds a service object that disposal releases.
 */
using System;
using Lanlavik.Data.Transfer;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    public abstract class MethodeIntegrationStreaming<TContext, TSource, TDestination, TDefinition,
        TParametreStreaming, TRetourStreaming> : DisposableBase
        where TContext : DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : IVersionProvider
        where TDestination : IVersionProvider
        where TDefinition : class 
        where TParametreStreaming : ParametresIntegrationStreaming<TContext, TSource, TDestination, TDefinition>, new()
        where TRetourStreaming : RetourEnvoiFichier
    {
        private readonly IServiceBase _serviceBase;
        public abstract Func<TParametreStreaming, TRetourStreaming> Methode { get; }

        /// <summary>
        /// Only a service implementing IDisposable is disposed, and a null one is skipped.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            (_serviceBase as IDisposable)?.Dispose();
        }

        protected MethodeIntegrationStreaming(IServiceBase serviceBase)
        {
            _serviceBase = serviceBase;
        }
    }
}
