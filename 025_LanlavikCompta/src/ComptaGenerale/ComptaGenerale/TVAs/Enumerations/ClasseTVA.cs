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
    }
}
