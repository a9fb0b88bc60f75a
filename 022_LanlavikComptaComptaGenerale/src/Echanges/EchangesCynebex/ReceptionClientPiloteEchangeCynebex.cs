using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Executable;
using Lanlavik.Notify;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Pilote de réception Cynebex
    /// </summary>
    public class ReceptionClientPiloteEchangeCynebex : PiloteExtractionIntegrationClientBase<ContexteFichierVersSQLEchangeCynebex, FournisseurSupportFichierDonneesEchangeCynebex, FournisseurSupportSQLDonneesEchangeCynebex, DefinitionEchangeCynebex, NotificationEchangesPrest>
    {
        /// <summary>
        /// Constructeur de la classe <see cref="ReceptionClientPiloteEchangeCynebex"/>
        /// </summary>
        /// <param name="contexte">Le <see cref="ContexteFichierVersSQLEchangeCynebex"/></param>
        /// <param name="notifiable">Le pisteur à notifier</param>
        public ReceptionClientPiloteEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid idTraitement)
            : base(ModeExtractionIntegration.Integration, contexte, notifiable, idTraitement)
        {
        }

        /// <summary>
        /// Permet d'obtenir l'exécutable du processus de récupération des données.
        /// </summary>
        /// <returns><see cref="IExecutable"/></returns>
        public override IExecutable ObtenirExecutable()
        {
            if (Notifiable != null)
            {
                return new FeuillePiloteIntegrationClientEchangeCynebex(Contexte, IdentifiantTraitement, Notifiable);
            }

            return new FeuillePiloteIntegrationClientEchangeCynebex(Contexte, IdentifiantTraitement);
        }
    }
}
