using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Listeners pour les commandes du native world concernant les éditions.
    /// </summary>
    public class EditionsInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Démarre les listeners qui attendent des commandes du native world liés aux éditions.
        /// </summary>
        /// <param name="sender">Sender de l'évenement.</param>
        /// <param name="e">Evénement associé à la commande.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // The command name is compared exactly under the current culture. Any other command
            // leaves e.BusinessResult untouched.
            if (string.Compare(e.Command, "ReinitialiseCachesEtats", StringComparison.CurrentCulture) == 0)
            {
                // The success result is set before clearing, so a clearing error is not reported
                // back in it.
                e.BusinessResult = new BusinessResult();
                // All three report caches are cleared together, forms first, so neither layouts
                // nor reports are filtered against stale forms. The layout and report caches are
                // reached through a fresh context for this receiver.
                CFormeDataProvider.InvaliderCache();
                ObjectContext oContext = new ObjectContext(this);
                oContext.InstanceFor<CEtatFormeQueryDataProvider>(CEtatFormeQueryDataProvider.Description).ClearCache();
                oContext.InstanceFor<CEtatQueryDataProvider>(CEtatQueryDataProvider.Description).ClearCache();
            }
        }
    }
}
