/*
 * Puts an IChoixEntrepriseServiceV2 implementation, reached as InnerInterface of
 * StandardServiceStubBase, behind the IChoixEntrepriseServiceV2Dynamic_ForWCF contract. It goes in
 * the opposite direction from ChoixEntrepriseServiceV2Dynamic_ForWCF_Adapter. No constructor is
 * declared, so the compiler supplies a public parameterless one that calls the base parameterless
 * constructor. Every operation forwards its arguments untouched inside the same BeforeCall, retry
 * and AfterCall bracket, with OnExceptionCall alone deciding whether a failed attempt is repeated.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Progiciel.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  public class ChoixEntrepriseServiceV2_Adapter :
    StandardServiceStubBase<IChoixEntrepriseServiceV2>,
    IChoixEntrepriseServiceV2Dynamic_ForWCF
  {
    /// <summary>
    /// A returned result ends the loop immediately; the V2 filter and the context are handed to the
    /// implementation unchanged.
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
            // trytimes holds the number of attempts already failed before this one: 0 on the first
            // failure, 1 on the second, and so on. OnExceptionCall can therefore cap retries by
            // count.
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
    /// Forwards the V1 filter; it returns the same list type as LireListeClientChoixEntreprise.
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
    /// idSuivant is an alias for the caller's variable. The successful inner call writes the value
    /// the caller ends with, and it overwrites anything a failed earlier attempt may have written
    /// there.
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
            // idAPartirDe is not changed between attempts, so a retried call asks the
            // implementation for the same starting point.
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
    /// Single-client read: the result wraps one ClientChoixEntrepriseV1, chosen by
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
    /// Transferred-client list, filtered by ClientTransfertFiltreV1 and returned in the same list
    /// type as the other client reads.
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
            // Uses throw; rather than throw e, so the exception leaving this method keeps the
            // stack trace from the implementation.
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
    /// Lists ClientCollaboratifV1 entries for one user Guid; the Guid is passed as given on each
    /// attempt.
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
    /// The user Guid comes first and the company Guid second, matching the inner call; the compiler
    /// cannot catch them being swapped, since both are Guid.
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
    /// Lists UtilisateurComptaCollaboratifV1 entries for one company Guid.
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
    /// Returns the bool inside a SimpleBusinessResultV2; whatever that result holds, it comes back
    /// without a retry, since only exceptions are retried.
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
        // Runs exactly once for the call, after the last attempt, whether it ended in a return or
        // a rethrow.
        this.AfterCall("EstUtilisateurGedCollaboratif");
      }
    }
  }
}
