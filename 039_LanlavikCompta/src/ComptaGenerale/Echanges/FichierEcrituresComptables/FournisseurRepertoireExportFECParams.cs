using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Fournisseur de dossier d'export FEC pour param dans Poste/Collab.
    /// </summary>
    public class FournisseurRepertoireExportFECParams : IFournisseurRepertoireExportFEC
    {
        /// <inheritdoc/>
        public BusinessResult<string> FournirRepertoireExport()
        {
            // A missing path gives an empty string rather than null, so callers can compare and
            // test it without a null check.
            return new BusinessResult<string>()
            {
                // On donne le répertoire d'export paramétré par le poste/collab pour la requête en cours
                Value = PreferencesFEC.Default.Export.CheminExport ?? string.Empty
            };
        }
    }
}
