/*
 * Implements IGEMigrationValeurDicoHistoriqueServiceDynamic_ForWCF by passing its save and load
 * operations to the inner service of
 * StandardServiceStubBase<IGEMigrationValeurDicoHistoriqueService>. Both operations share the same
 * wrapping: BeforeCall, retry while OnExceptionCall agrees, then AfterCall. The BusinessResult
 * from the inner service is returned unchanged.
 */
using System;
using Lanlavik.Reflection;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using System.Collections.Generic;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
  /// <summary>
  /// Declares no constructor, so it relies on a parameterless constructor of
  /// StandardServiceStubBase. By contrast, the proxy-side adapter above takes endpoint and context
  /// arguments.
  /// </summary>
  public class GEMigrationValeurDicoHistoriqueService_Adapter : StandardServiceStubBase<IGEMigrationValeurDicoHistoriqueService>, IGEMigrationValeurDicoHistoriqueServiceDynamic_ForWCF
  {
    public virtual Lanlavik.Data.BusinessResult EnregistrerListeGEMigrationValeurDicoHistoriqueService(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.GEMigrationValeurDicoHistorique> listGEMigrationValeurDicoHistorique)
    {
      this.BeforeCall("EnregistrerListeGEMigrationValeurDicoHistoriqueService");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            // Any BusinessResult returned by the inner service ends the loop, including one that
            // reports a business failure. Only exceptions reach OnExceptionCall.
            return base.InnerInterface.EnregistrerListeGEMigrationValeurDicoHistoriqueService(listGEMigrationValeurDicoHistorique);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
            }
            else
            {
              throw;
            }
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerListeGEMigrationValeurDicoHistoriqueService");
      }
    }
    public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.GEMigrationValeurDicoHistorique>> ChargerListeGEMigrationValeurDicoHistorique(System.Guid dossierId)
    {
      this.BeforeCall("ChargerListeGEMigrationValeurDicoHistorique");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.ChargerListeGEMigrationValeurDicoHistorique(dossierId);

          }
          catch(Exception ex)
          {
            // OnExceptionCall learns which attempt failed through retryCount, so any cap on
            // retries or delay between them must come from it. This method adds none.
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
            }
            else
            {
              throw;
            }
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerListeGEMigrationValeurDicoHistorique");
      }
    }
  }
}
