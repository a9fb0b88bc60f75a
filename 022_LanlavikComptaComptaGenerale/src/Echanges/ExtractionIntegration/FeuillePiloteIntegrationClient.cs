/*
 * The integration counterpart of the extraction sheet. The mode is fixed to Integration, the
 * source is a versioned file and the destination is versioned data. The caller's treatment
 * delegate is kept and handed back to FeuillePiloteExtractionIntegrationClientFichierBase through
 * ObtenirMethodeTraitement. PiloteIntegrationClient creates this sheet after moving the source
 * file into the work directory.
 */
using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Définit la feuille de pilotage standard d'une intégration de données orienté client
    /// </summary>
    /// <typeparam name="TDefinition">Le type de définition utilisé pour l'intégration</typeparam>
    public class FeuillePiloteIntegrationClient<TDefinition> : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.FeuillePiloteExtractionIntegrationClientFichierBase<ContexteIntegration<TDefinition>,  SourceFichierVersionnee, DestinationVersionnee, TDefinition, Lanlavik.Compta.Common.Echanges.Commun.Notification> where TDefinition : Definition
    {
        /// <summary>
        /// Holds the treatment delegate that receives the integration context and the treatment
        /// identifier. The constructor guarantees it is non-null.
        /// </summary>
        private Func<ContexteIntegration<TDefinition>, Guid, object> _methodeTraitement;


        /// <summary>
        /// With no notifiable, the progression flag passed on is false.
        /// </summary>
        public FeuillePiloteIntegrationClient(ContexteIntegration<TDefinition> contexte, Guid identifiantTraitement, Func<ContexteIntegration<TDefinition>, Guid, object> methodeTraitement) : this(contexte, identifiantTraitement, methodeTraitement, null, false)
        {

        }

        /// <summary>
        /// Giving a notifiable turns progression handling on.
        /// </summary>
        public FeuillePiloteIntegrationClient(ContexteIntegration<TDefinition> contexte, Guid identifiantTraitement, Func<ContexteIntegration<TDefinition>, Guid, object> methodeTraitement, INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> notifiable) : this(contexte, identifiantTraitement, methodeTraitement, notifiable, true)
        {
        }

        public FeuillePiloteIntegrationClient(ContexteIntegration<TDefinition> contexte, Guid identifiantTraitement, Func<ContexteIntegration<TDefinition>, Guid, object> methodeTraitement, INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> notifiable, bool gestionProgression) : base(notifiable, contexte, ModeExtractionIntegration.Integration, identifiantTraitement, gestionProgression)
        {
            // This runs only once the base constructor has finished, so a null delegate fails
            // construction after the base has been set up.
            if (methodeTraitement == null)
                throw new ArgumentNullException(nameof(methodeTraitement));

            this._methodeTraitement = methodeTraitement;
        }

        protected override Func<ContexteIntegration<TDefinition>, Guid, object> ObtenirMethodeTraitement()
        {
            return this._methodeTraitement;
        }

        /// <summary>
        /// Mirrors the context's TypeModule on every read rather than storing a copy.
        /// </summary>
        protected override TypeModule TypeModule => Contexte.TypeModule;
    }
}
