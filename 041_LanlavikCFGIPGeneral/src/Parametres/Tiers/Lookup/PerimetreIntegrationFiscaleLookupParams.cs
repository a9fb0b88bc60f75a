/*
 * Lookup parameter carrying a list of PerimetreIntegrationFiscale values; null until assigned.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class PerimetreIntegrationFiscaleLookupParams
    {
        public List<PerimetreIntegrationFiscale> Perimetres { get; set; }
    }
}
