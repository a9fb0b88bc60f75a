/*
 * WCF contract for saving and reading GEMigrationValeurDicoHistorique records: the save takes a
 * whole list in one call, and the read returns the list for one dossier identifier.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [ServiceContract(Name = "IGEMigrationValeurDicoHistoriqueService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.GenerateurEtats")]
    [StandardFaults]
    public interface IGEMigrationValeurDicoHistoriqueService : IServiceBase
    {
        [OperationContract]
        BusinessResult EnregistrerListeGEMigrationValeurDicoHistoriqueService(List<GEMigrationValeurDicoHistorique> listGEMigrationValeurDicoHistorique);

        /// <summary>
        /// Results are scoped by the dossier's Guid alone, with no domain or perimeter argument.
        /// </summary>
        [OperationContract]
        BusinessResult<List<GEMigrationValeurDicoHistorique>> ChargerListeGEMigrationValeurDicoHistorique(Guid dossierId);
    }
}
