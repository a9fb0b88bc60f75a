namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    /// <summary>
    /// Le type d'affectation extra comptable
    /// </summary>
    public enum TypeAffectationExtraComptable
    {
        /// <summary>
        /// Echéance
        /// </summary>
        Echeance = 0,

        /// <summary>
        /// Avoir
        /// </summary>
        Avoir = 1
    }
}
