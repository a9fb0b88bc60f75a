using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumération qui traduit les états de  branches  disponibles dans une recherche de commentaires de révision
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Revisions.Listes.Lookups")]
    public enum EtatBrancheVisa
    {
        /// <summary>
        /// Filter choice for a visa state search. TousVisas at 0 is the default value of this type,
        /// so an uninitialised filter matches every branch. NonVise and Vise follow at 1 and 2.
        /// </summary>
        [EnumValueDescription("TousVisas", 0)]
        TousVisas,
        /// <summary>
        /// Constatations Non visees 
        /// </summary>
        [EnumValueDescription("NonVise", 1)]
        NonVise,
        /// <summary>
        /// Constatations Visees 
        /// </summary>
        [EnumValueDescription("Vise", 2)]
        Vise,
        
    }
}
