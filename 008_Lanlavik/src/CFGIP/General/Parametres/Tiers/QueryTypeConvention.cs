/*
 * Holds the optional criteria for a type-convention query: a partner id, or a partner type and EDI
 * format.
 */
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    public class QueryTypeConvention
    {
        public TypePartenaire? TypePartenaire
        {
            get;
            set;
        }

        public FormatEDI? FormatEDI
        {
            get;
            set;
        }

        public System.Guid? PartenaireId
        {
            get;
            set;
        }
    }
}
