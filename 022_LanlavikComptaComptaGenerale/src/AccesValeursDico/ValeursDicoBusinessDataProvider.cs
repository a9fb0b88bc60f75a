/*
 * Reads, writes and purges dictionary variable values through IValDicoService, converting between
 * per-variable entities and per-dictionary lists with TransformationDicosEtVariables. The public
 * read overloads shown all end in LireListeValeursParVariables taking entities, which converts
 * them to dictionaries, asks the service for structure and values, and converts back. The string
 * and EntityKey overloads only build those entities first, and LireValeurVariable narrows the
 * result to one typed value. Writes expand the criteria into one value per combination before
 * saving. The three private static wrappers skip the service when ApplicationHelper.EstModeFAH is
 * set, returning the input or an empty success instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
  public class ValeursDicoBusinessDataProvider : BusinessDataProviderBase, IValDicoFacade
  {
    /// <summary>
    /// Application-scoped description, exposed by the Description property below, which hides the
    /// base member with new.
    /// </summary>
    private static readonly BusinessDataProviderDescription<ValeursDicoBusinessDataProvider> _description = new BusinessDataProviderDescription<ValeursDicoBusinessDataProvider>(ObjectScope.Application);

    public static new BusinessDataProviderDescription<ValeursDicoBusinessDataProvider> Description
    {
      get
      {
        return _description;
      }
    }

    #region Méthodes privées statique

    /// <summary>
    /// Appel la méthode LireValeursDictionnaires de ValDicoService ou simule son comportement en mode FAH.
    /// </summary>    
    private static BusinessResult<List<Dictionnaire>> LireValeursDictionnaires(IEnumerable<Dictionnaire> listeDico, CriteresValeurs criteres, ContenuDictionnaire contenuDictionnaire, ContenuVariable contenuVariable)
    {
      // Materialises the input into the List the service signature takes. In FAH mode that same
      // copy is returned as a success, so callers get back the dictionaries they sent with no
      // values read.
      List<Dictionnaire> listeDictionnaires = new List<Dictionnaire>(listeDico);
      if (!ApplicationHelper.EstModeFAH)
      {
        return ServiceProviderHelper<IValDicoService>.Instance.LireValeursDictionnaires(listeDictionnaires, criteres, contenuDictionnaire, contenuVariable);
      }
      return new BusinessResult<List<Dictionnaire>>() { Value = listeDictionnaires };
    }

    /// <summary>
    /// Appel la méthode EnregistrerValeursDictionnaires de ValDicoService ou simule son comportement en mode FAH.
    /// </summary>   
    private static BusinessResult EnregistrerValeursDictionnaires(IEnumerable<Dictionnaire> listeDico)
    {
      List<Dictionnaire> listeDictionnaires = new List<Dictionnaire>(listeDico);
      if (!ApplicationHelper.EstModeFAH)
      {
        return ServiceProviderHelper<IValDicoService>.Instance.EnregistrerValeursDictionnaires(listeDictionnaires);
      }
      // In FAH mode nothing is saved and an empty, successful result is returned.
      return new BusinessResult();
    }

    /// <summary>
    /// Appel la méthode PurgerDictionnaires de ValDicoService ou simule son comportement en mode FAH.
    /// </summary>   
    private static BusinessResult PurgerDictionnaires(IEnumerable<Dictionnaire> listeDicos, CriteresValeurs criteres)
    {
      List<Dictionnaire> listeDictionnaires = new List<Dictionnaire>(listeDicos);
      if (!ApplicationHelper.EstModeFAH)
      {
        return ServiceProviderHelper<IValDicoService>.Instance.PurgerDictionnaires(listeDictionnaires, criteres);
      }
      // As with saving, FAH mode skips the purge and reports success.
      return new BusinessResult();
    }

    #endregion // Méthodes privées statique

    #region Méthodes publiques de IValDicoFacade

    /// <summary>
    /// Charge les valeurs des variables des dictionnaires suivant les critères passés en paramètre.
    /// </summary>
    /// <param name="entitesVariables">Liste d'entités variables de dictionnaire pour lesquelles il faut charger les valeurs.</param>
    /// <param name="criteres">Les critères de filtrage (exercice, dossier, utilisateur, etc...).</param>
    /// <returns>La liste des entités variables avec le résultat de la lecture.</returns>
    public BusinessResult<IEnumerable<EntiteVariableDico>> LireListeValeursParVariables(IEnumerable<EntiteVariableDico> entitesVariables, CriteresValeurs criteres)
    {
      BusinessResult<IEnumerable<EntiteVariableDico>> resVariables = new BusinessResult<IEnumerable<EntiteVariableDico>>();

      // Both structure and values are requested so the returned dictionaries can be converted back
      // into entities carrying their Valeurs.
      BusinessResult<List<Dictionnaire>> resDictionnaires = LireValeursDictionnaires(TransformationDicosEtVariables.ConvertirEntiteVariableEnDico(entitesVariables), criteres, ContenuDictionnaire.StructureEtValeurs, ContenuVariable.StructureEtValeurs);

      resVariables.Merge(resDictionnaires);
      // On failure the errors are merged and Value stays unset.
      if (resDictionnaires.IsSuccess)
      {
        resVariables.Value = TransformationDicosEtVariables.ConvertirDicoEnEntiteVariable(resDictionnaires.Value);
      }
      return resVariables;
    }

    public BusinessResult<IEnumerable<EntiteVariableDico>> LireListeValeursParVariables(IEnumerable<EntityKey> clesVariables, CriteresValeurs criteres)
    {
      IEnumerable<EntiteVariableDico> entiteVariableDicos = LireListeEntiteVariable(clesVariables);
      return this.LireListeValeursParVariables(entiteVariableDicos, criteres);
    }

    public BusinessResult<IEnumerable<EntiteVariableDico>> LireListeValeursParVariables(IEnumerable<string> referencesVariables, CriteresValeurs criteres)
    {
      // References are parsed eagerly into a list, so one not of the form DICO.VARIABLE throws
      // ArgumentException here, before any service call, instead of coming back as a failed
      // result.
      IEnumerable<EntiteVariableDico> entiteVariableDicos = LireListeEntiteVariable(referencesVariables);
      return this.LireListeValeursParVariables(entiteVariableDicos, criteres);
    }

    /// <summary>
    /// Récupère la valeur d'une liste d'entités variables
    /// </summary>
    /// <param name="referencesValeurs">La liste des entités variables</param>
    /// <param name="criteres">Les critères [Dossier, Exercice, TypeEcriture]</param>
    /// <returns>Retourne une liste d'objets</returns>
    public BusinessResult<List<object>> LireListeValeursParRefValeurs(List<string> referencesValeurs, CriteresValeurs criteres)
    {
      BusinessResult<List<object>> retFinal = new BusinessResult<List<object>>();
      retFinal.Value = new List<object>();
      List<string> codesVariables = new List<string>();
      List<DescriptionVariable> listeDescriptionsVariables = new List<DescriptionVariable>();

      foreach (string reference in referencesValeurs)
      {
        // The decoded reference is reduced to a dictionary and variable code pair. The string
        // overload of LireListeValeursParVariables splits that pair on '.' and requires exactly
        // two parts.
        DescriptionVariable description = ValeursDicoRules.DecodeSyntaxe(reference);
        codesVariables.Add(ValeursDicoRules.CodeReferenceVariable(description.CodeDictionnaire, description.CodeVariable));
        listeDescriptionsVariables.Add(description);
        // One null slot per reference keeps result positions aligned with the input; a reference
        // that no returned variable answers stays null.
        retFinal.Value.Add(null);
      }

      BusinessResult<IEnumerable<EntiteVariableDico>> resLectureVariables = this.LireListeValeursParVariables(codesVariables, criteres);
      retFinal.Merge(resLectureVariables);
      if (retFinal.IsSuccess)
      {
        // Every returned variable is matched against every reference, and a later match for the
        // same position overwrites an earlier one. The dictionary lookup is made for each pair,
        // and a failed lookup stops both loops with its errors merged.
        foreach (EntiteVariableDico variable in resLectureVariables.Value)
        {
          for (int i = 0; i < referencesValeurs.Count; i++)
          {
            BusinessResult<Dictionnaire> resKeyToEntityDico = InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(listeDescriptionsVariables[i].CodeDictionnaire);
            retFinal.Merge(resKeyToEntityDico);
            if (!retFinal.IsSuccess)
            {
              break;
            }
            // An unknown dictionary code leaves the slot null without failing the call.
            if (resKeyToEntityDico.Value != null)
            {
              ValeurVariableDico val = DonnerValeurParRefValeurs(variable, listeDescriptionsVariables[i], resKeyToEntityDico.Value);
              if (val != null)
              {
                retFinal.Value[i] = val.Valeur;
              }
            }
          }
          if (!retFinal.IsSuccess)
          {
            break;
          }
        }
      }
      return retFinal;
    }

    /// <summary>
    /// Returns the value of the variable that fits the decoded reference, or null. The code check
    /// is on the variable itself, so a variable that does not match yields null after the loop. For
    /// a dictionary that is not an array, the first value is returned whatever its criteria.
    /// </summary>
    private static ValeurVariableDico DonnerValeurParRefValeurs(EntiteVariableDico variable, DescriptionVariable descriptionVariable, Dictionnaire dictionnaire)
    {
      foreach (ValeurVariableDico valeur in variable.Valeurs)
      {
        if (string.Equals(variable.CodeDictionnaire, descriptionVariable.CodeDictionnaire) && string.Equals(variable.Code, descriptionVariable.CodeVariable))
        {
          if (dictionnaire.Structure.EstTableau)
          {
            // For arrays the value must carry an index equal to the reference's index, and its
            // subdivision must be empty or equal ignoring case. For example, reference index 3
            // with subdivision "a" matches a value with Indice 3 and Subdivision "A", or one with
            // no subdivision.
            if (valeur.Indice != null && descriptionVariable.Indice == valeur.Indice.Value && (EnumerableHelper.IsNullOrEmpty(valeur.Subdivision) || string.Equals(valeur.Subdivision, descriptionVariable.Subdivision, StringComparison.OrdinalIgnoreCase)))
            {
              return valeur;
            }
          }
          else
          {
            return valeur;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Enregistre les valeurs des variables passées en paramètre. 
    /// Si la valeur de la variable est null, elle sera supprimée en base.
    /// </summary>
    /// <param name="listeVariable">La liste des variables à enregistrer.</param>
    /// <returns>Un retour sans valeur mais avec résultat.</returns>
    public BusinessResult EnregistrerValeursVariables(IEnumerable<EntiteVariableDico> listeVariable)
    {
      return EnregistrerValeursDictionnaires(TransformationDicosEtVariables.ConvertirEntiteVariableEnDico(listeVariable));
    }

    /// <summary>
    /// Throws ArgumentException when referenceVariable is not DICO.VARIABLE, before anything is
    /// saved.
    /// </summary>
    public BusinessResult EnregistrerValeur<T>(string referenceVariable, T valeur, CriteresValeurs criteres)
    {
      EntiteVariableDico variable = ObtientEntiteVariableDepuisReference(referenceVariable);

      return this.EnregistrerValeur<T>(variable, valeur, criteres);
    }

    public BusinessResult EnregistrerValeur<T>(string codeDico, string codeVariable, T valeur, CriteresValeurs criteres)
    {
      // Builds the variable straight from the two codes, with no format check.
      EntiteVariableDico variable = new EntiteVariableDico();
      variable.CodeDictionnaire = codeDico;
      variable.Code = codeVariable;
      return this.EnregistrerValeur<T>(variable, valeur, criteres);
    }

    private static bool EnregistrerValeurUntilCondition<T>(List<T> liste, int indiceElement)
    {
      // True while indiceElement is a valid position. A null list gives false, so the loop over a
      // missing criterion runs exactly once.
      return liste != null && indiceElement < liste.Count;
    }

    public BusinessResult EnregistrerValeur<T>(EntiteVariableDico variable, T valeur, CriteresValeurs criteres)
    {
      // Saves valeur for every combination of the criteria lists, as one entity holding one
      // ValeurVariableDico per combination.
      List<ValeurVariableDico> listeValeurs = new List<ValeurVariableDico>();
      // Eight nested loops, Dossiers outermost and Indices innermost, build the cartesian product.
      // Each loop breaks once index+1 reaches its list's count, and a null or empty list gives a
      // single pass with a null criterion. For example, 2 dossiers, 3 write types and all other
      // lists empty give 2 × 1 × 3 × 1 × 1 × 1 × 1 × 1 = 6 values.
      for (int indiceDossier = 0; ; indiceDossier++)
      {
        for (int indiceExercice = 0; ; indiceExercice++)
        {
          for (int indiceTypeEcriture = 0; ; indiceTypeEcriture++)
          {
            for (int indiceAssocie = 0; ; indiceAssocie++)
            {
              for (int indiceSubdivision = 0; ; indiceSubdivision++)
              {
                for (int indiceActivite = 0; ; indiceActivite++)
                {
                  for (int indiceUtilisateur = 0; ; indiceUtilisateur++)
                  {
                    for (int indiceIndicesTableau = 0; ; indiceIndicesTableau++)
                    {
                      // TypesEcriture is indexed without the null or empty test the other lists
                      // get, so it must hold at least one entry.
                      listeValeurs.Add(new ValeurVariableDico() { Activite = criteres.Activites == null || criteres.Activites.Count == 0 ? (string)null : criteres.Activites[indiceActivite], Associe = criteres.Associes == null || criteres.Associes.Count == 0 ? (Guid?)null : criteres.Associes[indiceAssocie], Dossier = criteres.Dossiers == null || criteres.Dossiers.Count == 0 ? (Guid?)null : criteres.Dossiers[indiceDossier], Exercice = criteres.Exercices == null || criteres.Exercices.Count == 0 ? (Guid?)null : criteres.Exercices[indiceExercice], Indice = criteres.Indices == null || criteres.Indices.Count == 0 ? (int?)null : criteres.Indices[indiceIndicesTableau], Subdivision = criteres.Subdivisions == null || criteres.Subdivisions.Count == 0 ? (string)null : criteres.Subdivisions[indiceSubdivision], TypeEcriture = (criteres.TypesEcriture)[indiceTypeEcriture], Utilisateur = criteres.Utilisateurs == null || criteres.Utilisateurs.Count == 0 ? (Guid?)null : criteres.Utilisateurs[indiceUtilisateur], Valeur = (object)valeur });
                      if (!EnregistrerValeurUntilCondition<int>(criteres.Indices, indiceIndicesTableau + 1))
                        break;
                    }
                    if (!EnregistrerValeurUntilCondition<Guid>(criteres.Utilisateurs, indiceUtilisateur + 1))
                      break;
                  }
                  if (!EnregistrerValeurUntilCondition<string>(criteres.Activites, indiceActivite + 1))
                    break;
                }
                if (!EnregistrerValeurUntilCondition<string>(criteres.Subdivisions, indiceSubdivision + 1))
                  break;
              }
              if (!EnregistrerValeurUntilCondition<Guid>(criteres.Associes, indiceAssocie + 1))
                break;
            }
            if (!EnregistrerValeurUntilCondition<TypeEcriture>(criteres.TypesEcriture, indiceTypeEcriture + 1))
              break;
          }
          if (!EnregistrerValeurUntilCondition<Guid>(criteres.Exercices, indiceExercice + 1))
            break;
        }
        if (!EnregistrerValeurUntilCondition<Guid>(criteres.Dossiers, indiceDossier + 1))
          break;
      }
      // Only Code and CodeDictionnaire are taken from the given variable; its own Valeurs and any
      // other properties are not saved.
      EntiteVariableDico entiteVariable = new EntiteVariableDico()
      {
        Code = variable.Code,
        CodeDictionnaire = variable.CodeDictionnaire,
        Valeurs = new List<ValeurVariableDico>(listeValeurs)
      };

      List<EntiteVariableDico> listeVariables = new List<EntiteVariableDico>();
      listeVariables.Add(entiteVariable);

      return this.EnregistrerValeursVariables(listeVariables);
    }

    public BusinessResult PurgeDictionnaires(IEnumerable<EntiteDictionnaire> listeEntiteDico)
    {
      // Delegates with a freshly constructed CriteresValeurs holding its default values.
      CriteresValeurs criteres = new CriteresValeurs();
      return PurgeDictionnaires(listeEntiteDico, criteres);
    }

    public BusinessResult PurgeDictionnaires(IEnumerable<EntiteDictionnaire> listeEntiteDico, CriteresValeurs criteres)
    {
      return PurgerDictionnaires(TransformationDicosEtVariables.ConvertirEntiteDicoEnDico(listeEntiteDico), criteres);
    }

    public BusinessResult PurgeDictionnaires(IEnumerable<string> listeCodesDico)
    {
      CriteresValeurs criteres = new CriteresValeurs();
      return PurgeDictionnaires(listeCodesDico, criteres);
    }

    public BusinessResult PurgeDictionnaires(IEnumerable<string> listeCodesDico, CriteresValeurs criteres)
    {
      // Each code becomes an EntiteDictionnaire carrying only its Code before conversion.
      List<EntiteDictionnaire> listeDico = new List<EntiteDictionnaire>();
      foreach (string codeDico in listeCodesDico)
      {
        EntiteDictionnaire dico = new EntiteDictionnaire()
        {
          Code = codeDico
        };
        listeDico.Add(dico);
      }
      return PurgeDictionnaires(listeDico, criteres);
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, TypeEcriture typeEcriture, Guid? idExercice, T valeurParDefaut)
    {
      // Reads one variable for one dossier and write type, adding the exercice only when given. A
      // null idExercice leaves Exercices unset, so no exercice criterion is sent.
      BusinessResult<T> resFinal = new BusinessResult<T>();

      List<string> refs = new List<string>();
      refs.Add(referenceVariable);

      CriteresValeurs criteres = new CriteresValeurs();
      criteres.TypesEcriture = new List<TypeEcriture>();
      criteres.TypesEcriture.Add(typeEcriture);
      criteres.Dossiers = new List<Guid>();
      criteres.Dossiers.Add(idDossier);
      if (idExercice != null)
      {
        criteres.Exercices = new List<System.Guid>();
        criteres.Exercices.Add((Guid)idExercice);
      }

      // Goes through the string overload, so a malformed reference throws ArgumentException
      // instead of returning a failure.
      BusinessResult<IEnumerable<EntiteVariableDico>> resRequeteVariable = LireListeValeursParVariables(refs, criteres);
      resFinal.Merge(resRequeteVariable);
      if (!resFinal.IsSuccess)
      {
        return resFinal;
      }

      T valeur = valeurParDefaut;

      // Only the first value of the first variable is used. When none came back, valeurParDefaut
      // is returned with success.
      EntiteVariableDico entiteVariableDico = resRequeteVariable.Value.FirstOrDefault();
      if (entiteVariableDico != null)
      {
        ValeurVariableDico valeurVariableDico = entiteVariableDico.Valeurs.FirstOrDefault();
        if (valeurVariableDico != null)
        {
          // A value already of type T is cast directly. Otherwise it is converted with invariant
          // culture; for example, the string "12" read as int gives 12.
          if (valeurVariableDico.Valeur is T)
          {
            valeur = (T)valeurVariableDico.Valeur;
          }
          else
          {
            // Only InvalidCastException falls back to valeurParDefaut, as for a null Valeur with a
            // value-type T. A FormatException or OverflowException from ChangeType is not caught.
            try
            {
              valeur = (T)Convert.ChangeType(valeurVariableDico.Valeur, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException)
            {

            }
          }
        }
      }

      resFinal.Value = valeur;

      return resFinal;
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier)
    {
      // The shorter overloads fill in default(T), TypeEcriture.TousMouvements and no exercice,
      // then reach the five-argument overload.
      return LireValeurVariable<T>(referenceVariable, idDossier, default(T));
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, T valeurParDefaut)
    {
      return LireValeurVariable<T>(referenceVariable, idDossier, TypeEcriture.TousMouvements, null, valeurParDefaut);
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, TypeEcriture typeEcriture)
    {
      return LireValeurVariable<T>(referenceVariable, idDossier, typeEcriture, default(T));
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, TypeEcriture typeEcriture, T valeurParDefaut)
    {
      return LireValeurVariable<T>(referenceVariable, idDossier, typeEcriture, null, valeurParDefaut);
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, Guid idExercice)
    {
      return LireValeurVariable<T>(referenceVariable, idDossier, idExercice, default(T));
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, Guid idExercice, T valeurParDefaut)
    {
      return LireValeurVariable<T>(referenceVariable, idDossier, TypeEcriture.TousMouvements, idExercice, valeurParDefaut);
    }

    public BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, TypeEcriture typeEcriture, Guid? idExercice)
    {
      return LireValeurVariable<T>(referenceVariable, idDossier, typeEcriture, idExercice, default(T));
    }

    #endregion // Fin de méthodes publiques de IValDicoFacade

    #region Méthodes privées

    /// <summary>
    /// Donne la liste des entités variables à partir une liste de références de variables.
    /// </summary>
    /// <param name="referencesVariables">La liste de références de variables.</param>
    /// <returns>La liste d'entités variables.</returns>
    private static IEnumerable<EntiteVariableDico> LireListeEntiteVariable(IEnumerable<string> referencesVariables)
    {
      List<EntiteVariableDico> entiteVariableDicos = new List<EntiteVariableDico>();
      foreach (string reference in referencesVariables)
      {
        EntiteVariableDico entiteVariableDico = ObtientEntiteVariableDepuisReference(reference);
        entiteVariableDicos.Add(entiteVariableDico);
      }
      return entiteVariableDicos;
    }

    /// <summary>
    /// Donne la liste des entités variables à partir une liste de clés de variables.
    /// </summary>
    /// <param name="clesVariables">La liste de clés de variables.</param>
    /// <returns>La liste d'entités variables.</returns>
    private static IEnumerable<EntiteVariableDico> LireListeEntiteVariable(IEnumerable<EntityKey> clesVariables)
    {
      List<EntiteVariableDico> entiteVariableDicos = new List<EntiteVariableDico>();
      foreach (EntityKey cle in clesVariables)
      {
        EntiteVariableDico entiteVariableDico = ObtientEntiteVariableDepuisEntityKey(cle);
        entiteVariableDicos.Add(entiteVariableDico);
      }
      return entiteVariableDicos;
    }

    /// <summary>
    /// Obtient une EntitéVariableDico depuis une chaîne de caractère de la forme DICO.VARIABLE."
    /// </summary>
    /// <param name="reference">La référence de variable par dico " DICO.VARIABLE"</param>
    /// <returns>L'EntitéVariableDico correspondante.</returns>
    private static EntiteVariableDico ObtientEntiteVariableDepuisReference(string reference)
    {
      EntiteVariableDico variable;

      // Splits on every '.', so "A.B" gives dictionary A and variable B, while "AB" or "A.B.C"
      // throws. "A." passes with an empty variable code.
      string[] codes = reference.Split('.');
      if (codes.Length == 2)
      {
        variable = new EntiteVariableDico();
        variable.Code = codes[1];
        variable.CodeDictionnaire = codes[0];
      }
      else
      {
        throw new ArgumentException("ValDicoFacade.ObtientEntiteVariableDepuisReference : 'reference' ne respecte pas \"DICO.VARIABLE\"");
      }
      return variable;
    }

    /// <summary>
    /// Obtient une EntitéVariableDico depuis l'EntityKey d'une variable de dictionnaire.
    /// </summary>
    /// <param name="cle">L'EntityKey de la variable de dictionnaire.</param>
    /// <returns>L'EntitéVariableDico correspondante.</returns>
    private static EntiteVariableDico ObtientEntiteVariableDepuisEntityKey(EntityKey cle)
    {
      // Reads the key's "Code" and "CodeDictionnaire" entries through ToString.
      EntiteVariableDico variable = new EntiteVariableDico()
      {
        Code = cle["Code"].ToString(),
        CodeDictionnaire = cle["CodeDictionnaire"].ToString()
      };
      return variable;
    }

    #endregion // Fin de méthodes privées
  }
}
