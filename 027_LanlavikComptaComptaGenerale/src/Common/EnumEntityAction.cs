namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Enumeration ajoutée, pour identifier les opérations effectuées sur les entités
    /// Utile pour les opérations de synchronisation multi-base
    /// </summary>
    public enum EnumEntityAction
    {
        Saved = 0,
        /// <summary>
        /// Deleted takes the implicit value 1, after Saved = 0.
        /// </summary>
        Deleted
    }
}
