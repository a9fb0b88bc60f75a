/*
 * Names the visibility choices for bank operations, each numbered by its position from 0.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Enumération TypeVisibiliteOperationBancaire (valeurs nommées par le code).
    /// </summary>
    public enum TypeVisibiliteOperationBancaire
    {
        /// <summary>
        /// Equals 0, so it is the value of any unset field of this type.
        /// </summary>
        Comptable,
        /// <summary>
        /// Tous (1) and Toutes (16) are separate values, so a test against one does not match the
        /// other.
        /// </summary>
        Tous,
        NormaleEtMasquee,
        Rapproche,
        Collaboratif,
        CompteCollaboratif,
        Epurees,
        GroupeCollaboratif,
        Individuelle,
        Irreconciliable,
        ManqueUne,
        /// <summary>
        /// Masquee (11) and Visible (17) are separate members.
        /// </summary>
        Masquee,
        NonEpurees,
        Normal,
        OD,
        Profil,
        Toutes,
        Visible,
        VisiblesSeulement
    }
}
