namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Objet qui donne accès au module qu'il présente.
    /// </summary>
    public interface IUIModuleSource
    {
        /// <summary>
        /// Module présenté.
        /// </summary>
        IUIModule Module { get; }
    }
}
