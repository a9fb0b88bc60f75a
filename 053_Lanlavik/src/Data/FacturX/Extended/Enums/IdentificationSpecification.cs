/*
 * Names five profile levels, valued 0 (Minimum) to 4 (Extended) in order.
 */
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Data.FacturX.Extended.Enums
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
