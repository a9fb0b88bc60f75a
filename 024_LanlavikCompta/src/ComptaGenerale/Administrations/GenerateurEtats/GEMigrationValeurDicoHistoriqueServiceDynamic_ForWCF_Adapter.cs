/*
 * Connects callers of IGEMigrationValeurDicoHistoriqueService to a service reached through
 * ServiceProxyBase over the _Dynamic_ForWCF contract. Its two operations save a list of
 * GEMigrationValeurDicoHistorique entries and load such a list for a dossier Guid, and both return
 * a BusinessResult. Each call is wrapped in BeforeCall and AfterCall and retried while
 * OnExceptionCall approves.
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
  /// Besides the service interface it declares IServiceBase. Any members of that interface must be
  /// supplied by ServiceProxyBase, since none are declared here.
  /// </summary>
  public class GEMigrationValeurDicoHistoriqueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IGEMigrationValeurDicoHistoriqueServiceDynamic_ForWCF>, IGEMigrationValeurDicoHistoriqueService, Lanlavik.ServiceModel.IServiceBase
  {
    public GEMigrationValeurDicoHistoriqueServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider): 
        base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }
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
            // The list is forwarded as the same object on every attempt. If the inner service
            // changes it during a failed attempt, the retry sees those changes, because nothing
            // here copies or restores it.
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
            // dossierId is a value type, so each retry resends the identical identifier. No check
            // is made on its value here.
            return base.InnerInterface.ChargerListeGEMigrationValeurDicoHistorique(dossierId);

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
        this.AfterCall("ChargerListeGEMigrationValeurDicoHistorique");
      }
    }
  }
}
