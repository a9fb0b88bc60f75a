/*
 * Default export-folder provider: the result always carries an empty string, which
 * LireRepertoireExportFEC treats as a missing folder.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public class FournisseurRepertoireExportFECDefaut : IFournisseurRepertoireExportFEC
    {
        public BusinessResult<string> FournirRepertoireExport()
        {
            return new BusinessResult<string>
            {
                Value = string.Empty
            };
        }
    }
}
