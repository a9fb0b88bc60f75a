using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
  /// <summary>
  /// Passage des entités variables et dictionnaires des écrans aux dictionnaires échangés avec le service des valeurs.
  /// </summary>
  public static class TransformationDicosEtVariables
  {
    /// <summary>
    /// Regroupe les entités variables par dictionnaire (dans l'ordre de leur première apparition), chaque variable
    /// portant ses valeurs.
    /// </summary>
    public static List<Dictionnaire> ConvertirEntiteVariableEnDico(IEnumerable<EntiteVariableDico> entitesVariables)
    {
      List<Dictionnaire> dictionnaires = new List<Dictionnaire>();
      if (entitesVariables == null)
      {
        return dictionnaires;
      }

      foreach (EntiteVariableDico entiteVariable in entitesVariables.Where(v => v != null))
      {
        Dictionnaire dictionnaire = dictionnaires.FirstOrDefault(d => string.Equals(d.Code, entiteVariable.CodeDictionnaire, System.StringComparison.OrdinalIgnoreCase));
        if (dictionnaire == null)
        {
          dictionnaire = new Dictionnaire { Code = entiteVariable.CodeDictionnaire, ListeVariables = new List<Variable>() };
          dictionnaires.Add(dictionnaire);
        }

        dictionnaire.ListeVariables.Add(new Variable
        {
          Code = entiteVariable.Code,
          CodeDico = entiteVariable.CodeDictionnaire,
          ListeValeurs = entiteVariable.Valeurs
        });
      }

      return dictionnaires;
    }

    /// <summary>
    /// Donne une entité variable par variable des dictionnaires, avec les valeurs lues.
    /// </summary>
    public static IEnumerable<EntiteVariableDico> ConvertirDicoEnEntiteVariable(IEnumerable<Dictionnaire> dictionnaires)
    {
      List<EntiteVariableDico> entitesVariables = new List<EntiteVariableDico>();
      if (dictionnaires == null)
      {
        return entitesVariables;
      }

      foreach (Dictionnaire dictionnaire in dictionnaires.Where(d => d != null && d.ListeVariables != null))
      {
        foreach (Variable variable in dictionnaire.ListeVariables.Where(v => v != null))
        {
          entitesVariables.Add(new EntiteVariableDico
          {
            CodeDictionnaire = variable.CodeDico ?? dictionnaire.Code,
            Code = variable.Code,
            Valeurs = variable.ListeValeurs
          });
        }
      }

      return entitesVariables;
    }

    /// <summary>
    /// Donne les dictionnaires (sans variable) des entités dictionnaires.
    /// </summary>
    public static List<Dictionnaire> ConvertirEntiteDicoEnDico(IEnumerable<EntiteDictionnaire> entitesDictionnaires)
    {
      if (entitesDictionnaires == null)
      {
        return new List<Dictionnaire>();
      }

      return entitesDictionnaires.Where(d => d != null).Select(d => new Dictionnaire { Code = d.Code }).ToList();
    }
  }
}
