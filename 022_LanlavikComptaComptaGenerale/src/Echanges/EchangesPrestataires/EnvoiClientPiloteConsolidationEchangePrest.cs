/*
 * Picks the executable for a prestataire exchange sent to the consolidation module. The pilot
 * keeps the context, notifiable and optional treatment identifier in its base class. When asked
 * for an executable, it builds a FeuillePiloteExtractionClientConsolidation from the stored
 * context and treatment identifier.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Notify;
using Lanlavik.Executable;
using System;



namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Envoi d'un fichier d'échanges prestataires vers le module de Consolidation et contrôle d'écart
    /// </summary>
    public class EnvoiClientPiloteConsolidationEchangePrest : EnvoiClientPiloteFormatCOFTWEchangePrest
    {
        public EnvoiClientPiloteConsolidationEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable) : base(contexte, notifiable)
        {

        }

        public EnvoiClientPiloteConsolidationEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement) : base(contexte, notifiable, identifiantTraitement)
        {

        }

        public override IExecutable ObtenirExecutable()
        {
            // With no notifiable, the two-argument sheet constructor is used. That constructor
            // chains with a null notifiable, so both branches run the same consolidation sheet on
            // the same treatment identifier.
            if (this.Notifiable != null)
            {
                return new FeuillePiloteExtractionClientConsolidation(base.Contexte, base.IdentifiantTraitement, this.Notifiable);
            }
            else
            {
                return new FeuillePiloteExtractionClientConsolidation(base.Contexte, base.IdentifiantTraitement);
            }
        }
    }
}
