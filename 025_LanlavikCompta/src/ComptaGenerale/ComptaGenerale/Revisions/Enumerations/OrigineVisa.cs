using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumérateur Origine du Visa
    /// </summary>
    [EnumDescription("ReferenceResources.OrigineVisa")]
    public enum OrigineVisa
    {
        /// <summary>
        /// Aucun Visa
        /// </summary>
        [EnumValueDescription("NePasUtiliser", 0)]
        NePasUtiliser = 0,

        /// <summary>
        /// Visa manuel
        /// </summary>
        [EnumValueDescription("Manuel", 1)]
        Manuel = 1,

        /// <summary>
        /// Visa de revision
        /// </summary>
        [EnumValueDescription("Revision", 2)]
        Revision = 2,

        /// <summary>
        /// Visa fourni par la saisie
        /// </summary>
        [EnumValueDescription("SaisieEcriture", 3)]
        SaisieEcriture = 3,

        /// <summary>
        /// Visa posé par le prestataire
        /// </summary>
        Presta = 4
    }
}
