/*
 * Gathers in one contract the signatures of the separate export-directory and GED-copy providers,
 * so one object can serve all four calls.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public interface IManagerExportFEC
    {
        BusinessResult<String> FournirRepertoireExport();
        BusinessResult EnregistrerRepertoireExport(string repertoire);
        BusinessResult<Boolean> EstCopieVersGedAFaire();
        BusinessResult CopierFichierVersGed(string cheminFichier, Dictionary<String, Object> dicProprietes);
    }
}
