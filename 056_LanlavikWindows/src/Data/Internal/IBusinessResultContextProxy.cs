namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Objet qui transmet ses résultats métier au contexte qu'il expose.
    /// </summary>
    internal interface IBusinessResultContextProxy : IBusinessResultContext
    {
        /// <summary>
        /// Contexte des résultats métier.
        /// </summary>
        IBusinessResultContext Context { get; }
    }
}
