namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;
  using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.Periodes;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;

  #region DeclarationServiceDynamic_ForWCF_Adapter

  /// <summary>
  /// Classe de type Proxy pour WCF
  /// </summary>
  public class DeclarationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDeclarationServiceDynamic_ForWCF>, IDeclarationService, IServiceBase
  {
    /// <summary>
    /// Constructeur de la classe <see cref="DeclarationServiceDynamic_ForWCF_Adapter" />.
    /// </summary>
    public DeclarationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
      : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }

    #region IDeclarationService Membres

    /// <summary>
    /// Initialise la liste de déclaration avec les éléments paramétrés dans le service standard.
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier.</param>
    /// <param name="periode">Période sur laquelle va s'intialiser la liste des déclarations.</param>
    /// <param name="exo">Exercice concernés par la période</param>
    public virtual BusinessResult InitialiserListeDeclaration(System.Guid dossierId, Periode periode, Exercice exo, List<DeclarationParametrage> listeDeclParam)
    {
      // BeforeCall runs once per call, not once per attempt. Every retry happens between it and
      // the AfterCall in the finally block.
      this.BeforeCall("InitialiserListeDeclaration");
      try
      {
        // i counts the failures already retried for this call. The handler gets 0 on the first
        // failure, 1 on the second, and so on.
        int i = 0;
        // The loop ends only by returning a result or by rethrowing, so OnExceptionCall alone
        // decides how many attempts are made.
        while (true)
        {
          try
          {
            // Each attempt sends the same arguments again, unchanged.
            return this.InnerInterface.InitialiserListeDeclaration(dossierId, periode, exo, listeDeclParam);
          }
          catch (System.Exception ex)
          {
            // Every exception type goes through the handler. When it returns false, the bare throw
            // rethrows the original exception with its stack trace.
            if (this.OnExceptionCall(ex, i)) { i++; } else { throw; }
          }
        }
      }
      finally
      {
        // Runs once, either after the result is returned or after the last failure is rethrown.
        // The name string must stay the same as the one given to BeforeCall.
        this.AfterCall("InitialiserListeDeclaration");
      }
    }

    /// <summary>
    /// Récupère la liste de déclaration en fonction des critères.
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier.</param>
    /// <param name="dateDebut">date de debut de la période des déclarations</param>
    /// <param name="dateFin">date de fin de la période des déclarations</param>
    public virtual BusinessResult<List<Declaration>> ObtenirListeDeclaration(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, NiveauContenuDeclaration niveauContenu)
    {
      // Same pattern as InitialiserListeDeclaration: one BeforeCall, a retry loop, then one
      // AfterCall.
      this.BeforeCall("ObtenirListeDeclaration");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            return this.InnerInterface.ObtenirListeDeclaration(dossierId, dateDebut, dateFin, niveauContenu);
          }
          catch (System.Exception ex)
          {
            if (this.OnExceptionCall(ex, i)) { i++; } else { throw; }
          }
        }
      }
      finally
      {
        this.AfterCall("ObtenirListeDeclaration");
      }
    }

    /// <summary>
    /// Enregistre une liste de déclarations et les déclarations d'acompte associées.
    /// </summary>
    /// <param name="listeDeclarationAAjouter">Liste de déclarations à ajouter</param>
    /// <param name="listeDeclarationAModifier">Liste de déclarations à modifier</param>
    /// <param name="listeDeclarationASupprimerId">Liste de l'identifiant des déclarations à supprimer</param>
    /// <param name="listeAcompteAAjouter">Liste de déclarations d'acompte à ajouter</param>
    /// <param name="listeAcompteAModifier">Liste de déclarations d'acompte à modifier</param>
    /// <param name="listeAcompteASupprimerId">Liste de l'identifiant des déclarations à supprimer</param>
    /// <param name="dossierId">Dossier concerné</param>
    public virtual BusinessResult EnregistrerListeDeclarationEtAcompteAPlat(IEnumerable<Declaration> listeDeclarationAAjouter, IEnumerable<Declaration> listeDeclarationAModifier, IEnumerable<System.Guid> listeDeclarationASupprimerId, IEnumerable<DeclarationAcompte> listeAcompteAAjouter, IEnumerable<DeclarationAcompte> listeAcompteAModifier, IEnumerable<System.Guid> listeAcompteASupprimerId, System.Guid dossierId)
    {
      this.BeforeCall("EnregistrerListeDeclarationEtAcompteAPlat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // A retry sends all six collections and the dossier id together, using the same
            // IEnumerable instances on every attempt.
            return this.InnerInterface.EnregistrerListeDeclarationEtAcompteAPlat(listeDeclarationAAjouter, listeDeclarationAModifier, listeDeclarationASupprimerId, listeAcompteAAjouter, listeAcompteAModifier, listeAcompteASupprimerId, dossierId);
          }
          catch (System.Exception ex)
          {
            if (this.OnExceptionCall(ex, i)) { i++; } else { throw; }
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerListeDeclarationEtAcompteAPlat");
      }
    }

    /// <summary>
    /// Enregistre la liste de compte bancaire associé à la déclaration.
    /// </summary>
    /// <param name="declBase">Déclaration, la liste des comptes bancaire associé à effacé et celle à enreégistré en remplacement.</param>
    public virtual BusinessResult EnregistrerListeCompteBancaireDeclarationBase(DeclarationBase declBase)
    {
      this.BeforeCall("EnregistrerListeCompteBancaireDeclarationBase");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // The whole declaration object is sent again on each attempt.
            return this.InnerInterface.EnregistrerListeCompteBancaireDeclarationBase(declBase);
          }
          catch (System.Exception ex)
          {
            if (this.OnExceptionCall(ex, i)) { i++; } else { throw; }
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerListeCompteBancaireDeclarationBase");
      }
    }

    /// <summary>
    /// Obtenir la valeur du critère pour un code déclaration permetant au service d'obtenir les bon montants pour chaque code.
    /// </summary>
    /// <param name="codesDeclarationCritere">Liste des déclarations dont ont doit récupérer le montant.</param>
    public virtual BusinessResult<System.Collections.Generic.Dictionary<string, string>> ObtenirDeclCritereGeneration(System.Collections.Generic.List<string> codesDeclarationCritere, System.DateTime dateFinPeriode)
    {
      this.BeforeCall("ObtenirDeclCritereGeneration");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            return this.InnerInterface.ObtenirDeclCritereGeneration(codesDeclarationCritere, dateFinPeriode);
          }
          catch (System.Exception ex)
          {
            // The failure count restarts at 0 on every new call, because i is local to the method.
            if (this.OnExceptionCall(ex, i)) { i++; } else { throw; }
          }
        }
      }
      finally
      {
        this.AfterCall("ObtenirDeclCritereGeneration");
      }
    }

    /// <summary>
    /// Retourne la liste des codes de déclaration et leurs critères de génération associés pour la liste de codes déclaration d'un état.
    /// </summary>
    /// <param name="codesEtats">Liste des codes déclaration d'état.</param>
    /// <remarks>
    /// Ne retourne que les critères si une ligne de déclaration existe pour au moins un des codes d'état passé en paramètre.
    /// </remarks>
    public virtual BusinessResult<List<Declaration>> ObtenirCodesParamEtCriterePourListeCodeEtat(List<string> codesEtats, System.Guid dossierId)
    {
      this.BeforeCall("ObtenirCodesParamEtCriterePourListeCodeEtat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // Same retry rule as the other methods. The handler sees the number of earlier
            // failures for this call.
            return this.InnerInterface.ObtenirCodesParamEtCriterePourListeCodeEtat(codesEtats, dossierId);
          }
          catch (System.Exception ex)
          {
            if (this.OnExceptionCall(ex, i)) { i++; } else { throw; }
          }
        }
      }
      finally
      {
        this.AfterCall("ObtenirCodesParamEtCriterePourListeCodeEtat");
      }
    }
    #endregion
  }
  #endregion
}
