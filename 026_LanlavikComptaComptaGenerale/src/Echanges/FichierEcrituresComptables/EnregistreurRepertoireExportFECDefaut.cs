/*
 * Default recorder of the FEC export folder: it ignores the given folder and returns a new
 * BusinessResult.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public class EnregistreurRepertoireExportFECDefaut : IEnregistreurRepertoireExportFEC
    {
        public BusinessResult EnregistrerRepertoireExport(string repertoire)
        {
            return new BusinessResult();
        }
    }
}
