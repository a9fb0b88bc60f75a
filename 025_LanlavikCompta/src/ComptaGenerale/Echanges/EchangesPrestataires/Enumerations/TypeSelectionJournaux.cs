/*
 * Names how journals are picked for an exchange. The V13 definition stores one value of it as a
 * data member.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Sélection des journaux d'un échange.
    /// </summary>
    public enum TypeSelectionJournaux
    {
        /// <summary>
        /// As the first member, this has value 0, the default of an unset field.
        /// </summary>
        SelectToutesDonnees,
        SelectionParDefaut,
        Tous,
        AssistantJournaux,
        Aucun3Parties,
        CertainsJournaux,
        Fonctionnel,
        ListeDesJournaux,
        Manuelle,
        SelectionJournal,
        SelectionToutesEcritures
    }
}
