namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Portée de validation d'un écran.
    /// </summary>
    public interface IValidationScope
    {
        /// <summary>
        /// Vérifie la portée de validation ; retourne vrai si elle est valide.
        /// </summary>
        bool CheckValidationScope();
    }
}
