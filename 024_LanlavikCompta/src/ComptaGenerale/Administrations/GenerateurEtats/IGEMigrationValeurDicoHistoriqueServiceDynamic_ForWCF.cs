/*
 * Declares the WCF contract that saves a list of GEMigrationValeurDicoHistorique records in one
 * call and loads those of one dossier.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;

using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
  /// <summary>
  /// Clients see this Name rather than the C# interface name, so it must stay unchanged for
  /// existing bindings.
  /// </summary>
  [ServiceContract(Name = "IGEMigrationValeurDicoHistoriqueService")]
  [StandardFaults]
  public interface IGEMigrationValeurDicoHistoriqueServiceDynamic_ForWCF
  {
    [OperationContract]
    BusinessResult EnregistrerListeGEMigrationValeurDicoHistoriqueService(List<GEMigrationValeurDicoHistorique> listGEMigrationValeurDicoHistorique);

    [OperationContract]
    BusinessResult<List<GEMigrationValeurDicoHistorique>> ChargerListeGEMigrationValeurDicoHistorique(Guid dossierId);
  }
}
