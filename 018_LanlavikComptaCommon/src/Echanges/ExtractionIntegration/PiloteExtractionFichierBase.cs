/*
 * Specialises the shared extraction and integration driver for extraction. Construction sets the
 * working directory from the context's source and the treatment identifier. The sealed before and
 * after steps wrap new subclass hooks around the base steps. Before the run, the base step goes
 * first, then the subclass hook, then the file set name and working directory are passed to
 * DataTransferHelper.ExtractFileSet. After the run, the order is reversed: the hook runs first,
 * then the base step.
 */
using System;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    public abstract class PiloteExtractionFichierBase<TContexte, TSource, TDestination, TDefinition, TNotification>
        : PiloteExtractionIntegrationFichierBase<TContexte, TSource, TDestination, TDefinition, TNotification>

        where TContexte : DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : IVersionProvider, IDirectoryProvider
        where TDestination : IVersionProvider
        where TDefinition : class
        where TNotification : DataTransferNotificationBase, new()
    {
        protected sealed override void AvantExecutionExtractionIntegrationFichier()
        {
            base.AvantExecutionExtractionIntegrationFichier();
            
            AvantExecutionExtractionFichier();
            // This call comes after the hook, so anything the hook does happens before the file
            // set is handled.
            DataTransferHelper.ExtractFileSet(FullNameFileSet, RepertoireTravail);
        }

        protected sealed override void ApresExecutionExtractionIntegrationFichier()
        {
            ApresExecutionExtractionFichier();

            base.ApresExecutionExtractionIntegrationFichier();
        }

        protected virtual void ApresExecutionExtractionFichier()
        {
        }

        protected virtual void AvantExecutionExtractionFichier()
        {
        }

        protected PiloteExtractionFichierBase(TContexte contexte, Guid identifiantTraitement)
            : base(contexte, identifiantTraitement)
        {
            DefinirRepertoireTravail(contexte.Source, identifiantTraitement);
        }
    }
}
