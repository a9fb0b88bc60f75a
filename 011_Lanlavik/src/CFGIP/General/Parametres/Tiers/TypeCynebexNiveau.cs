using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Niveau de prestation CYNEBEX
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeCynebexNiveau")]
    public enum TypeCynebexNiveau
    {
        /// <summary>  
        /// Collecte en ligne (CEL)
        /// </summary>
        [EnumValueDescription("CollecteEnLigne", 1)]
        CollecteEnLigne = 1,

        /// <summary>  
        /// Compta en ligne (CEL)
        /// </summary>
        [EnumValueDescription("ComptaEnLigne", 2)]
        ComptaEnLigne = 2,

        /// <summary>
        /// Compta sur PC (CPC)
        /// </summary>
        [EnumValueDescription("ComptaSurPC", 3)]
        ComptaSurPC = 3,

        /// <summary>
        /// Consultation en ligne (CTDB-EL)
        /// </summary>
        [EnumValueDescription("ConsultationEnLigne", 4)]
        ConsultationEnLigne = 4,

        /// <summary>
        /// Compta sur PC &amp; TDB en ligne (CPC-TDB-EL)
        /// </summary>
        [EnumValueDescription("ComptaSurPCTDBEnLigne", 5)]
        ComptaSurPCTDBEnLigne = 5,

        [EnumValueDescription("BELLATRO", 6)]
        BELLATRO = 6,

        [EnumValueDescription("ISANG", 7)]
        ISANG = 7
    }
}
