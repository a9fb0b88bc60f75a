/*
 * Client-side pilot that drives one basic exchange through its context, notifiable and treatment
 * id. ObtenirExecutable creates the executable and routes that executable's request for the remote
 * method back through the pilot's own AddServiceDistant event, so callers must subscribe to that
 * event before LancerTraitement. Around execution, AvantExecutionDerivee and ApresExecutionDerivee
 * hand the mode, context, local working directory and notifiable to RulesPiloteEchangeBasique, and
 * the exception path always finalizes through the same rules. The executable is kept in a field so
 * its return parameter can be read afterwards and Dispose can release it.
 */
using System;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Executable;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class PiloteClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour, TNotifiable>
        : PiloteExtractionIntegrationClientBase<ContexteEchangeBasique<TSource, TDestination, TDefinition>, TSource, TDestination, TDefinition, TNotification>, IDisposable
                        where TSource : IVersionProviderEchangeBasique
                        where TDestination : IVersionProviderEchangeBasique
                        where TNotification : NotificationEchangeBasique, new()
                        where TParametreRetour : ParametreRetourEchangeBasique, new()
                        where TNotifiable : INotifiable<TNotification>, IGestionRapportEchangeBasique
                       where TDefinition : DefinitionEchangeBasique
    {
        public delegate Func<
            ContexteEchangeBasique<TSource, TDestination, TDefinition>
            , Guid
            , BusinessResult<TParametreRetour>> DonnerserviceDistant();

        private ExecutableClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour> executable;

        /// <summary>
        /// Pilote de traitement d'export/import
        /// </summary>
        /// <param name="contexte">le contexte d'execution</param>
        /// <param name="notifiable">le notifiable associé (popup ou console)</param>
        /// <param name="identifiantTraitement">Id du traitement</param>
        public PiloteClientEchangeBasique(
            ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte,
           TNotifiable notifiable,
           Guid identifiantTraitement,
           ModeExtractionIntegration mode)
            : base(mode, contexte, notifiable, identifiantTraitement)
        {
            // Notifiables tied to an id get the treatment id as LinkedId, which the report class
            // then uses as the key when it loads and writes the report.
            if (Notifiable is NotifiableLinkedToIdBase<TNotification>)
            {
                (notifiable as  NotifiableLinkedToIdBase<TNotification>).LinkedId = IdentifiantTraitement;
            }
        }

        public PiloteClientEchangeBasique(
          ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte,
         Guid identifiantTraitement,
         ModeExtractionIntegration mode)
            : base(mode, contexte, identifiantTraitement)
        {
        }

        /// <summary>
        /// The file provider holds the working directory: it is the destination on extraction and
        /// the source on integration. The as conversions assume the context holds the matching
        /// provider pair, as EchangeBasiqueHelper builds it.
        /// </summary>
        private System.IO.DirectoryInfo RepertoireTravailLocal
        {
            get
            {
                if (Mode == ModeExtractionIntegration.Extraction)
                {
                    return (Contexte.Destination as FournisseurSupportFichierEchangeBasique).WorkDirectory;
                }
                else
                {
                    return (Contexte.Source as FournisseurSupportFichierEchangeBasique).WorkDirectory;
                }
            }
        }

        /// <summary>
        /// Unwraps the value from the executable's return parameter. It yields default (null for a
        /// reference type) before ObtenirExecutable has run, when the executable has no return
        /// parameter, or when that parameter is not a BusinessResult&lt;TParametreRetour&gt;.
        /// </summary>
        public TParametreRetour ParametreRetour
        {
            get
            {
                TParametreRetour param = default(TParametreRetour);

                if (executable != null && executable.ParametreRetour != null)
                {
                    if (executable.ParametreRetour is BusinessResult<TParametreRetour>)
                        param = ((BusinessResult<TParametreRetour>)executable.ParametreRetour).Value;
                }
                return param;
            }
        }

        public override IExecutable ObtenirExecutable()
        {
            // The two branches differ only in the progression flag, which is true when the
            // notifiable can open a progression window.
            if (Notifiable is IGestionProgressionEchangeBasique)
            {
                executable = new ExecutableClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour>(Contexte, Mode, IdentifiantTraitement, Notifiable, true);
                executable.AddServiceDistant += new ExecutableClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour>.DonnerserviceDistant(Executable_AddServiceDistant);
            }
            else
            {
                executable = new ExecutableClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour>(Contexte, Mode, IdentifiantTraitement, Notifiable, false);
                executable.AddServiceDistant += new ExecutableClientEchangeBasique<TSource, TDestination, TDefinition, TNotification, TParametreRetour>.DonnerserviceDistant(Executable_AddServiceDistant);
            }

            return executable;
        }

        /// <summary>
        /// Forwarding handler: the executable raises its event, this raises the pilot's event, and
        /// whatever function the pilot's subscriber supplies is passed back.
        /// </summary>
        private Func<ContexteEchangeBasique<TSource, TDestination, TDefinition>, Guid, BusinessResult<TParametreRetour>> Executable_AddServiceDistant()
        {
            if (AddServiceDistant == null) { throw new NotImplementedException("l'event AddServiceDistant n'est pas cablé"); }

            return AddServiceDistant();
        }
        public event DonnerserviceDistant AddServiceDistant;
        protected override void AvantExecutionDerivee()
        {
            // The pre-execution rules receive the current domain, two environment flags from
            // ApplicationHelper, and whether a remote service configuration is active.
            RulesPiloteEchangeBasique.AvantExecutionTraitement(ClientContext.Current.DomainId,
                                                                ApplicationHelper.EstTortaliaLive(),
                                                                ApplicationHelper.TryIsEmployeeMachine(),
                                                                Mode, Contexte, RepertoireTravailLocal, Notifiable, EstApplicationParametreeServiceDistant);
        }

        /// <summary>
        /// Lance le traitement
        /// Méthode bloquante (jusqu'a ce qu'il soit terminé) que le traitement soit asynchrone ou pas
        /// </summary>
        public void LancerTraitement()
        {
            // Execute runs first; the progression window is opened only afterwards, titled with
            // the definition's report title.
            Execute();

            if (Notifiable is IGestionProgressionEchangeBasique)
            {
                (Notifiable as IGestionProgressionEchangeBasique).OuvrirFenetreProgression(Contexte.Definition.TitreRapport);
            }
        }

        protected override void ApresExecutionDerivee()
        {
            RulesPiloteEchangeBasique.ApresExecutionTraitement(Mode, Contexte, RepertoireTravailLocal, Notifiable, EstApplicationParametreeServiceDistant);

            // The perimeter cache is invalidated only after a successful integration whose return
            // parameter asks for a refresh; extraction never touches it.
            if (Mode == ModeExtractionIntegration.Integration && Notifiable.BusinessResult.IsSuccess &&
                ParametreRetour != null && ParametreRetour.NeedRaffraichissementCachePerimetre)
            {
                new ObjectContext(null).InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).InvaliderCache();
            }
        }

        protected override void ComportementSurException(Exception e)
        {
            try
            {
                // The finally block makes FinaliserTraitement run even when the base exception
                // handling itself throws.
                base.ComportementSurException(e);
            }
            finally
            {
                RulesPiloteEchangeBasique.FinaliserTraitement(Mode, RepertoireTravailLocal, Notifiable);
            }
        }

        private static bool EstApplicationParametreeServiceDistant
        {
            get
            {
                // True whenever the configuration type is anything other than the enum's default
                // value.
                return ServiceProvider.Instance.CurrentConfigurationType != default(ConfigurationType);
            }
        }

        /// <summary>
        /// Only managed cleanup is done: the executable is disposed once and the field is cleared,
        /// so a second Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (executable != null)
                {
                    executable.Dispose();
                    executable = null;
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
