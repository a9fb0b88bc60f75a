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
        ImmobilisationsIncorporelles = 6,

        /// <summary>
        /// Catégories de biens reprises dans le tableau des engagements de crédit-bail de la liasse.
        /// </summary>
        [EnumValueDescription("MachineOutillageIndus", "7")]
        MachineEtOutillageIndustriel = 7,

        [EnumValueDescription("BatimentCommerceIndus", "8")]
        BatimentsCommerceEtIndustrie = 8,

        [EnumValueDescription("MaterielMateriaux", "9")]
        MaterielEtMateriaux = 9,

        [EnumValueDescription("Outillage", "10")]
        Outillage = 10,

        [EnumValueDescription("TerrainAmenagement", "11")]
        TerrainsEtAmenagements = 11,

        /// <summary>
        /// Véhicule particulier neuf : assujetti à la TVTS, loyers plafonnés, TVA non récupérable.
        /// </summary>
        [EnumValueDescription("NouveauBienVP", "12")]
        NouveauBienVP = 12,

        /// <summary>
        /// Autre véhicule particulier : ni TVTS, ni plafonnement des loyers.
        /// </summary>
        [EnumValueDescription("AutreBienVP", "13")]
        AutreBienVP = 13,

        /// <summary>
        /// Type de bien par défaut d'un contrat saisi.
        /// </summary>
        [EnumValueDescription("Normal", "14")]
        Normal = 14,

        /// <summary>
        /// Aucun type de bien choisi : l'étape d'identification n'est pas complète.
        /// </summary>
        [EnumValueDescription("Aucun", "15")]
        Aucun = 15
    }
    #endregion
}
