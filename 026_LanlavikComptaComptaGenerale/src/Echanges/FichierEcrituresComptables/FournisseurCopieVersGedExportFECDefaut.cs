/*
 * Default provider of the GED-copy flag: returns a new BusinessResult<bool> without setting its
 * Value.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public class FournisseurCopieVersGedExportFECDefaut : IFournisseurCopieVersGedExportFEC
    {
        public BusinessResult<bool> EstCopieVersGedAFaire()
        {
            return new BusinessResult<bool>();
        }
    }
}
