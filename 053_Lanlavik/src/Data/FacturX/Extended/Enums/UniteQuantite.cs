/*
 * Lists quantity units, each tagged by EnumValueDescription with a three-character code as its
 * second argument, such as KGM for Kilogramme. Litre is 0 and thus the default.
 */
using System.Xml.Serialization;

namespace Lanlavik.Data.FacturX.Extended.Enums
{
    public enum UniteQuantite
    {
        //----------------------------------//
        //------------- Unités  ------------//
        //----------------------------------//

        [EnumValueDescription("", "LTR")]
        Litre,

        [EnumValueDescription("", "MTQ")]
        MetreCube,

        [EnumValueDescription("", "KGM")]
        Kilogramme,

        [EnumValueDescription("", "MTR")]
        Metre,

        [EnumValueDescription("", "C62")]
        Unite,

        [EnumValueDescription("", "TNE")]
        Tonne,
    }
}
