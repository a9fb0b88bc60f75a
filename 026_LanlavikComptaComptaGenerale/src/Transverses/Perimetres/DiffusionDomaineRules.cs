using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
  /// <summary>
  /// La classe contenant les règles de gestion pour la diffusion par domaine
  /// </summary>
  public static class DiffusionDomaineRules
  {
    #region ..:: Publics Methods ::..

    /// <summary>
    /// Détermine si le domaine de l'étalon est identique au domaine de la sauvegarde
    /// </summary>
    /// <param name="dossierEtalon">La catalogue étalon</param>
    /// <param name="sauvegardeAnalyser">The sauvegarde analyser.</param>
    /// <returns>Le resultat de l'opération</returns>
    public static BusinessResult<bool?> EstDomaineIdentique(DossierEtalon dossierEtalon, ISauvegardeAnalyser sauvegardeAnalyser)
    {
      var result = new BusinessResult<bool?>();
      result.Value = false;
      if (dossierEtalon != null)
      {
        // The domain is looked up from the stored backup; null means it cannot be determined, and
        // the result is null rather than false.
        int? domaineantenne = sauvegardeAnalyser.IdentifierDomaineIdRemontee(dossierEtalon.DomaineId);
        if (domaineantenne.HasValue)
        {
          result.Value = (dossierEtalon.DomaineId == domaineantenne.Value);
        }
        else
        {
          result.Value = null;
        }
      }
      else
      {
        // With no reference catalogue there is nothing to compare, so the domains count as
        // identical.
        result.Value = true;
      }

      return result;
    }

    /// <summary>
    /// Vérifier si le domaine est autorisé
    /// </summary>
    /// <param name="listeDomaineAutoriseParametrage">Domaine sélectionné</param>
    /// <param name="domaineCourant">Domaine du dossier courant</param>
    /// <returns>L'objet business result</returns>
    public static BusinessResult EstDomaineAutorise(List<DomaineAutoriseParametrage> listeDomaineAutoriseParametrage, int domaineCourant)
    {
      BusinessResult resultat = new BusinessResult();
      List<int> listeDomaineNonAutorise = new List<int>();
      string stringListeDomaineNotValide = null;
      foreach (DomaineAutoriseParametrage domaineAutoriseParametrage in listeDomaineAutoriseParametrage)
      {
        // A missing domain adds an error but the loop continues; the null id then compares unequal
        // in the checks below.
        if (!domaineAutoriseParametrage.DomaineAutoriseId.HasValue)
        {
          resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Transverses.Perimetres.DiffusionDomaineAutoriseForm.MsgErreurPasDeDomaine");
        }

        //Si le domaine sélectionné vaut commun, référentiel ou courant
        if (domaineAutoriseParametrage.DomaineAutoriseId == DomaineRules.ObtenirDomaineCommun() || DomaineRules.EstDomaineReferentiel(domaineAutoriseParametrage.DomaineAutoriseId.GetValueOrDefault()) || domaineAutoriseParametrage.DomaineAutoriseId == domaineCourant)
        {
          listeDomaineNonAutorise.Add(domaineAutoriseParametrage.DomaineAutoriseId.Value);
        }
      }

      //Si la liste n'est pas vide, erreur
      if (!EnumerableHelper.IsNullOrEmpty(listeDomaineNonAutorise))
      {
        foreach (int domaineNonAutorise in listeDomaineNonAutorise)
        {
          stringListeDomaineNotValide += domaineNonAutorise.ToString() + ", ";
        }

        //Retirer le dernier caractère // , 
        stringListeDomaineNotValide = stringListeDomaineNotValide.Substring(0, stringListeDomaineNotValide.Length - 2);

        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Transverses.Perimetres.DiffusionDomaineAutoriseForm.MsgErreurDomaineNonAutorise", stringListeDomaineNotValide);
      }

      return resultat;
    }

    /// <summary>
    /// Vérifie si la liste ne contient pas 2 élements identiques
    /// </summary>
    /// <param name="listeDomaineAutoriseParametrage">La liste contenant les domaines autorisés pour la diffusion</param>
    /// <returns>Un BusinessResult de la méthode</returns>
    public static BusinessResult EstListeDomaineDistinct(List<DomaineAutoriseParametrage> listeDomaineAutoriseParametrage)
    {
      BusinessResult resultat = new BusinessResult();

      //Si la liste d'élements groupés pas DomaineAutoriseId, contient au moins une liste à 2 éléments, erreur
      if (listeDomaineAutoriseParametrage.GroupBy(a => a.DomaineAutoriseId).Any(g => g.Count() > 1))
      {
        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Transverses.Perimetres.DiffusionDomaineAutoriseForm.MsgErreurDomaineDejaPresent");
      }

      return resultat;
    }

    #endregion ..:: Publics Methods ::..
  }
}
