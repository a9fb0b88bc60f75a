using Lanlavik.Windows;

namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Demande du code SAV (code d'assistance) qui protège les commandes de maintenance.
    /// Stand-in : le code est délivré et contrôlé par le service d'assistance de l'éditeur, qui ne fait
    /// pas partie de ce programme ; aucun code n'est donc accepté ici (comme un serveur de licence
    /// absent refuse), et les commandes qu'il protège restent fermées.
    /// </summary>
    public static class SavCodeForm
    {
        /// <summary>
        /// Demande le code SAV ; true seulement si le code est accepté par le service d'assistance.
        /// </summary>
        public static bool AskSavCode()
        {
            DialogBox.Warning("Cette commande est réservée à l'assistance : le code SAV ne peut pas être contrôlé sur ce poste.");
            return false;
        }
    }
}
