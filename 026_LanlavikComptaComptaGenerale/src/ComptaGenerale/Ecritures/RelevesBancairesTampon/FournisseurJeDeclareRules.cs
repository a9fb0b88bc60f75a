/*
 * Builds the RequeteListe sent for a JeDeclare list request. The window starts at the later of the
 * integration start date and 540 days before now. It ends now, or on the start day itself for a
 * connection test. Both bounds are written as dd/MM/yyyy with the invariant culture, and the
 * status, procedure and list type come from fixed constants.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public static class FournisseurJeDeclareRules
    {
        private const String _formatDateFrancais = "dd/MM/yyyy";

        private const Int32 _nombreJoursRecherche = 540;

        private const String _statutPiece = "00";

        private const String _typeProcedure = "RELEVE";

        private const String _typeDeListe = "03";

        public static RequeteListe ObtenirRequeteListeJeDeclare(Boolean estTestConnexion, DateTime dateDebutIntegration)
        {
            DateTime dateJour = DateTime.Now;
            // Example: if integration began 100 days ago, dateDebut is that day; if it began 600
            // days ago, dateDebut is 540 days before now. The time of day is kept, but formatting
            // drops it.
            DateTime dateDebutRecherche = dateJour.Subtract(ObtenirDureeRecherche());
            DateTime dateDebut = ObtenirDateDebut(dateDebutIntegration, dateDebutRecherche);
            DateTime dateFin = ObtenirDateFin(estTestConnexion, dateJour, dateDebut);
            var requeteListe = new RequeteListe
            {
                dateDebut = dateDebut.ToString(_formatDateFrancais, CultureInfo.InvariantCulture),
                dateFin = dateFin.ToString(_formatDateFrancais, CultureInfo.InvariantCulture),
                statutPiece = _statutPiece,
                typeProcedure = _typeProcedure,
                typeDeListe = _typeDeListe
            };
            return requeteListe;
        }

        /// <summary>
        /// For a connection test, the window is a single day, with start and end formatted to the
        /// same date.
        /// </summary>
        private static DateTime ObtenirDateFin(Boolean estTestConnexion, DateTime dateJour, DateTime dateDebut)
        {
            if (!estTestConnexion)
            {
                return dateJour;
            }
            return dateDebut;
        }

        private static TimeSpan ObtenirDureeRecherche()
        {
            return new TimeSpan(_nombreJoursRecherche, 0, 0, 0);
        }

        private static DateTime ObtenirDateDebut(DateTime dateDebutIntegration, DateTime dateDebutRecherche)
        {
            if (Lanlavik.DateHelper.IsGreaterThan(dateDebutIntegration, dateDebutRecherche))
            {
                return dateDebutIntegration;
            }
            return dateDebutRecherche;
        }
    }
}
