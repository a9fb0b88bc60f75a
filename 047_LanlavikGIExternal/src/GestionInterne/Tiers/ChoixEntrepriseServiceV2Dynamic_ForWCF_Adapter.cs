/*
 * Implements the plain IChoixEntrepriseServiceV2 contract on top of a ServiceProxyBase typed to
 * IChoixEntrepriseServiceV2Dynamic_ForWCF, so code written against the plain interface reaches the
 * ForWCF one. The constructor only hands endpoint and configuration details to the base class.
 * Every operation then forwards its arguments unchanged to InnerInterface inside a
 * BeforeCall/AfterCall bracket, repeating the call while OnExceptionCall allows it. The operations
 * cover client lists, a single client, transferred clients, collaborative files with their users,
 * and the EstUtilisateurGedCollaboratif check.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Progiciel.ServiceModel;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  public class ChoixEntrepriseServiceV2Dynamic_ForWCF_Adapter : ServiceProxyBase<IChoixEntrepriseServiceV2Dynamic_ForWCF>, IChoixEntrepriseServiceV2
  {
    /// <summary>
    /// Passes the endpoint configuration name, the configuration file, client context and service
    /// provider to ServiceProxyBase; InnerInterface is not declared in this class, so it is
    /// inherited from that base.
    /// </summary>
    public ChoixEntrepriseServiceV2Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
    : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }

    /// <summary>
    /// The V2 filter goes through as it is, a null criteres included; any checking of it happens on
    /// the inner side.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireListeClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientChoixEntrepriseFiltreV2 criteres)
    {
      this.BeforeCall("LireListeClientChoixEntreprise");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireListeClientChoixEntreprise(context, criteres);
            return returnValue;
          }
          catch (global::System.Exception e)
          {
            // Example: if OnExceptionCall(e, 0) returns false, the exception is rethrown on the
            // first failure without a second attempt, and AfterCall still runs in the finally
            // block.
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
        this.AfterCall("LireListeClientChoixEntreprise");
      }
    }

    /// <summary>
    /// Same list result as LireListeClientChoixEntreprise, but it takes the V1 filter type instead
    /// of the V2 one.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres)
    {
      this.BeforeCall("LireClientsChoixEntreprise");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireClientsChoixEntreprise(context, criteres);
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
        this.AfterCall("LireClientsChoixEntreprise");
      }
    }

    /// <summary>
    /// Each attempt sends the same idAPartirDe, so a retry asks for the same block again. Because
    /// the method leaves only by returning the inner result or by throwing, a normal return hands
    /// the caller the idSuivant set by the successful inner call.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres, Guid? idAPartirDe, out Guid? idSuivant)
    {
      this.BeforeCall("LireClientsChoixEntrepriseParBloc");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            // Passing out idSuivant straight through meets the language rule that an out parameter
            // is assigned before the method returns.
            var returnValue = this.InnerInterface.LireClientsChoixEntrepriseParBloc(context, criteres, idAPartirDe, out idSuivant);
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
        this.AfterCall("LireClientsChoixEntrepriseParBloc");
      }
    }

    /// <summary>
    /// Returns a single ClientChoixEntrepriseV1 rather than a list, selected by
    /// CriteresLireClientChoixEntrepriseV2.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<ClientChoixEntrepriseV1> LireClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CriteresLireClientChoixEntrepriseV2 criteres)
    {
      this.BeforeCall("LireClientChoixEntreprise");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireClientChoixEntreprise(context, criteres);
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
        this.AfterCall("LireClientChoixEntreprise");
      }
    }

    /// <summary>
    /// Returns the same ClientChoixEntrepriseV1 list type as the other client reads, selected by
    /// ClientTransfertFiltreV1.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsTransferts(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientTransfertFiltreV1 criteres)
    {
      this.BeforeCall("LireClientsTransferts");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireClientsTransferts(context, criteres);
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
        this.AfterCall("LireClientsTransferts");
      }
    }

    /// <summary>
    /// The user Guid is a value type, so it cannot be null and is forwarded exactly as given on
    /// every attempt.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<ClientCollaboratifV1>> LireListeDossiersCollaboratifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Guid utilisateurId)
    {
      this.BeforeCall("LireListeDossiersCollaboratifs");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireListeDossiersCollaboratifs(context, utilisateurId);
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
        this.AfterCall("LireListeDossiersCollaboratifs");
      }
    }

    /// <summary>
    /// Takes the user Guid before the company Guid; both are Guid, so swapping the two arguments at
    /// a call site would still compile.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<ClientCollaboratifV1> LireDossierCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Guid utilisateurId, Guid entrepriseTiersId)
    {
      this.BeforeCall("LireDossierCollaboratif");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireDossierCollaboratif(context, utilisateurId, entrepriseTiersId);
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
        this.AfterCall("LireDossierCollaboratif");
      }
    }

    /// <summary>
    /// Keyed only by the company Guid, it returns UtilisateurComptaCollaboratifV1 entries rather
    /// than client entries.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<List<UtilisateurComptaCollaboratifV1>> LireListeUtilisateursCollaboratifsPourDossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Guid entrepriseTiersId)
    {
      this.BeforeCall("LireListeUtilisateursCollaboratifsPourDossier");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.LireListeUtilisateursCollaboratifsPourDossier(context, entrepriseTiersId);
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
        this.AfterCall("LireListeUtilisateursCollaboratifsPourDossier");
      }
    }

    /// <summary>
    /// The bool comes wrapped in a SimpleBusinessResultV2 like the other results. A result that
    /// comes back normally is returned whatever it holds, because only exceptions enter the retry
    /// path.
    /// </summary>
    public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> EstUtilisateurGedCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Guid utilisateurId)
    {
      this.BeforeCall("EstUtilisateurGedCollaboratif");
      try
      {
        var trytimes = 0;
        while (true)
        {
          try
          {
            var returnValue = this.InnerInterface.EstUtilisateurGedCollaboratif(context, utilisateurId);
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
        // Runs once per call, after every attempt has finished, including when the last failure is
        // rethrown.
        this.AfterCall("EstUtilisateurGedCollaboratif");
      }
    }
  }
}
