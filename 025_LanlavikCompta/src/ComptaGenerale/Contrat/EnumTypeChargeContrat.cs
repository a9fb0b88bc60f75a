using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    #region EnumTypeChargeContrat Enumeration
    /// <summary>
    /// Enumération liée aux types de charges liés au contrat.
    /// </summary>
    [EnumDescription("ComptaGenerale.Contrat.Enumerations")]
    public enum EnumTypeChargeContrat
    {
        /// <summary>
        /// The values 0 to 2 match the order of the three charge kinds managed on a contract.
        /// </summary>
        [EnumValueDescription("Loyers", 0)]
        EstLoyer = 0, 

        [EnumValueDescription("Assurances", 1)]
        EstAssurance = 1,

        [EnumValueDescription("PrestationsAnnexes", 2)]
        EstPrestation = 2
    }
    #endregion
}
