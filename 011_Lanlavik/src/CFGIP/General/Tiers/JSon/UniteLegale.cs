namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    /// <summary>
    /// A third-version SIRENE legal unit, read under the unite_legale key.
    /// </summary>
    public class UniteLegale : EntiteSireneBase
    {
    }
}
