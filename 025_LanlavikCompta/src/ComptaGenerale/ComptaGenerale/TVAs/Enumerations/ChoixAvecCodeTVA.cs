using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumération pour les choix avec ou sans code TVA
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.TVAs.FiltreAvecCodeTVA")]
    public enum ChoixAvecCodeTVA
    {
        /// <summary>
        /// Tous les éléments
        /// </summary>
        [EnumValueDescription("Tous", 0)]
        Tous = 0,
        /// <summary>
        /// Elements sans code
        /// </summary>
        [EnumValueDescription("Sans", 1)]
        Sans = 1,
        /// <summary>
        /// Eléments avec code
        /// </summary>
        [EnumValueDescription("Avec", 2)]
        Avec = 2
    }
}
