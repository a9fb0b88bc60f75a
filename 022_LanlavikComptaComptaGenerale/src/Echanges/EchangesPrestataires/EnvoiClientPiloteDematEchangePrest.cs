/*
 * Follows the same pattern for the dematerialisation module. The base constructors store the
 * context, the notifiable and the optional treatment identifier, and the executable returned is a
 * FeuillePiloteExtractionClientDemat built from them.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Notify;
using Lanlavik.Executable;
using System;



namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Envoi d'un fichier d'échanges prestataires vers le module de dématérialisation
    /// </summary>
    public class EnvoiClientPiloteDematEchangePrest : EnvoiClientPiloteFormatCOFTWEchangePrest
    {
        public EnvoiClientPiloteDematEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable) : base(contexte, notifiable)
        {

        }

        public EnvoiClientPiloteDematEchangePrest(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement) : base(contexte, notifiable, identifiantTraitement)
        {

        }

        public override IExecutable ObtenirExecutable()
        {
            // The notifiable is passed on only when it is set. Otherwise the sheet receives null
            // through its shorter constructor, and the shared treatment identifier ties the
            // sheet's work to this pilot.
            if (this.Notifiable != null)
            {
                return new FeuillePiloteExtractionClientDemat(base.Contexte, base.IdentifiantTraitement, this.Notifiable);
            }
            else
            {
                return new FeuillePiloteExtractionClientDemat(base.Contexte, base.IdentifiantTraitement);
            }
        }
    }
}
