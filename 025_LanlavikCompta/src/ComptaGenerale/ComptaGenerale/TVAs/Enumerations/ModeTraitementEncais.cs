using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumération sur le mode de calcul de la TVA sur encaissement
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.TVAs.ModeTraitementEncais")]
    public enum ModeTraitementEncais
    {
        /// <summary>
        /// Calcul
        /// </summary>
        [EnumValueDescription(nameof(Calcul), 1)]
        Calcul = 1,

        /// <summary>
        /// Par Défaut
        /// </summary>
        [EnumValueDescription(nameof(Defaut), 3)]
        Defaut = 3,

        /// <summary>
        /// Manuel
        /// </summary>
        [EnumValueDescription(nameof(Manuel), 2)]
        Manuel = 2,

        /// <summary>
        /// Mouvement
        /// </summary>
        [EnumValueDescription(nameof(Mouvement), 0)]
        Mouvement = 0
    }
}
