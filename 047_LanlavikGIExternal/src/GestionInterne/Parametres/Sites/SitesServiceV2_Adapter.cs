/*
 * Exposes an ISitesServiceV2 implementation, reached through the stub base class as
 * InnerInterface, under the ISitesServiceV2Dynamic_ForWCF contract. Both methods use the same
 * BeforeCall, retry and AfterCall shape as the channel proxy. Unlike the proxy, they hand their
 * arguments to the inner object unchanged, with no wrapping.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Progiciel.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  public class SitesServiceV2_Adapter : StandardServiceStubBase<ISitesServiceV2>, ISitesServiceV2Dynamic_ForWCF
  {
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<SiteV2>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
    {
      this.BeforeCall("LireListeSites");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            // A retry passes the same context reference again; nothing here resets it between
            // attempts.
            var returnValue = this.InnerInterface.LireListeSites(context);
            return returnValue;
          }
          catch (global::System.Exception e)
          {
            if (this.OnExceptionCall(e, trytimes))
            {
              trytimes = trytimes + 1;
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
        this.AfterCall("LireListeSites");
      }
    }

    public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, List<SiteV2> listeSiteV2)
    {
      this.BeforeCall("EnregistreListeSites");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            // A returned result ends the loop at once and is passed back without being inspected;
            // only a thrown exception can lead to another attempt.
            var returnValue = this.InnerInterface.EnregistreListeSites(contexte, listeSiteV2);
            return returnValue;
          }
          catch (global::System.Exception e)
          {
            if (this.OnExceptionCall(e, trytimes))
            {
              trytimes = trytimes + 1;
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
        // Runs once per call to EnregistreListeSites, whether the save returned, was retried
        // several times or finally threw.
        this.AfterCall("EnregistreListeSites");
      }
    }
  }
}
