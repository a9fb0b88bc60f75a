using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des différents types de transaction
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeTransaction")]
    public enum TypeTransaction
    {
        /// <summary>
        /// Type de l'entrée d'argent caisse
        /// </summary>
        [EnumValueDescription("Entree", 0)]
        Entree = 0,
        /// <summary>
        /// Type de la sortie d'argent caisse
        /// </summary>
        [EnumValueDescription("Sortie", 1)]
        Sortie = 1
    }
}
