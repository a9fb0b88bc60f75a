using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    #region EnumTypeBienContrat Enumeration
    /// <summary>
    /// Équivalent à EnumImmobilisationImmo Entity
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeBienContrat")]
    public enum EnumTypeBienContrat
    {
        /// <summary>
        /// Keys are abbreviated forms of the member names. The resource file must contain these
        /// exact keys.
        /// </summary>
        [EnumValueDescription("InstallMateriel", "0")]
        InstallationsMateriels = 0, 

        [EnumValueDescription("Vehicule", "1")]
        VU = 1,

        [EnumValueDescription("VehiculePart", "2")]
        VP = 2,

        /// <summary>
        /// The resource entry must be spelled Contruction, exactly as this key is written.
        /// </summary>
        [EnumValueDescription("Contruction", "3")]
        Constructions = 3,

        [EnumValueDescription("Terrain", "4")]
        Terrains = 4,

        [EnumValueDescription("AutreImmoCorporel", "5")]
        AutresImmosCorporelles = 5,

        [EnumValueDescription("ImmoIncorporel", "6")]
        ImmobilisationsIncorporelles = 6
    }
    #endregion
}
