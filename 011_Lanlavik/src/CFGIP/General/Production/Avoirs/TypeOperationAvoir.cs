using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Le type d'opération
    /// </summary>
    public enum TypeOperationAvoir
    {
        /// <summary>
        /// Type vide
        /// </summary>
        [EnumValueDescription("Indetermine", "INDET")]
        Indetermine = 0,

        /// <summary>
        /// Remboursement
        /// </summary>
        [EnumValueDescription("Remboursement", "REMBO")]
        Remboursement = 1,

        /// <summary>
        /// Extracomptable
        /// </summary>
        [EnumValueDescription("ExtraComptable", "EXTCO")]
        ExtraComptable = 2,

        /// <summary>
        /// Affectation échéance
        /// </summary>
        [EnumValueDescription("AffectationEcheance", "AFFEC")]
        AffectationEcheance = 3
    }
}
