/*
 * Kinds or states of a visa, twenty-two members numbered implicitly from 0 (Pose) to 21 (Vierge).
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Type ou état d'un visa.
    /// </summary>
    public enum EnumTypeVisa
    {
        Pose,
        Vise,
        NonVise,
        ViseAnterieurement,
        Visa,
        VisaModule,
        DevisePar,
        HorsLanlavik,
        Retire,
        /// <summary>
        /// Aucun is 9, not 0, so a default value of this type reads as Pose.
        /// </summary>
        Aucun,
        Comptable,
        Devise,
        NonPose,
        Retrait,
        TypePose,
        Confirmer,
        EnCours,
        IRTraiter,
        Termine,
        TypeDePoser,
        TypeExercice,
        Vierge
    }
}
