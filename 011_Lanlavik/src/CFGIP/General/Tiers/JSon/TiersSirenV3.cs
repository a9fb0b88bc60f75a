/*
 * Envelope holding a single UniteLegale under the name Unite_Legale.
 */
namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class TiersSirenV3
    {
        public UniteLegale Unite_Legale { get; set; }
    }
}
