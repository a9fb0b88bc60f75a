using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Indique les types de créations (génération ou transfert). 
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes.FiltreTypeRubrique")]
    public enum FiltreTypeRubrique
    {
        /// <summary>
        /// The default value 0 selects Entree, not Tous = 2. A filter that is never set therefore
        /// keeps entry rubriques only.
        /// </summary>
        [EnumValueDescription("Entree", 0)]
        Entree = 0,

        [EnumValueDescription("Sortie", 1)]
        Sortie = 1,

        /// <summary>
        /// The trailing comma after Tous is allowed in C# and adds no member.
        /// </summary>
        [EnumValueDescription("Tous", 2)]
        Tous = 2,
    }

    /// <summary>
    /// Indique les modes de créations des libellés automatiques.
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes.ModeCreationLibelleAutomatique")]
    public enum ModeCreationLibelleAutomatique
    {
        /// <summary>
        /// Indique que le User a pour but de créer un nouveau libelle automatique entre plusieurs sociétés en fonction de critères (rubrique transactionnelle).
        /// </summary>
        [EnumValueDescription("ParametrageCritere", 0)]
        ParametrageCritere = 0,

        /// <summary>
        /// Indique que le User a pour but de créer un nouveau libelle automatique entre plusieurs sociétés en fonction d'un libelle spécifique sur le critère 'Libelle' (rubrique transactionnelle).
        /// </summary>
        [EnumValueDescription("TransfertCritere", 1)]
        TransfertCritere = 1,

        /// <summary>
        /// Indique que le User a pour but de créer un nouveau libelle automatique entre plusieurs sociétés sur le critère 'Libelle' (rubrique transactionnelle).
        /// </summary>
        [EnumValueDescription("TransfertLibelle", 2)]
        TransfertLibelle = 2,

        /// <summary>
        /// Indique que le User a pour but de modifier un libelle automatique existant.
        /// </summary>
        [EnumValueDescription("Modification", 3)]
        Modification = 3,
        ModeSuggestionLibelleAuto,
        SaisieJournal
    }
}
