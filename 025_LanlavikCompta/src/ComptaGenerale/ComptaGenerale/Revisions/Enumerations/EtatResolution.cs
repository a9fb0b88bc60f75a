using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumération qui traduit les états de  branches  disponibles dans une recherche de commentaires de révision
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Revisions.Listes.Lookups")]
    public enum EtatResolution
    {
        /// <summary>
        /// Values 0 and 1 are the two real states. TousResolution at 2 is only a filter choice
        /// meaning both, and it is not a state a comment can hold.
        /// </summary>
        [EnumValueDescription("NonResolu", 0)]
        NonResolu,
        [EnumValueDescription("Resolu", 1)]
        Resolu,
        [EnumValueDescription("TousResolution", 2)]
        TousResolution,
        
    }
}
