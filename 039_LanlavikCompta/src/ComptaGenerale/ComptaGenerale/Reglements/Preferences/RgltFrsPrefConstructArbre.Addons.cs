using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Windows;
using System;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
{
    /// <summary>
    /// gère la visibilité et la commande associé aux préférences de Règlements Fournisseurs
    /// </summary>
    class RgltFrsPrefConstructArbre : PrefDossierConstructeurArbreBase
    {
        /// <inheritdoc />
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every section id opens the same supplier-payment preferences form; rubriqueId is not
            // used.
            return UIFormProxy<RgltFrsPrefFormProxy>.ShowCommand;
        }

        /// <inheritdoc />
        protected override bool EstVisibleInterne
        {
            get
            {
                // Visibility is left entirely to the base rules.
                return base.EstVisibleInterne;
            }
        }
    }
}
