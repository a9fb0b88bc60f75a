/*
 * A single-choice enum with sixteen members and implicit values 0 to 15 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Mode d'affichage des journaux en saisie.
    /// </summary>
    public enum ModeAffichageJournal
    {
        /// <summary>
        /// Being 0, Complet is also the default value of any unset field of this type.
        /// </summary>
        Complet,
        Restrictif,
        JournalMaitre,
        Accessible,
        AfficherLibelle,
        Anglees,
        Annuel,
        Contrepartie,
        ContrepartieOptimisee,
        DernierUtilisé,
        Global,
        Individuel,
        Libelle,
        Mensuel,
        SurEcran,
        ToutesEcritures
    }
}
