using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Statistiques
{
    /// <summary>
    /// Permet d'afficher les informations de temps passé par le traitement du lettrage automatique
    /// </summary>
    public class StatistiquesLettrageAuto
    {
        private TimeSpan TempsEcouleIHM = TimeSpan.Zero;
        private TimeSpan TempsEcouleWCF = TimeSpan.Zero;
        private TimeSpan TempsEcouleService = TimeSpan.Zero;
        private List<Compte> ListeCompte = new List<Compte>();

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public StatistiquesLettrageAuto()
        {
            
        }

        /// <summary>
        /// Utilisée pour ajouter une action à statiqistique
        /// </summary>
        /// <param name="compte">Compte concernée</param>
        /// <param name="dtDebutUI">Date de début de l'appel dans la couche IHM</param>
        /// <param name="dtFinUI">Date de fin de l'appel dans la couche IHM</param>
        /// <param name="dtAvantAppelSvc">Date juste avant l'appel au service</param>
        /// <param name="dtApresAppelSvc">Date juste après l'appel au service</param>
        /// <param name="tempsCoucheSvc">Temps passé dans la couche des services</param>
        public void Ajouter(Compte compte, DateTime dtDebutUI, DateTime dtFinUI, DateTime dtAvantAppelSvc, DateTime dtApresAppelSvc, TimeSpan tempsCoucheSvc)
        {
            // An account processed several times counts once in the report. Contains relies on the
            // equality of Compte.
            if (!ListeCompte.Contains(compte))
            {
                ListeCompte.Add(compte);
            }

            // UI time is the whole UI span minus the round trip to the service. Example: UI span
            // 10 s, round trip 7 s gives 3 s. This goes negative if the service window is not
            // inside the UI window.
            TempsEcouleIHM += dtFinUI - dtDebutUI - (dtApresAppelSvc - dtAvantAppelSvc);
            // WCF time is the round trip minus the time the service layer reports for itself.
            // Example: round trip 7 s, service 5 s gives 2 s of transport.
            TempsEcouleWCF += (dtApresAppelSvc - dtAvantAppelSvc) - tempsCoucheSvc;
            TempsEcouleService += tempsCoucheSvc;
        }

        /// <summary>
        /// Obtient le rapport final
        /// </summary>
        /// <returns>Contenu du rapport sous forme d'une chaine de caractère</returns>
        public string ObtenirRapport()
        {
            // The total is the sum of the three layers, which equals the sum of the UI spans
            // passed to Ajouter.
            return string.Format(CultureInfo.CurrentCulture,
                                    @"Nombre de comptes traités  : {0}
Temps consomé total      : {1}
    - {2} sur la couche IHM
    - {3} sur la couche WCF
    - {4} sur la couche Service",
                                    ListeCompte.Count,
                                    FormaterDuree(TempsEcouleIHM + TempsEcouleWCF + TempsEcouleService),
                                    FormaterDuree(TempsEcouleIHM),
                                    FormaterDuree(TempsEcouleWCF),
                                    FormaterDuree(TempsEcouleService));
        }

        /// <summary>
        /// Only the hours, minutes, seconds and milliseconds parts are kept, so a total of 24 hours
        /// or more loses its days. Example: 1 day 2 h shows as 02:00:00:000. A negative duration
        /// is shown as its absolute value preceded by a minus sign.
        /// </summary>
        private static string FormaterDuree(TimeSpan duree)
        {
            var signe = duree < TimeSpan.Zero ? "-" : string.Empty;
            duree = duree.Duration();
            var laDateHeureDurée = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, duree.Hours,
                duree.Minutes, duree.Seconds, duree.Milliseconds);
            // The separator before the milliseconds is a literal colon, not the culture's decimal
            // sign.
            return signe + laDateHeureDurée.ToString("HH:mm:ss:fff", CultureInfo.CurrentCulture);
        }
    }
}
