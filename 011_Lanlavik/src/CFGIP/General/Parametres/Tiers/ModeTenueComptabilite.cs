/*
 * Lists two accounting modes, Tresorerie and Engagement. Each value's description attribute
 * repeats its own numeric value.
 */
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    #region ModeTenueComptabilite

    [EnumDescription("ReferenceResources.CFGIP.ModeTenueComptabilite")]
    public enum ModeTenueComptabilite
    {
        [EnumValueDescription("Tresorerie", 0)]
        Tresorerie = 0,

        [EnumValueDescription("Engagement", 1)]
        Engagement = 1
    }

    #endregion
}
