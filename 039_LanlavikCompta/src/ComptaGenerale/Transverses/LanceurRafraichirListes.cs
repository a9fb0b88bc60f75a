using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Transverses
{
    /// <summary>
    /// Classe d'aiguillage vers le rafraîchissement des listes (caches) de l'application
    /// </summary>
    public static class LanceurRafraichirListes
    {
        #region Rafraîchissement des listes

        /// <summary>
        /// Vide les caches d'entités puis relance leurs préchargements.
        /// </summary>
        private static void RafraichirListesCommandExecuted(object parameter)
        {
            CacheHelper.ClearAllCache();
            PrechargeurCaches.Instance.Lancer(new ObjectContext(), true);
        }

        /// <summary>
        /// Fournit une commande permettant de rafraîchir les listes de l'application
        /// </summary>
        /// <param name="commandOwnerType">Type du module cible (écran gérant le UIModule)</param>
        /// <returns>DelegateCommand</returns>
        public static DelegateCommand CreerDelegateCommandRafraichirListes(Type commandOwnerType)
        {
            return new DelegateCommand("RafraichirListesCommand", commandOwnerType, RafraichirListesCommandExecuted);
        }

        #endregion
    }
}
