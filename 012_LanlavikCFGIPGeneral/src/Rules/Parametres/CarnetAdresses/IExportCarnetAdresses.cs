/*
 * Declares one export step taking column descriptions and an ExportCarnetAdresses options object,
 * returning nothing.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses
{
    public interface IExportCarnetAdresses
    {
        void ExportFormate(List<ExportCarnetAdressesDescriptionColonne> listeExport, ExportCarnetAdresses choixOptionsExport);
    }
}
