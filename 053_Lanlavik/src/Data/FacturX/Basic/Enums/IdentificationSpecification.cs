/*
 * Invoice detail levels from Minimum to Extended, valued 0 to 4.
 */
namespace Lanlavik.Data.FacturX.Basic.Enums
{
    public enum IdentificationSpecification
    {
        Minimum,
        Basic,
        BasicWL,
        EN,
        Extended
    }

}
