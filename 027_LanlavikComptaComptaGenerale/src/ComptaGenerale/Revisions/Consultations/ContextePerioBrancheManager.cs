/*
 * Carries the period context for branch views: closed and reviewed flags, a flag for whether
 * programme settings exist, a comment-waiver flag, and the Exercice itself.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations
{
    public class ContextePerioBrancheManager
    {
        public bool EstPeriodeCloturee { get; set; }

        public bool EstPeriodeVisee { get; set; }

        public bool EstParametrageProgrammePresent { get; set; }

        public Periodes.Exercices.Exercice ExerciceP { get; set; }

        public bool EstActifDispenseCommentaire { get; set; }
    }
}
