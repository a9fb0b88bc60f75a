namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Élément de paramétrage qui peut être masqué (un élément versionné non visible ne peut être supprimé d'une version).
    /// </summary>
    public interface IVisibilite
    {
        /// <summary>
        /// Indique si l'élément est visible.
        /// </summary>
        bool EstVisible { get; }
    }
}
