using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations
{
    /// <summary>
    /// Enumeration des types de cadre (Bilan et CPC)
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeCadre")]
    public enum TypeCadre
    {
        /// <summary>
        /// Ligne d'entete
        /// </summary>
        [EnumValueDescription("Entete", 0)]
        Entete = 0,

        /// <summary>
        /// Cadre principal
        /// </summary>
        [EnumValueDescription("CadrePrincipal", 1)]
        CadrePrincipal = 1,

        /// <summary>
        /// Cadre comparatif 1
        /// </summary>
        [EnumValueDescription("CadreComparatif1", 2)]
        CadreComparatif1 = 2,

        /// <summary>
        /// Cadre comparatif 2
        /// </summary>
        [EnumValueDescription("CadreComparatif2", 3)]
        CadreComparatif2 = 3,

        /// <summary>
        /// Haut de tableau
        /// </summary>
        [EnumValueDescription("HautDeTableau", 4)]
        HautDeTableau = 4,

        /// <summary>
        /// Bas de tableau
        /// </summary>
        [EnumValueDescription("BasDeTableau", 5)]
        BasDeTableau = 5,

        /// <summary>
        /// Sous total
        /// </summary>
        [EnumValueDescription("SousTotal", 6)]
        SousTotal = 6,

        /// <summary>
        /// Total
        /// </summary>
        [EnumValueDescription("Total", 7)]
        Total = 7,

        /// <summary>
        /// Interligne
        /// </summary>
        [EnumValueDescription("Interligne", 8)]
        Interligne = 8,

        /// <summary>
        /// Titre budget prévisionnel
        /// </summary>
        [EnumValueDescription("BProjeteTitre", 9)]
        BProjeteTitre = 9,

        /// <summary>
        /// Interligne budget prévisionnel
        /// </summary>
        [EnumValueDescription("BProjeteInterligne", 10)]
        BProjeteInterligne = 10,

        /// <summary>
        /// Commentaire budget prévisionnel
        /// </summary>
        [EnumValueDescription("BProjeteCommentaire", 11)]
        BProjeteCommentaire = 11,

        /// <summary>
        /// Plaquette2011 continues the numbering after the budget lines. Keep each value unchanged,
        /// because the attribute repeats the number and stored frame types depend on it.
        /// </summary>
        [EnumValueDescription("Plaquette2011", 12)]
        Plaquette2011 = 12,

        /// <summary>
        /// Plaquette2011ColN takes the last value, 13. A new frame type must take 14 and must not
        /// reuse a number.
        /// </summary>
        [EnumValueDescription("Plaquette2011ColN", 13)]
        Plaquette2011ColN = 13
    }
}
