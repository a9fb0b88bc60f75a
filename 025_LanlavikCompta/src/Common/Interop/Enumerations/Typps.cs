namespace Lanlavik.Compta.Common.Interop.Enumerations
{
    /// <summary>
    /// Type de point en suspens échangé en interop (code d'impression des feuilles de travail).
    /// </summary>
    public enum Typps
    {
        /// <summary>
        /// Aucun point en suspens
        /// </summary>
        Aucun = 0
    }
}
