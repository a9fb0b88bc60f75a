namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel.Description;
    using System.Security.Permissions;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    


    #region IDeclarationService_Proxy

    /// <summary>
    /// Classe du proxy côté client implémentant l'interface [IDeclarationService].
    /// </summary>
	public class IDeclarationService_Proxy : SingleChannelProxyBase, IDeclarationService, IServiceBase
  {

    /// <summary>
    /// Constructeur de la classe <see cref="IDeclarationService_Proxy" />.
    /// </summary>
    public IDeclarationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
      : base(caller, serviceProvider, clientContext)
    {
    }

		#region IDeclarationService membres

    /// <summary>
    /// Initialise la liste de déclaration avec les éléments paramétrés dans le service standard.
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier.</param>
    /// <param name="periode">Période sur laquelle va s'intialiser la liste des déclarations.</param>
    /// <param name="exo">Exercice concernés par la période</param>
		public virtual BusinessResult InitialiserListeDeclaration (System.Guid dossierId, Periode periode, Exercice exo, List<DeclarationParametrage> listeDeclParam)
		{
			// BeforeCall and AfterCall wrap the whole retry loop. They run once per call, however
			// many attempts are made.
			this.BeforeCall ("InitialiserListeDeclaration");
			try
			{
        // i is the number of failures already retried: 0 on the first failure, 1 on the second.
        int i = 0;
        // The only exits are the return and the rethrow. OnExceptionCall therefore bounds the
        // number of attempts.
        while (true)
        {
          try
          {
            // The parameters are rebuilt on every attempt. Each one pairs a value with its
            // declared type, so a null argument still carries its type.
            SingleChannelCallParameter __Param_L0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
            SingleChannelCallParameter __Param_L1 = new SingleChannelCallParameter(periode, typeof(Periode));
            SingleChannelCallParameter __Param_L2 = new SingleChannelCallParameter(exo, typeof(Exercice));
            SingleChannelCallParameter __Param_L3 = new SingleChannelCallParameter(listeDeclParam, typeof(List<DeclarationParametrage>));
  					// The member is found by this name on IDeclarationService, with the arguments
  					// in the interface's order. Renaming the method or reordering its parameters
  					// means changing this line too. The cast is inside the try, so a result of
  					// another type raises InvalidCastException, and that goes to OnExceptionCall
  					// like any call failure.
  					return (BusinessResult) this.CallMethod(typeof(IDeclarationService), "InitialiserListeDeclaration", __Param_L0, __Param_L1, __Param_L2, __Param_L3);
          }
          catch (Exception e)
          {
            // A false answer from the handler rethrows the original exception with its stack
            // trace. A true answer loops back and builds new parameters.
            if (this.OnExceptionCall(e, i)) i++;
            else
              throw
              ;
          }
        }
  		}
      finally
      {
        // Runs once, after the result is returned or the last failure is rethrown.
        this.AfterCall ("InitialiserListeDeclaration");
      }
		}

    /// <summary>
    /// Récupère la liste de déclaration en fonction des critères.
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="dateDebut">date de debut de la période des déclarations</param>
    /// <param name="dateFin">date de fin de la période des déclarations</param>
		public virtual BusinessResult<List<Declaration>> ObtenirListeDeclaration (System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, NiveauContenuDeclaration niveauContenu)
		{
			this.BeforeCall ("ObtenirListeDeclaration");
			try
			{
        int i = 0;
        while (true)
        {
          try
          {
            SingleChannelCallParameter __Param_L0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
            SingleChannelCallParameter __Param_L1 = new SingleChannelCallParameter(dateDebut, typeof(System.DateTime));
            SingleChannelCallParameter __Param_L2 = new SingleChannelCallParameter(dateFin, typeof(System.DateTime));
            SingleChannelCallParameter __Param_L3 = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuDeclaration));
  					// The cast target must match the generic result type declared by the
  					// interface, or the call fails inside the retry loop.
  					return (BusinessResult<List<Declaration>>) this.CallMethod(typeof(IDeclarationService), "ObtenirListeDeclaration", __Param_L0, __Param_L1, __Param_L2, __Param_L3);
          }
          catch (Exception e)
          {
            if (this.OnExceptionCall(e, i)) i++;
            else
              throw
              ;
          }
        }
  		}
      finally
      {
        this.AfterCall ("ObtenirListeDeclaration");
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
            // The seven parameters must follow the interface's order. The two declaration lists
            // share one type, the two id lists share another and both Guid values are the same
            // type, so swapping two of them would not be caught by the types.
            SingleChannelCallParameter __Param_L0 = new SingleChannelCallParameter(listeDeclarationAAjouter, typeof(IEnumerable<Declaration>));
            SingleChannelCallParameter __Param_L1 = new SingleChannelCallParameter(listeDeclarationAModifier, typeof(IEnumerable<Declaration>));
            SingleChannelCallParameter __Param_L2 = new SingleChannelCallParameter(listeDeclarationASupprimerId, typeof(IEnumerable<System.Guid>));
            SingleChannelCallParameter __Param_L3 = new SingleChannelCallParameter(listeAcompteAAjouter, typeof(IEnumerable<DeclarationAcompte>));
            SingleChannelCallParameter __Param_L4 = new SingleChannelCallParameter(listeAcompteAModifier, typeof(IEnumerable<DeclarationAcompte>));
            SingleChannelCallParameter __Param_L5 = new SingleChannelCallParameter(listeAcompteASupprimerId, typeof(IEnumerable<System.Guid>));
            SingleChannelCallParameter __Param_L6 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
            // Every attempt resends the whole batch of additions, modifications and deletions.
            return (BusinessResult)this.CallMethod(typeof(IDeclarationService), "EnregistrerListeDeclarationEtAcompteAPlat", __Param_L0, __Param_L1, __Param_L2, __Param_L3, __Param_L4, __Param_L5, __Param_L6);
          }
          catch (Exception e)
          {
            if (this.OnExceptionCall(e, i)) i++;
            else
              throw
              ;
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
            // The declaration is sent as one parameter typed as DeclarationBase.
            SingleChannelCallParameter __Param_L0 = new SingleChannelCallParameter(declBase, typeof(DeclarationBase));
            return (BusinessResult)this.CallMethod(typeof(IDeclarationService), "EnregistrerListeCompteBancaireDeclarationBase", __Param_L0);
          }
          catch (Exception e)
          {
            if (this.OnExceptionCall(e, i)) i++;
            else
              throw
              ;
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
            // The date travels with its own declared type, separate from the list of codes.
            SingleChannelCallParameter __Param_L0 = new SingleChannelCallParameter(codesDeclarationCritere, typeof(System.Collections.Generic.List<string>));
            SingleChannelCallParameter __Param_L1 = new SingleChannelCallParameter(dateFinPeriode, typeof(System.DateTime));
            // The result is cast to a dictionary keyed by string. Any other result type fails the
            // cast and goes through the handler.
            return (BusinessResult<System.Collections.Generic.Dictionary<string, string>>)this.CallMethod(typeof(IDeclarationService), "ObtenirDeclCritereGeneration", __Param_L0, __Param_L1);
          }
          catch (Exception e)
          {
            if (this.OnExceptionCall(e, i)) i++;
            else
              throw
              ;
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
            // The parameters go in the interface's order: first the state codes, then the dossier
            // id.
            SingleChannelCallParameter __Param_L0 = new SingleChannelCallParameter(codesEtats, typeof(List<string>));
            SingleChannelCallParameter __Param_L1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
            return (BusinessResult<List<Declaration>>)this.CallMethod(typeof(IDeclarationService), "ObtenirCodesParamEtCriterePourListeCodeEtat", __Param_L0, __Param_L1);
          }
          catch (Exception e)
          {
            if (this.OnExceptionCall(e, i)) i++;
            else
              throw
              ;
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
