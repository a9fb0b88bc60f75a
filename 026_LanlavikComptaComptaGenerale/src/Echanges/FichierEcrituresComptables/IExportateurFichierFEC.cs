/*
 * Contract for running an FEC export and for obtaining the export manager.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public interface IExportateurFichierFEC
    {
        BusinessResult<ExportFichierFECQuestion> ExporterFichierFEC(ExportFichierFECParam param, Boolean estAutoriseQuestionEnRetour);
        /// <summary>
        /// Takes folder and fiscal-year Guids plus a collaborator code.
        /// </summary>
        BusinessResult<IManagerExportFEC> ObtenirManagerExportFEC(Guid dossierId, Guid exerciceId, String codeCollaborateur);
    }
}
