using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Règles d'accès aux valeurs des dictionnaires.
    /// </summary>
    public static class ValDicoRules
    {
        /// <summary>
        /// Indique si le dictionnaire de ce code est un dictionnaire virtuel (type V_SIMPLE ou V_CALCULE) :
        /// ses valeurs ne sont pas stockées mais déduites. Un code vide ou inconnu n'est pas virtuel.
        /// </summary>
        /// <param name="codeDictionnaire">Code du dictionnaire</param>
        /// <returns>Vrai si le dictionnaire est virtuel</returns>
        public static bool EstDictionnaireVirtuel(string codeDictionnaire)
        {
            if (string.IsNullOrEmpty(codeDictionnaire))
            {
                return false;
            }

            BusinessResult<List<Dictionnaire>> resultat = ServiceProviderHelper<IValDicoService>.Instance.ChargerListeDictionnaire(new List<string> { codeDictionnaire });
            if (!resultat.IsSuccess || resultat.Value == null)
            {
                return false;
            }

            return resultat.Value.Any(dico => dico != null
                                              && string.Equals(dico.Code, codeDictionnaire, StringComparison.OrdinalIgnoreCase)
                                              && dico.Structure != null
                                              && (dico.Structure.TypeDico == TypeDictionnaire.V_SIMPLE || dico.Structure.TypeDico == TypeDictionnaire.V_CALCULE));
        }
    }
}
