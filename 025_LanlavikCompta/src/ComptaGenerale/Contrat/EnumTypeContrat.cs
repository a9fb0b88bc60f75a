/*
 * Lists contract types 0 to 7, each with a resource key and its value as a string code, under the
 * TypeContrat resource.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    #region EnumTypeContrat Enumeration
    /// <summary>
    /// Équivalent à EnumTypeContrat Entity
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeContrat")]
    public enum EnumTypeContrat
    {
        [EnumValueDescription("CreditBailMobilier", "0")]
        CreditBailMobilier = 0, 

        [EnumValueDescription("CreditBailImmobilier", "1")]
        CreditBailImmobilier = 1,

        [EnumValueDescription("LocationMateriel", "2")]
        LocationMateriel = 2,

        [EnumValueDescription("AutreLocation", "3")]
        AutresLocations = 3,

        /// <summary>
        /// AutreCreditBailImmobilier (4) and AutreCreditBailMobilier (5) reuse the keys of values 1
        /// and 0, so only the code, not the key, tells these pairs apart.
        /// </summary>
        [EnumValueDescription("CreditBailImmobilier", "4")]
        AutreCreditBailImmobilier = 4,

        [EnumValueDescription("CreditBailMobilier", "5")]
        AutreCreditBailMobilier = 5,

        [EnumValueDescription("LocationImmobiliere", "6")]
        LocationsImmobilieres = 6,

        [EnumValueDescription("LocationMobiliere", "7")]
        LocationsMobilieres = 7
    }
    #endregion
}
