/*
 * Carries the base preference-tree parameters plus the transfer mask whose subtree a rubrique
 * belongs to.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class AdminGeneralesPrefParametre : PreferenceParametreBase
    {
        public MasqueTransfert IdMasque { get; set; }
    }
}
