using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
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

        /// <summary>
        /// Décode une référence de valeur (DICO(SUBDIVISION).VARIABLE_PERIODE[INDICE]) et vérifie auprès du fournisseur
        /// que son dictionnaire existe et porte la variable. La description décodée est rendue même en cas d'erreur.
        /// </summary>
        /// <param name="referenceValeur">Référence de la valeur</param>
        /// <param name="fournisseurDictionnaire">Fournisseur des dictionnaires</param>
        /// <returns>La description de la variable référencée</returns>
        public static BusinessResult<DescriptionVariable> DecodeReferenceValeur(string referenceValeur, IFournisseurDictionnaire fournisseurDictionnaire)
        {
            BusinessResult<DescriptionVariable> resultat = new BusinessResult<DescriptionVariable>();
            resultat.Value = ValeursDicoRules.DecodeSyntaxe(referenceValeur);

            BusinessResult<Dictionnaire> resultDictionnaire = fournisseurDictionnaire.DonnerDictionnaireParCode(resultat.Value.CodeDictionnaire);
            resultat.Merge(resultDictionnaire);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            if (resultDictionnaire.Value == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.ValDico.VariableInexistante, BusinessErrorResCompta.ValDico.DictionnaireInexistantFmt, resultat.Value.CodeDictionnaire);
            }
            else if (resultDictionnaire.Value.ListeVariables == null
                     || !resultDictionnaire.Value.ListeVariables.Any(v => v != null && string.Equals(v.Code, resultat.Value.CodeVariable, StringComparison.OrdinalIgnoreCase)))
            {
                resultat.AddError(BusinessErrorKindsCompta.ValDico.VariableInexistante, BusinessErrorResCompta.ValDico.VariableInexistantFmt, referenceValeur);
            }

            return resultat;
        }

        /// <summary>
        /// Lit les valeurs des variables référencées pour un dossier, un type d'écriture et un exercice, dans l'ordre des
        /// références ; une variable sans valeur prend la valeur par défaut de même rang quand elle est fournie.
        /// </summary>
        /// <param name="listeReferenceValeur">Références des valeurs</param>
        /// <param name="listeValeurParDefaut">Valeurs par défaut, de même rang que les références (ou null)</param>
        /// <param name="dossierId">Dossier</param>
        /// <param name="typeEcriture">Type d'écriture des valeurs</param>
        /// <param name="exercice">Exercice des valeurs (ou null)</param>
        /// <param name="fournisseurValDico">Fournisseur des valeurs</param>
        /// <returns>Les valeurs, une par référence</returns>
        public static BusinessResult<List<object>> LireListeValeurVariable(List<string> listeReferenceValeur, List<object> listeValeurParDefaut, Guid dossierId, TypeEcriture typeEcriture, Exercice exercice, IFournisseurValDico fournisseurValDico)
        {
            BusinessResult<List<object>> resultat = new BusinessResult<List<object>> { Value = new List<object>() };
            if (listeReferenceValeur == null || listeReferenceValeur.Count == 0)
            {
                return resultat;
            }

            List<string> listeCodeDictionnaire = listeReferenceValeur.Select(r => ValeursDicoRules.DecodeSyntaxe(r).CodeDictionnaire)
                                                                     .Where(c => !string.IsNullOrEmpty(c))
                                                                     .Distinct(StringComparer.OrdinalIgnoreCase)
                                                                     .ToList();
            BusinessResult<List<Dictionnaire>> resultDictionnaires = ServiceProviderHelper<IValDicoService>.Instance.ChargerListeDictionnaire(listeCodeDictionnaire);
            resultat.Merge(resultDictionnaires);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            CriteresValeurs criteres = new CriteresValeurs
            {
                Dossiers = new List<Guid> { dossierId },
                TypesEcriture = new List<TypeEcriture> { typeEcriture },
                Exercices = exercice == null ? null : new List<Guid> { exercice.Id }
            };

            BusinessResult<List<object>> resultValeurs = fournisseurValDico.LireListeValeursParReferenceValeur(listeReferenceValeur, resultDictionnaires.Value ?? new List<Dictionnaire>(), criteres);
            resultat.Merge(resultValeurs);
            if (resultValeurs.Value == null)
            {
                return resultat;
            }

            for (int indice = 0; indice < listeReferenceValeur.Count; indice++)
            {
                object valeur = indice < resultValeurs.Value.Count ? resultValeurs.Value[indice] : null;
                if (valeur == null && listeValeurParDefaut != null && indice < listeValeurParDefaut.Count)
                {
                    valeur = listeValeurParDefaut[indice];
                }

                resultat.Value.Add(valeur);
            }

            return resultat;
        }

        /// <summary>
        /// Donne le type technique sous lequel est stockée la valeur d'une variable du type donné :
        /// logique, entier, réel, ou chaîne pour tous les autres types (alphanumérique, date, période, sous-division...).
        /// </summary>
        /// <param name="typeVariable">Type de la variable du dictionnaire</param>
        /// <returns>Le type technique de la valeur</returns>
        public static TypeTechniqueVariable DonneTypeTechnique(TypeVariable typeVariable)
        {
            switch (typeVariable)
            {
                case TypeVariable.Logique:
                case TypeVariable.L:
                    return TypeTechniqueVariable.Logique;
                case TypeVariable.Entier:
                    return TypeTechniqueVariable.TypeTechniqueVariable_INT;
                case TypeVariable.Numerique:
                case TypeVariable.Montant:
                case TypeVariable.Taux:
                case TypeVariable.N:
                case TypeVariable.M:
                    return TypeTechniqueVariable.TypeTechniqueVariable_REEL;
                default:
                    return TypeTechniqueVariable.Chaine;
            }
        }

        /// <summary>
        /// Convertit le nom logique d'une base (ex. "C:\Bases\COMPTA") en nom de sa base de valeurs de dictionnaire
        /// tel qu'il est stocké dans la base de données (ex. "C_Bases_COMPTA_VALDICO").
        /// </summary>
        /// <param name="nomBase">Nom logique de la base</param>
        /// <returns>Le nom de la base ValDico</returns>
        public static string ConvertirnomBaseEnNomBaseValDico(string nomBase)
        {
            return RoutineBDDRules.DonneNomPhysiqueDepuisNomLogique(RoutineBDDRules.DonneNomLogiqueValDico(nomBase));
        }
    }
}
