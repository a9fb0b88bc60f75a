using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des différents types de catégories caisse
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeCategorieCaisse")]
    public enum TypeCategorieCaisse
    {
        /// <summary>
        /// Type catégorie Depense
        /// </summary>
        [EnumValueDescription("Depense", 0)]
        Depense = 0,
        /// <summary>
        /// Type catégorie Apport
        /// </summary>
        [EnumValueDescription("Apport", 1)]
        Apport = 1,
        /// <summary>
        /// Type catégorie Sortie
        /// </summary>
        [EnumValueDescription("Sortie", 2)]
        Sortie = 2
    }
}
