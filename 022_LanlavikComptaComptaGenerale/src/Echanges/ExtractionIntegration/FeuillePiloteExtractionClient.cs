/*
 * A generic extraction sheet that runs a caller-supplied treatment method. The constructors fix
 * the mode to Extraction and pass the context, notifiable, treatment identifier and progression
 * flag to FeuillePiloteExtractionIntegrationClientFichierBase. They also keep the delegate, which
 * the base obtains through ObtenirMethodeTraitement. PiloteExtractionClient builds this sheet with
 * its own notifiable and with progression turned off.
 */
using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Définit la feuille de pilotage standard d'une extraction de données orienté client
    /// </summary>
    /// <typeparam name="TDefinition">Le type de définition utilisé pour l'extraction</typeparam>
    public class FeuillePiloteExtractionClient<TDefinition> : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.FeuillePiloteExtractionIntegrationClientFichierBase<ContexteExtraction<TDefinition>, SourceVersionnee, DestinationFichierVersionnee, TDefinition, Lanlavik.Compta.Common.Echanges.Commun.Notification> where TDefinition : Definition
    {
        /// <summary>
        /// The treatment delegate takes the context and the treatment identifier. It is set once in
        /// the constructor and is never null afterwards.
        /// </summary>
        private Func<ContexteExtraction<TDefinition>, Guid, object> _methodeTraitement;


        /// <summary>
        /// Without a notifiable, progression handling is switched off.
        /// </summary>
        public FeuillePiloteExtractionClient(ContexteExtraction<TDefinition> contexte, Guid identifiantTraitement, Func<ContexteExtraction<TDefinition>, Guid, object> methodeTraitement) : this(contexte, identifiantTraitement, methodeTraitement, null, false)
        {

        }

        /// <summary>
        /// Supplying a notifiable switches progression handling on by default.
        /// </summary>
        public FeuillePiloteExtractionClient(ContexteExtraction<TDefinition> contexte, Guid identifiantTraitement, Func<ContexteExtraction<TDefinition>, Guid, object> methodeTraitement, INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> notifiable) : this(contexte, identifiantTraitement, methodeTraitement, notifiable, true)
        {
        }

        public FeuillePiloteExtractionClient(ContexteExtraction<TDefinition> contexte, Guid identifiantTraitement, Func<ContexteExtraction<TDefinition>, Guid, object> methodeTraitement, INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> notifiable, bool gestionProgression) : base(notifiable, contexte, ModeExtractionIntegration.Extraction, identifiantTraitement, gestionProgression)
        {
            // This check runs after the base constructor, so the base is already initialised when
            // a null delegate triggers the ArgumentNullException.
            if (methodeTraitement == null)
                throw new ArgumentNullException(nameof(methodeTraitement));

            this._methodeTraitement = methodeTraitement;
        }

        protected override Func<ContexteExtraction<TDefinition>, Guid, object> ObtenirMethodeTraitement()
        {
            return this._methodeTraitement;
        }

        /// <summary>
        /// The value is read from the context on each access, so the module type follows whatever
        /// the context currently holds.
        /// </summary>
        protected override TypeModule TypeModule => Contexte.TypeModule;
    }
}
