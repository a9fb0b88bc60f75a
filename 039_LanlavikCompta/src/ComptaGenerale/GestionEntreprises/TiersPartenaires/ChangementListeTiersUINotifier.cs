using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Notificateur d'evenement de changement de la liste des tiers.
    /// </summary>
    public static class ChangementListeTiersUINotifier
    {
        /// <summary>
        /// Created lazily on first access; the getter has no locking, so concurrent first calls may
        /// each build one.
        /// </summary>
        private static ObjectDescription<UINotifier<EventArgs>> _description;

        /// <summary>
        /// Obtient la description pour l'injection de la dependance.
        /// </summary>
        public static ObjectDescription<UINotifier<EventArgs>> Description
        {
            get
            {
                if (_description == null)
                {
                    // Global scope gives a single notifier shared by every consumer.
                    _description = new ObjectDescription<UINotifier<EventArgs>>(ObjectScope.Application);
                }

                return _description;
            }
        }

    }
}
