using System.Windows.Input;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Élément qui exécute les raccourcis clavier des commandes d'une vue.
    /// </summary>
    public interface IViewKeyGesture
    {
        /// <summary>
        /// Contexte de données de l'élément.
        /// </summary>
        object DataContext { get; }

        /// <summary>
        /// Indique si la commande peut être exécutée par l'élément.
        /// </summary>
        bool CanDoAction(ICommand command);

        /// <summary>
        /// Exécute la commande avec le paramètre donné.
        /// </summary>
        void Action_Execute(ICommand command, object parameter);
    }
}
