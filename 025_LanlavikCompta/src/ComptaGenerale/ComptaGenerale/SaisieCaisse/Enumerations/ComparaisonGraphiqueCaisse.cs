using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des différents types de comparaison disponibles dans un graphique
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeComparaisonGraphCaisse")]
    public enum ComparaisonGraphiqueCaisse
    {
        /// <summary>
        /// Comparer avec la semaine précédente
        /// </summary>
        [EnumValueDescription("SemainePrecedente", 0)]
        SemainePrecedente = 0,
        /// <summary>
        /// Comparer avec le mois précédent
        /// </summary>
        [EnumValueDescription("MoisPrecedent", 1)]
        MoisPrecedent = 1,
        /// <summary>
        ///  Comparer avec le même mois de l'année précédente
        /// </summary>
        [EnumValueDescription("MoisAnneePrecedente", 2)]
        MoisAnneePrecedente = 2,
        /// <summary>
        /// Comparer avec l'année précédente
        /// </summary>
        [EnumValueDescription("AnneePrecedente", 3)]
        AnneePrecedente = 3,
        /// <summary>
        /// Comparer les cumuls
        /// </summary>
        [EnumValueDescription("CompareCumul", 4)]
        CompareCumul = 4
    }
}
