/*
 * Supplies dictionary variables through a query cache that is keyed by the set of dictionary codes
 * requested. LoadEntities fetches the variables from the remote value-dictionary service, or
 * yields an empty list in FAH mode. Both public methods go through GetEntities, so repeated
 * requests for the same codes can be answered from the cache. DonnerVariableFiltree keeps,
 * dictionary by dictionary, the variables whose dictionary structure passes EstVariableAPrendre,
 * while DonnerListeVariableDepuisReferences decodes string references and picks the matching
 * variables. Each step's business result is merged, so service and dictionary-lookup messages
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
  /// <summary>
  /// Fournisseur de données pour les variables des dictionnaires
  /// </summary>
  /// <relation type="extended" idRef="300743" />
  /// <relation type="NoGenericsType" idRef="415503" />
  /// <relation type="AdminOfType" idRef="638684" />
  /// <relation type="HierarchySibling" idRef="882668" />
  /// <relation type="HierarchyParent" idRef="1370738" />
  public class VariableDicoQueryDataProvider : QueryBusinessDataProviderBase<VariableDicoQueryDataProvider, string, Variable, VariableDicoFiltreQuery>
  {
    // Constructeur statique de la classe
    static VariableDicoQueryDataProvider()
    {
      Description.QueryCacheDescription = new QueryCacheDescription<string, Variable, VariableDicoFiltreQuery>(ObjectScope.Private);
      // The handler decides whether an already loaded query matches a new one, so queries listing
      // the same codes in any order, such as A,B and B,A, count as the same.
      Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
    }

    /// <summary>
    /// Méthode qui compare deux VariableDicoFiltreQuery 
    /// </summary>
    /// <param name="requeteDejaCharge"></param>
    /// <param name="requeteACharger"></param>
    /// <returns></returns>
    /// <relation type="basedOn" idRef="1067760" />
    private static bool QueryCacheDescription_AreEqualsEvent(VariableDicoFiltreQuery requeteDejaCharge, VariableDicoFiltreQuery requeteACharger)
    {
      // Equal counts plus containment of each new code in the old list give set-like equality;
      // with repeated codes, A,A,B and A,B,B also compare equal, since both hold three codes and A
      // and B each appear in both.
      if (requeteDejaCharge.ListeCodeDictionnaire.Count != requeteACharger.ListeCodeDictionnaire.Count)
      {
        return false;
      }

      foreach (string codeDicoRecupere in requeteACharger.ListeCodeDictionnaire)
      {
        if (!requeteDejaCharge.ListeCodeDictionnaire.Contains(codeDicoRecupere))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Charger les entités du provider.
    /// </summary>
    /// <returns>
    /// Entité du provider séléctionnées.
    /// </returns>
    /// <relation type="XmlComment" idRef="8977027" />
    /// <relation type="implementation" idRef="1297804" />
    /// <relation type="basedOn" idRef="1067760" />
    protected override BusinessResult<IEnumerable<Variable>> LoadEntities(VariableDicoFiltreQuery query)
    {
      BusinessResult<IEnumerable<Variable>> resultat = new BusinessResult<IEnumerable<Variable>>();

      // In FAH mode no service call is made and the result carries an empty list.
      if (!ApplicationHelper.EstModeFAH)
      {
        var resultatWS = ServiceProviderHelper<IValDicoService>.Instance.ChargerListeVariable(query.ListeCodeDictionnaire);
        // Merging copies the service's messages and status into the result before its value is
        // materialised.
        resultat.Merge(resultatWS);
        resultat.Value = resultatWS.Value.ToList();
      }
      else
      {
        resultat.Value = new List<Variable>();
      }

      return resultat;
    }

    /// <summary>
    /// Méthode qui charge la liste des variables à partir des critères du filtre
    /// </summary>
    /// <param name="filtre"></param>
    /// <returns></returns>
    public BusinessResult<IEnumerable<Variable>> DonnerVariableFiltree(VariableDicoFiltre filtre)
    {
      BusinessResult<IEnumerable<Variable>> resultat = new BusinessResult<IEnumerable<Variable>>();
      List<Variable> listeVariableFiltree = new List<Variable>();
      
      // On charge les variables pour les dictionnaires concernés
      VariableDicoFiltreQuery queryVariable = new VariableDicoFiltreQuery();
      // Only the filter's dictionary codes reach the query, so the cache is shared with any other
      // request for the same codes; the flag and list criteria are applied afterwards in memory.
      queryVariable.ListeCodeDictionnaire = filtre.ListeCodeDictionnaire.ToList();
      resultat = InstanceFor<VariableDicoQueryDataProvider>().GetEntities(queryVariable);

      // On applique le filtre
      if (resultat.IsSuccess)
      {
        foreach (string item in filtre.ListeCodeDictionnaire)
        {
          // Each pass rescans the whole loaded list for this dictionary's variables, so the output
          // is grouped by dictionary in the order of the filter's codes.
          List<Variable> variableDico = resultat.Value.ToList().FindAll(va => string.Equals(va.CodeDico, item));
          BusinessResult<Dictionnaire> resultatProviderDico = InstanceFor<DictionnaireDataProvider>().KeyToEntity(item);
          resultat.Merge(resultatProviderDico);
          // A dictionary that cannot be resolved contributes no variables; its failure has already
          // been merged into the result.
          if (resultatProviderDico.IsSuccess)
          {
            Dictionnaire dicoCourant = resultatProviderDico.Value;

            foreach (var variableCourante in variableDico)
            {
              if (EstVariableAPrendre(dicoCourant, variableCourante, filtre))
              {
                listeVariableFiltree.Add(variableCourante);
              }
            }
          }
        }
      }

      // The filtered list replaces the loaded one only when every merged step succeeded.
      if (resultat.IsSuccess)
      {
        resultat.Value = listeVariableFiltree;
      }

      return resultat;
    }

    /// <summary>
    /// Méthode qui renvoi la liste de variables à partir des références
    /// </summary>
    /// <param name="listeReference"></param>
    /// <returns></returns>
    /// <relation type="derive" idRef="1003773" />
    public BusinessResult<IEnumerable<Variable>> DonnerListeVariableDepuisReferences(List<string> listeReference)
    {
      BusinessResult<IEnumerable<Variable>> resultat = new BusinessResult<IEnumerable<Variable>>();
      List<Variable> listeVariable = new List<Variable>();

      // A null or empty reference list skips all loading and yields an empty list.
      if (listeReference != null && listeReference.Count > 0)
      {
        // The set keeps each dictionary code once, so two references from the same dictionary add
        // a single code to the query.
        HashSet<string> listeCodeDictionnaire = new HashSet<string>();
        List<DescriptionVariable> listeDescriptionVariable = new List<DescriptionVariable>();
        foreach (string reference in listeReference)
        {
          // Each decoded description supplies the dictionary code and the variable code used in
          // the match below.
          DescriptionVariable descriptionVar = ValeursDicoRules.DecodeSyntaxe(reference);
          listeDescriptionVariable.Add(descriptionVar);
          listeCodeDictionnaire.Add(descriptionVar.CodeDictionnaire);
        }

        VariableDicoFiltreQuery queryVariable = new VariableDicoFiltreQuery();
        queryVariable.ListeCodeDictionnaire = listeCodeDictionnaire.ToList();
        var resultatSearch = InstanceFor<VariableDicoQueryDataProvider>().GetEntities(queryVariable);
        resultat.Merge(resultatSearch);

        if (resultat.IsSuccess && resultatSearch.Value != null && resultatSearch.Value.HasElement())
        {
          Variable variable = null;
          // Lookup follows the order of the references; a reference with no matching variable is
          // skipped, and a reference given twice yields its variable twice.
          foreach (DescriptionVariable descriptionVar in listeDescriptionVariable)
          {
            variable = resultatSearch.Value.ToList().Find(va => string.Equals(va.CodeDico, descriptionVar.CodeDictionnaire) && string.Equals(va.Code, descriptionVar.CodeVariable));
            if (variable != null)
            {
              listeVariable.Add(variable);
            }
          }
        }
      }

      if (resultat.IsSuccess)
      {
        resultat.Value = listeVariable;
      }

      return resultat;
    }

    /// <summary>
    /// Méthode qui donne les variables à prendre en fonction des filtres
    /// </summary>
    /// <param name="dicoCourant"></param>
    /// <param name="variableCourante"></param>
    /// <param name="filtre"></param>
    /// <returns></returns>
    private static bool EstVariableAPrendre(Dictionnaire dicoCourant, Variable variableCourante, VariableDicoFiltre filtre)
    {
      bool prendreVariable = true;

      if (dicoCourant.Structure != null)
      {
        // Each criterion only narrows an initial acceptance, and a pair of flags restricts only
        // when exactly one is set: Standard alone keeps owner IS, User alone keeps UT, and both or
        // neither apply no owner test. The next two pairs follow the same rule for periodic versus
        // permanent and for simple versus calculated dictionaries.
        if (filtre.AfficherVariableStandard && !filtre.AfficherVariableUtilisateur)
        {
          prendreVariable = prendreVariable && dicoCourant.Structure.Proprietaire == Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.IS;
        }

        if (filtre.AfficherVariableUtilisateur && !filtre.AfficherVariableStandard)
        {
          prendreVariable = prendreVariable && dicoCourant.Structure.Proprietaire == Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.UT;
        }

        if (filtre.AfficherVariablePeriodique && !filtre.AfficherVariablePermanent)
        {
          prendreVariable = prendreVariable && dicoCourant.Structure.EstPeriodique;
        }

        if (filtre.AfficherVariablePermanent && !filtre.AfficherVariablePeriodique)
        {
          prendreVariable = prendreVariable && !dicoCourant.Structure.EstPeriodique;
        }

        if (filtre.AfficherVariableExtraComptable && !filtre.AfficherVariableCalcule)
        {
          prendreVariable = prendreVariable && dicoCourant.Structure.TypeDico == TypeDictionnaire.V_SIMPLE;
        }

        if (filtre.AfficherVariableCalcule && !filtre.AfficherVariableExtraComptable)
        {
          prendreVariable = prendreVariable && dicoCourant.Structure.TypeDico == TypeDictionnaire.V_CALCULE;
        }

        // A null target list means no restriction, while an empty list rejects every variable
        // because Any finds nothing.
        if (filtre.ListeCibleDictionnaire != null)
        {
          prendreVariable = prendreVariable && filtre.ListeCibleDictionnaire.Any(el => el == dicoCourant.Structure.Cible);
        }

        if (filtre.ListeTypeVariable != null)
        {
          // This test reads the variable's own structure, whereas the others read the
          // dictionary's.
          prendreVariable = prendreVariable && filtre.ListeTypeVariable.Any(el => el == variableCourante.Structure.TypeVariable);
        }
      }
      else
      {
        // A dictionary without a structure has all of its variables rejected.
        prendreVariable = false;
      }

      return prendreVariable;
    }
  }
}
