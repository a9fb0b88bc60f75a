using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Type d'affectation
    /// </summary>
    [EnumDescription("ReferenceResources.CFGIP.TypeAffectation")]
    public enum TypeAffectation
    {
        /// <summary>
        /// Type d'affectation Indéterminé
        /// </summary>
        [EnumValueDescription("Indetermine", "INDET")]
        Indetermine = 0,
        /// <summary>
        /// Type d'affectation Règlement
        /// </summary>
        [EnumValueDescription("Reglement", "REGLT")]
        Reglement = 1,
        /// <summary>
        /// Type d'affectation Avoir
        /// </summary>
        [EnumValueDescription("Avoir", "AVOIR")]
        Avoir = 2,
        /// <summary>
        /// Type d'affectation Impayé
        /// </summary>
        [EnumValueDescription("Impaye", "REGLI")]
        Impaye = 3,
        /// <summary>
        /// Type d'affectation Pièce sans incidence en compta
        /// </summary>
        [EnumValueDescription("ExtraComptable", "EXTCO")]
        ExtraComptable = 4,
        /// <summary>
        /// Type d'affectation Facture d'Acompte TVA à l'encaissement
        /// </summary>
        [EnumValueDescription("Avance", "AVANC")]
        Avance = 5,
    }
}
