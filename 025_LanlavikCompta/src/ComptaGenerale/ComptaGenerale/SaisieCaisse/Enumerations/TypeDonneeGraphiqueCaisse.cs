using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des différents types de données graphique de caisse
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeDonneeGraphCaisse")]
    public enum TypeDonneeGraphiqueCaisse
    {
        /// <summary>
        /// Type Grapgique Chiffre d'Affaire
        /// </summary>
        [EnumValueDescription("ChiffreAffaire", 0)]
        ChiffreAffaire = 0,
        /// <summary>
        /// Type Grapgique Panier Moyen
        /// </summary>
        [EnumValueDescription("PanierMoyen", 1)]
        PanierMoyen = 1,
        /// <summary>
        /// Type Grapgique Nombre de client
        /// </summary>
        [EnumValueDescription("NombreClient", 2)]
        NombreClient = 2
    }
}
