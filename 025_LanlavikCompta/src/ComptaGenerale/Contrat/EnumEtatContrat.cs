/*
 * Contract states EnCours and Termine, plus Tous. Their description codes are integers equal to
 * each value (0 to 2), not the string codes used by neighbouring enums.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    #region EnumEtatContrat Enumeration
    /// <summary>
    /// Equivalent à EnumEtatContrat Entity
    /// </summary>
    [EnumDescription("ComptaGenerale.Contrat.Enumerations")]
    public enum EnumEtatContrat
    {
        [EnumValueDescription("EnCours", 0)]
        EnCours = 0, 

        [EnumValueDescription("Termine", 1)]
        Termine = 1,

        [EnumValueDescription("Tous", 2)]
        Tous = 2
    }
    #endregion
}
