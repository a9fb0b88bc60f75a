#region NameSpace

using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Enumeration des types de périodes
    /// </summary>
    [EnumDescription("ComptaGenerale.Periodes.TypePeriode")]
    public enum EnumTypePeriode
    {
        /// <summary>
        /// Exercice
        /// </summary>
        [EnumValueDescription("Exercice", 0)]
        Exercice = 0,

        /// <summary>
        /// Situation
        /// </summary>
        [EnumValueDescription("Situation", 1)]
        Situation = 1
    }
}
