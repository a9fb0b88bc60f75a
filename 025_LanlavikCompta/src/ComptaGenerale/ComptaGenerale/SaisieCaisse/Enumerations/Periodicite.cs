using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différentes périodicités
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypePeriodicite")]
    public enum Periodicite
    {
        /// <summary>
        /// Periodicité semaine
        /// </summary>
        [EnumValueDescription("Semaine", 0)]
        Semaine = 0,

        /// <summary>
        /// Periodicité mois
        /// </summary>
        [EnumValueDescription("Mois", 1)]
        Mois = 1,

        /// <summary>
        /// Periodicité année
        /// </summary>
        [EnumValueDescription("Annee", 2)]
        Annee = 2,

        /// <summary>
        /// Aucune périodicité
        /// </summary>
        [EnumValueDescription("None", 3)]
        None = 3
    }
}
