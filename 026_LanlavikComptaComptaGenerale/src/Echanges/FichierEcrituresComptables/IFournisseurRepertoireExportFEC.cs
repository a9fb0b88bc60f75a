/*
 * Contract that supplies the export directory path, wrapped in a BusinessResult.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public interface IFournisseurRepertoireExportFEC
    {
        BusinessResult<String> FournirRepertoireExport();
    }
}
