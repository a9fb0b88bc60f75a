using Lanlavik.CFGIP.Common.Lookup;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.EInvoicing.Entities.Plateforme;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>Lookup pour le PlateformeEInvoicing</summary>
    public class PlateformeEInvoicingLookupModule : UIEnumLookupModuleBase<Plateforme>
    {
        /// <summary>Constructeur</summary>
        public PlateformeEInvoicingLookupModule()
        {
        }
    }
}
