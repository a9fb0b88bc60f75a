/*
 * Carries the two ISitesServiceV2 operations, reading and saving the site list, over the single
 * channel held by the base class instead of calling an implementation directly. Each method
 * brackets its work with BeforeCall and AfterCall under its operation name. It wraps every
 * argument with its declared type and hands them to CallMethod with the interface type and that
 * name, then casts what comes back. Failed attempts repeat for as long as OnExceptionCall returns
 * true.
 */
namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Progiciel.ServiceModel;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  public class ISitesServiceV2_Proxy : SingleChannelProxyBase, ISitesServiceV2
  {
    /// <summary>
    /// Keeps no state of its own: caller, service provider and client context all go straight to
    /// the base class.
    /// </summary>
    public ISitesServiceV2_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
    : base(caller, serviceProvider, clientContext)
    {
    }

    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<SiteV2>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
    {
      // BeforeCall sits outside the try, so if it throws, the finally block and its AfterCall do
      // not run.
      this.BeforeCall("LireListeSites");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // If CallMethod returns an object of another type, the cast throws inside the try, so
            // that error gets the same retry decision as a channel failure.
            var returnValue = (Lanlavik.Data.SimpleBusinessResultV2<List<SiteV2>>)this.CallMethod(typeof(ISitesServiceV2), "LireListeSites", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
            parameter0});
            return returnValue;
          }
          catch (global::System.Exception e)
          {
            // Example: the first attempt fails and OnExceptionCall(e, 0) returns true, so trytimes
            // becomes 1 and the parameters are rebuilt and resent; if that fails and
            // OnExceptionCall(e, 1) returns false, the exception is rethrown with its stack
            // intact.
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
            var parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            var parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSiteV2, typeof(List<SiteV2>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            var returnValue = (Lanlavik.Data.SimpleBusinessResultV2)this.CallMethod(typeof(ISitesServiceV2), "EnregistreListeSites", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
            parameter0,
            parameter1});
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
        // Runs once per call, after the last attempt, whether the save returned or threw.
        this.AfterCall("EnregistreListeSites");
      }
    }
  }
}
