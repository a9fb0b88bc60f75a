/*
 * Contract for saving the directory that FEC exports are written to.
 */
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public interface IEnregistreurRepertoireExportFEC
    {
        BusinessResult EnregistrerRepertoireExport(string repertoire);
    }
}
