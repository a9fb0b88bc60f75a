/*
 * Carries the transfer mask to the web-transfer preference form, together with the inherited
 * preference parameters.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class SaisiePrefWebTransfertParametre : PreferenceParametreBase
    {
        public MasqueTransfert IdMasque { get; set; }
    }
}
