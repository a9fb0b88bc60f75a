namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Ordre de parcours d'un arbre lors d'une recherche de nœud.
    /// </summary>
    public enum TreeSearchMode
    {
        BreathSearch,
        PrefixDepthSearch,
        PostfixDepthSearch,
        LeafOnlySearch,
        IterativeDepthSearch
    }
}
