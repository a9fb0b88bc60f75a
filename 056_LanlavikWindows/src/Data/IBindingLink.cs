using System.Windows;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Lien de liaison vers une donnée ou une commande d'un module.
    /// </summary>
    public interface IBindingLink
    {
        /// <summary>
        /// Chemin de la donnée ou de la commande liée.
        /// </summary>
        PropertyPath Path { get; }
    }
}
