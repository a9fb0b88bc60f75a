using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur sur les classes de la TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.ClasseTVA")]
    public enum ClasseTVA
    {
        /// <summary>
        /// Classe de TVA "Classique"
        /// </summary>
        [EnumValueDescription("Classique", 0)]
        Classique = 0,

        /// <summary>
        /// Classe de TVA "Retenue à la source"
        /// </summary>
        [EnumValueDescription("RetenueALaSource", 1)]
        RetenueALaSource = 1,

        /// <summary>
        /// Classe de TVA "Recargo de equivalencia"
        /// </summary>
        [EnumValueDescription("RecargoDeEquivalencia", 2)]
        RecargoDeEquivalencia = 2,

        /// <summary>
        /// Aucune classe de TVA (filtre sans classe)
        /// </summary>
        [EnumValueDescription("Aucune", 3)]
        Aucune = 3,

        /// <summary>
        /// Classe de TVA valable en recettes et en dépenses
        /// </summary>
        [EnumValueDescription("Toute", 4)]
        Toute = 4,

        /// <summary>
        /// Classe de TVA des recettes
        /// </summary>
        [EnumValueDescription("Recettes", 5)]
        Recettes = 5,

        /// <summary>
        /// Classe de TVA des dépenses
        /// </summary>
        [EnumValueDescription("Depenses", 6)]
        Depenses = 6,

        /// <summary>
        /// Classe de TVA sur immobilisations
        /// </summary>
        [EnumValueDescription("TVAImmobilisation", 7)]
        TVAImmobilisation = 7,

        /// <summary>
        /// Classe de TVA non calculée
        /// </summary>
        [EnumValueDescription("PasCalcule", 8)]
        PasCalcule = 8,

        /// <summary>
        /// Classe de TVA non renseignée
        /// </summary>
        Null = 9,
        Normal
    }
}
