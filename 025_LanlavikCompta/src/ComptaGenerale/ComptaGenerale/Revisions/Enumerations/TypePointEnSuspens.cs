using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumérateur pour les type des constatations en suspens
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypePointSuspens")]
    public enum TypePointEnSuspens
    {
        /// <summary>
        /// Réserve et observations à revoir
        /// </summary>
        [EnumValueDescription("ARevoir", 0)]
        ARevoir = 0,
        /// <summary>
        /// Point en suspens à destination du client
        /// </summary>
        [EnumValueDescription("Client", 1)]
        Client = 1,
        /// <summary>
        /// Point en suspens à destination du superviseur
        /// </summary>
        [EnumValueDescription("Superviseur", 2)]
        Superviseur = 2
    }
}
