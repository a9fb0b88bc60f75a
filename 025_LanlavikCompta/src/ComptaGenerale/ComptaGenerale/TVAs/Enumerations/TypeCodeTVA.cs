using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur sur les types des code de la TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeCodeTVA")]
    public enum TypeCodeTVA
    {
        /// <summary>
        /// Type de Code TVA " Achats "
        /// </summary>
        [EnumValueDescription("Achat", 0)]
        Achats = 0,

        /// <summary>
        /// Type de Code TVA " Ventes "
        /// </summary>
        [EnumValueDescription("Vente", 1)]
        Ventes = 1,

        /// <summary>
        /// Types de Code TVA " Immobilisations "
        /// </summary>
        [EnumValueDescription("Immobilisation", 2)]
        Immobilisations = 2,

        /// <summary>
        /// Types de Code TVA " TVA "
        /// </summary>
        [EnumValueDescription("TVA", 3)]
        TVA = 3,

        /// <summary>
        /// Type de Code TVA " TVA normale "
        /// </summary>
        [EnumValueDescription("TVANormale", 4)]
        TVANormale = 4,

        /// <summary>
        /// Type de Code TVA " TVA autoliquidée hors de France "
        /// </summary>
        [EnumValueDescription("TVAAutoliquidationHDF", 5)]
        TVAAutoliquidationHDF = 5,

        /// <summary>
        /// Type de Code TVA " TVA autoliquidée sur marchés de travaux "
        /// </summary>
        [EnumValueDescription("TVAAutoliquidationMDP", 6)]
        TVAAutoliquidationMDP = 6,

        /// <summary>
        /// Type de Code TVA " TVA non déductible "
        /// </summary>
        [EnumValueDescription("TVAIndeductible", 7)]
        TVAIndeductible = 7,

        /// <summary>
        /// Type de Code TVA " TVA au taux normal partiellement récupérable "
        /// </summary>
        [EnumValueDescription("TVA_Taux_Normal_RecuperablePartielle", 8)]
        TVA_Taux_Normal_RecuperablePartielle = 8,

        /// <summary>
        /// Type de Code TVA " TVA au taux normal non récupérable "
        /// </summary>
        [EnumValueDescription("TVA_Taux_Normal_Non_Recuperable", 9)]
        TVA_Taux_Normal_Non_Recuperable = 9,

        /// <summary>
        /// Type de Code TVA " Code TVA sur montant hors taxes "
        /// </summary>
        [EnumValueDescription("HT", 10)]
        HT = 10,

        /// <summary>
        /// Type de Code TVA " Code TVA sur montant toutes taxes comprises "
        /// </summary>
        [EnumValueDescription("TTC", 11)]
        TTC = 11,

        /// <summary>
        /// Importation
        /// </summary>
        [EnumValueDescription("Importation", 12)]
        Importation = 12,
        Interne
    }
}
