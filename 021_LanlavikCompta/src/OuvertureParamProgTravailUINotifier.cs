using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta
{
    /// <summary>
    /// Classe responsable de l'ouverture du paramètre de Programme de travail
    /// </summary>
    public static class OuvertureParamProgTravailUINotifier
    {
        #region Fields

        /// <summary>
        /// Built lazily by the property below and reused afterwards.
        /// </summary>
        private static ObjectDescription<UINotifier<EventArgs>> _description;

        #endregion

        #region Properties

        /// <summary>
        /// Description de l'objet OuvertureParametrageNotifier
        /// </summary>
        public static ObjectDescription<UINotifier<EventArgs>> OuvertureParametrageNotifierDescription
        {
            get
            {
                // The check is not locked, so concurrent first accesses may build two descriptions
                // and keep only the last.
                if (_description == null)
                {
                    // Domain scope, with plain EventArgs because the notification carries no data.
                    _description = new ObjectDescription<UINotifier<EventArgs>>(ObjectScope.Context);
                }
                return _description;
            }
        }
        #endregion
    }
}
