using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.MigrationBase.CNT
{
    /// <summary>
    /// Classe permettant de vérifier si telle ou telle base contient la trace de la présence CNT.
    /// </summary>
    public class VerificateurPresenceCNT
    {
        private readonly IGestionnaireInfoCNT _gestionnaire;

        /// <summary>
        /// Intervalle en jour entre deux vérifications.
        /// </summary>
        private const int NombreJoursEntreVerification = 7;

        private readonly INotifieurPresenceCNT _notificateur;

        /// <summary>
        /// Vérifier si une vérification est à réaliser s'il n'y a pas de date ou la date dépasse les 7 jours.
        /// </summary>
        /// <param name="date">La date de dernière vérification.</param>
        /// <returns>True si une date doit être effectuée.</returns>
        private static bool VerificationAFaire(DateTime? date)
        {
            if (date.HasValue)
            {
                // A check is due only when more than 7 days have passed since the last one; a
                // missing date always triggers a check.
                return date.Value.AddDays(NombreJoursEntreVerification).ComparesDates(DateTime.Now) < 0;
            }
            return true;
        }
        /// <summary>
        /// Vérifier la présence de CNT dans la base de données y compris si il n'y a pas de vérification au préalable.
        /// </summary>
        /// <returns>La présence de notification.</returns>
        private BusinessResult VerifierInterne()
        {
            var pmbResultat = new BusinessResult();

            var pmbRetourVerification = _gestionnaire.VerifierPresenceCNT();
            pmbResultat.Merge(pmbRetourVerification);
            // The notification is sent only when the check succeeded and reported CNT files.
            if (pmbResultat.IsSuccess && pmbRetourVerification.Value)
            {
                pmbResultat.Merge(_notificateur.NotifierPresenceCNT());
            }
            return pmbResultat;
        }

        /// <summary>
        /// Vérifier la présence de CNT dans la base de données.
        /// </summary>
        /// <returns>La présence de notification.</returns>
        public BusinessResult Verifier()
        {
            var pmbResultat = new BusinessResult();
            var pmbRetourDateDerniereVerification = _gestionnaire.ObtenirDateDerniereVerificationCNT();
            pmbResultat.Merge(pmbRetourDateDerniereVerification);
            // A failed date read stops here, so the check is not run and no new date is saved.
            if (pmbResultat.IsSuccess && VerificationAFaire(pmbRetourDateDerniereVerification.Value))
            {
                pmbResultat.Merge(VerifierInterne());
                // The date is saved only after a successful check, so a failed check is tried
                // again on the next call.
                if (pmbResultat.IsSuccess)
                {
                    pmbResultat.Merge(_gestionnaire.EnregistrerDateDerniereVerificationCNT(DateTime.Now));
                }
            }
            return pmbResultat;
        }
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="VerificateurPresenceCNT"/>.
        /// </summary>
        /// <param name="gestionnaire">Le gestionnaire d'informations CNT.</param>
        /// <param name="notificateur">Le notificateur d'information CNT.</param>
        public VerificateurPresenceCNT(IGestionnaireInfoCNT gestionnaire, INotifieurPresenceCNT notificateur)
        {
            Requires.NotNull(gestionnaire, nameof(gestionnaire));
            Requires.NotNull(notificateur, nameof(notificateur));
            _gestionnaire = gestionnaire;
            _notificateur = notificateur;
        }
    }
}
