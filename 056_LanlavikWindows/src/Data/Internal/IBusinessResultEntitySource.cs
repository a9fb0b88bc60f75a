namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Source de l'entité concernée par un résultat métier.
    /// </summary>
    internal interface IBusinessResultEntitySource
    {
        /// <summary>
        /// Indique si la source est le nœud racine.
        /// </summary>
        bool IsRootNode { get; }

        /// <summary>
        /// Retourne l'entité concernée.
        /// </summary>
        object GetEntity();
    }
}
