/*
 * Runs one basic exchange treatment on the client side, on top of a base that drives the
 * file-based extraction and integration steps. The remote processing method is not known here; it
 * is obtained on demand by raising AddServiceDistant, which the pilot wires to its own event. Each
 * execution phase override runs the base phase only while the notifiable's BusinessResult is null
 * or successful. Once a phase records a failure, the phases that follow are skipped.
 */
using System;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class ExecutableClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour>
        : FeuillePiloteExtractionIntegrationClientFichierBase<ContexteEchangeBasique<TSource, TDestination, TDefinition>, TSource, TDestination, TDefinition, TNotification>
                        where TSource : IVersionProvider
                        where TDestination : IVersionProvider
                        where TNotification : NotificationEchangeBasique, new()
                        where TParametreRetour : ParametreRetourEchangeBasique, new()
                       where TDefinition : DefinitionEchangeBasique
    {
        /// <summary>
        /// A handler returns the function that performs the treatment remotely for a given context
        /// and treatment id, yielding a result that carries the return parameter.
        /// </summary>
        public delegate Func<
            ContexteEchangeBasique<TSource, TDestination, TDefinition>
            , Guid
            , BusinessResult<TParametreRetour>> DonnerserviceDistant();

        public event DonnerserviceDistant AddServiceDistant;

        /// <summary>
        /// The progression flag is chosen by the pilot: true when its notifiable can show a
        /// progression window.
        /// </summary>
        public ExecutableClientEchangeBasique(ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte,
                                              ModeExtractionIntegration mode,
                                              Guid identifiantTraitement,
                                              INotifiable<TNotification> notifiable,
                                              bool gestionProgression)
            : base(notifiable, contexte, mode, identifiantTraitement, gestionProgression)
        {

        }

        protected override TypeModule TypeModule { get { return TypeModule.EchangeBasique; } }

        /// <summary>
        /// The base calls this to get the treatment method; in asynchronous mode the service
        /// provider is first realigned with the main singleton's current configuration.
        /// </summary>
        protected override Func<ContexteEchangeBasique<TSource, TDestination, TDefinition>, Guid, object> ObtenirMethodeTraitement()
        {
            if (EstAsync)
            {
                ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            }
            // Without a subscriber there is no method to run, so this throws
            // NotImplementedException instead of handing the base a null function.
            if (AddServiceDistant == null) { throw new NotImplementedException("l'event AddServiceDistant n'est pas cablé"); }

            return AddServiceDistant();
        }

        protected override void ExecutionInterne()
        {
            // A null BusinessResult means nothing has been recorded yet, so the phase runs; a
            // recorded failure stops it.
            if (Notifiable.BusinessResult == null || Notifiable.BusinessResult.IsSuccess)
            {
                base.ExecutionInterne();
            }
        }

        protected override void AvantExecutionDerivee()
        {
            if (Notifiable.BusinessResult == null || Notifiable.BusinessResult.IsSuccess)
            {
                base.AvantExecutionDerivee();
            }
        }

        protected override void ApresExecutionDerivee()
        {
            if (Notifiable.BusinessResult == null || Notifiable.BusinessResult.IsSuccess)
            {
                base.ApresExecutionDerivee();
            }
        }

      
    }
}
