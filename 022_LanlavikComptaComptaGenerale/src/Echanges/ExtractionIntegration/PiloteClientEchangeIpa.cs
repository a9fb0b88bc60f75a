/*
 * A pilot for IPA exchanges that relays the lookup of the remote service. The caller subscribes to
 * AddServiceDistant on the pilot, and ObtenirExecutable creates an ExecutableClientEchangeIpa
 * whose own event is wired to Executable_AddServiceDistant. During execution, the executable
 * raises that event to get the function it calls with the working file stream. As a result, the
 * remote function is fetched only when the executable runs, not when the pilot is built.
 */
using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    public class PiloteClientEchangeIpa<TNotification, TParametreRetour, TNotifiable>  : PiloteClientEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.DefinitionEchangeIpa, TNotification, TParametreRetour, TNotifiable> where TNotification : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.NotificationEchangeBasique, new()
          where TParametreRetour : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique, new()
          where TNotifiable : Lanlavik.Notify.INotifiable<TNotification>, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.IGestionRapportEchangeBasique
    {
        public delegate Func<IPADataTransfert, IPADataTransfertResponse> DonnerserviceDistant();

        public event DonnerserviceDistant AddServiceDistant;

        /// <summary>
        /// Holds the last executable created; each call to ObtenirExecutable replaces it.
        /// </summary>
        private ExecutableClientEchangeIpa<TNotification,TParametreRetour> executable;

        public PiloteClientEchangeIpa(
          Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.DefinitionEchangeIpa> contexte
          , System.Guid identifiantTraitement
          , ModeExtractionIntegration mode) : base(contexte, identifiantTraitement, mode)
        {
        }


        public PiloteClientEchangeIpa(
            ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa> contexte
            , TNotifiable notifiable
            , System.Guid identifiantTraitement
            , ModeExtractionIntegration mode) : base(contexte, notifiable, identifiantTraitement, mode)
        {
        }

        public override Lanlavik.Executable.IExecutable ObtenirExecutable()
        {
            // Progression handling is enabled only when the notifiable also implements
            // IGestionProgressionEchangeBasique. A null notifiable gives false.
            executable = new ExecutableClientEchangeIpa<TNotification, TParametreRetour>(base.Contexte, base.Mode, base.IdentifiantTraitement, base.Notifiable, base.Notifiable is IGestionProgressionEchangeBasique);
            executable.AddServiceDistant += Executable_AddServiceDistant;
            return executable;
        }

        /// <summary>
        /// Runs inside the executable's own event. If the pilot's event is not wired, the execution
        /// fails with NotImplementedException instead of receiving null.
        /// </summary>
        private Func<IPADataTransfert, IPADataTransfertResponse> Executable_AddServiceDistant()
        {
            if (AddServiceDistant == null)
            {
                throw new NotImplementedException("l'event AddServiceDistant n'est pas cablé");
            }

            // When there are several subscribers, Invoke returns the function from the last one
            // called.
            return AddServiceDistant.Invoke();
        }
    }
}
