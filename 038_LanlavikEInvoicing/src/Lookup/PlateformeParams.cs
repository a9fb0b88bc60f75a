/*
 * Holds one settable flag, AfficherAutre, as a plain parameter object.
 */
namespace Lanlavik.EInvoicing.Lookup
{
    public class PlateformeParams
    {
        public bool AfficherAutre { get; set; }
    }
}
