using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types d'adresse de correspondance
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypeAdresseCorrespondance")]
    public enum TypeAdresseCorrespondance
    {
        /// <summary>
        /// IDEM Adr Siège social
        /// </summary>
        [EnumValueDescription("IdemAdrSiegeSocial", "R")]
        IdemAdrSiegeSocial = 0,

        /// <summary>
        /// IDEM Adr associé(s)
        /// </summary>
        [EnumValueDescription("Associe", "A")]
        Associe = 1,

        /// <summary>
        /// IDEM Autre
        /// </summary>
        [EnumValueDescription("Autre", "C")]
        Autre = 2,

        /// <summary>
        /// Aucune adresse de correspondance
        /// </summary>
        [EnumValueDescription("Aucune", "N")]
        Aucune = 3,
    }
}
