using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Rôle manipulation de donnée paramétrées
    /// </summary>
    public static class DonneesParametreesRules
    {
        /// <summary>
        /// Donne le périmètre d'une expression d'une donnée paramétrée
        /// </summary>
        /// <param name="expression">Expression complète de la donnée</param>
        /// <returns>Périmètre de l'expression du paramètre</returns>
        public static String DeterminePerimetreExpression(String expression)
        {
            // Split always returns at least one element, so this never throws for non-null input.
            // For "ENT-CLI.Code" it returns "ENT", and for "ENT" with no dash it returns the whole
            // string.
            return expression.Split('-')[0];
        }

        /// <summary>
        /// Retourne la classe métier d'une expression d'une donnée paramétrée
        /// </summary>
        /// <param name="expression">Expression complète de la donnée</param>
        /// <returns>Classe métier de l'expression du paramètre</returns>
        /// <exception cref="InvalidOperationException">Si l'expression n'est pas correctement formé</exception>
        public static String DetermineClasseMetierExpression(String expression)
        {
            // For "ENT-CLI.Code" the dash is at index 3 and the dot at index 7, so the result is
            // Substring(4, 3), which is "CLI".
            int positionTiret = expression.IndexOf('-');
            if (positionTiret != -1)
            {
                int positionPoint = expression.IndexOf('.');
                // The first dot is looked up from the start of the string. A dot before the dash
                // makes the expression malformed, and it is rejected below.
                if (positionPoint > positionTiret)
                {
                    // With relations, as in "P-C.R[k=v].D", this returns only "C", the text up to
                    // the first dot.
                    return expression.Substring(positionTiret + 1, positionPoint - positionTiret - 1);
                }
            }

            // An expression with no dash or no dot is rejected here.
            throw new System.InvalidOperationException("");
        }

        /// <summary>
        /// Permet de filtrer les expressions des données paramétrées dans le cas où il n'y a pas de d'expression vide et aucun périmètre inconnu
        /// </summary>
        /// <param name="expressionsAPrendreEnCompte">Liste des expressions à prendre en compte.</param>
        /// <returns>La liste des expressions filtrées.</returns>
        public static BusinessResult<List<String>> VerifierExpressionsDonneesParametrees(IEnumerable<String> expressionsAPrendreEnCompte)
        {
            BusinessResult<List<String>> result = new BusinessResult<List<String>>();
            result.Value = new List<String>();
            // Null and empty entries are dropped silently, with no warning. A null sequence
            // throws.
            foreach (String expression in expressionsAPrendreEnCompte)
            {
                if (!String.IsNullOrEmpty(expression))
                {
                    BusinessResult verificationExpression = VerifierExpressionDonneeParametree(expression);
                    result.Merge(verificationExpression);
                    // Each expression is checked on its own. An invalid one is left out and its
                    // warning is kept, while valid ones are returned in input order, duplicates
                    // included.
                    if (!verificationExpression.HasViolations())
                    {
                        result.Value.Add(expression);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de vérifier la syntaxe minimal de l'expression d'une donnée parametree
        /// </summary>
        /// <param name="expression">Expression d'une donnée paramétrée</param>
        /// <returns>Vrai si l'expression est correctement formé</returns>
        public static BusinessResult VerifierExpressionDonneeParametree(String expression)
        {
            BusinessResult result = new BusinessResult();
            if (!String.IsNullOrEmpty(expression))
            {
                try
                {
                    DeterminePerimetreExpression(expression);
                    DetermineClasseMetierExpression(expression);
                }
                catch (IndexOutOfRangeException)
                {
                    // Violations use code 0 and are warnings, not errors.
                    result.AddWarning(0, "L'expression {0} n'est pas une donnée paramétrée", expression);
                }
                catch (InvalidOperationException)
                {
                    result.AddWarning(0, "L'expression {0} n'est pas une donnée paramétrée", expression);
                }
            }

            return result;
        }

        /// <summary>
        /// Construit l'expression de donnée paramétrée 
        /// </summary>
        /// <param name="perimetre">Périmètre de la donnée</param>
        /// <param name="codeClasse">codeClasse de la donnée</param>
        /// <param name="codeDonnee">Code de la donnée</param>
        /// <returns>Expression correspondant à la donnée</returns>
        public static String Expression(String perimetre, String codeClasse, String codeDonnee)
        {
            // Builds "perimetre-codeClasse.codeDonnee". The parsers above depend on the first '-'
            // and the first '.' in this layout.
            return perimetre + "-" + codeClasse + "." + codeDonnee;
        }

        /// <summary>
        /// Construit l'expression de donnée paramétrée 
        /// </summary>
        /// <param name="perimetre">Périmétré de la donnée</param>
        /// <param name="codeClasse">codeClasse de la donnée</param>
        /// <param name="codeDonnee">Code de la donnée</param>
        /// <param name="relations">Relations y amenant</param>
        /// <returns>Expression correspondant à la donnée</returns>
        public static String Expression(String perimetre, String codeClasse, String codeDonnee, params String[] relations)
        {
            // Relations are placed between the class and the data code. For example,
            // ("P","C","D","R[k=v]") gives "P-C.R[k=v].D". With no relations this gives "P-C..D",
            // with an empty segment.
            return Expression(perimetre, codeClasse + "." + String.Join(".", relations), codeDonnee);
        }

        /// <summary>
        /// Construit la partie d'expression relative à une relation
        /// </summary>
        /// <typeparam name="T">Type de l'enum de la valeur de liaison associé à la donnée</typeparam>
        /// <param name="codeRelation">Code de la relation</param>
        /// <param name="cle">Clé de la relation parent</param>
        /// <param name="valeur">Valeur de la relation parent</param>
        /// <returns>Expression finale</returns>
        public static String Relation<T>(String codeRelation, String cle, T valeur) where T : struct
        {
            // Enum values go through their data value rather than ToString, so the key matches the
            // value stored for that enum.
            return Relation(codeRelation, cle, valeur is Enum ? EnumHelper.GetDataValue<T>(valeur) : valeur.ToString());
        }

        /// <summary>
        /// Construit la partie d'expression relative à une relation
        /// </summary>
        /// <param name="codeRelation">Code de la relation</param>
        /// <param name="cle">Clé de la relation parent</param>
        /// <param name="valeur">Valeur de la relation parent</param>
        /// <returns>Expression finale</returns>
        public static String Relation(String codeRelation, String cle, String valeur)
        {
            // For example, ("REL","id","5") gives "REL[id=5]".
            return codeRelation + "[" + cle + "=" + valeur + "]";
        }

        /// <summary>
        /// Construit la partie d'expression relative à une relation
        /// </summary>
        /// <typeparam name="T">Type de l'enum de la valeur de liaison associé à la donnée</typeparam>
        /// <param name="codeRelation">Code de la relation</param>
        /// <param name="cle">Clé de la relation parent</param>
        /// <param name="valeur">Valeur de la relation parent</param>
        /// <returns>Expression finale</returns>
        public static String Relation<T>(String codeRelation, String cle, T? valeur) where T : struct
        {
            if (valeur != null)
            {
                return Relation<T>(codeRelation, cle, valeur.Value);
            }

            // A null value still builds a relation, with an empty value, for example "REL[id=]".
            return Relation(codeRelation, cle, String.Empty);
        }

        /// <summary>
        /// Retourne la valeur d'une donnée paramétrée dont l'expression est en paramètre
        /// </summary>
        /// <param name="expression">Expression de la donnée paramétrée souhaité</param>
        /// <param name="listeDonnee">Liste des données et expression correspondantes</param>
        /// <returns>Valeur de la donnée paramétrée</returns>
        public static String LireValeurParExpression(String expression, Dictionary<String, Object> listeDonnee)
        {
            object dataValue;
            if (listeDonnee.TryGetValue(expression, out dataValue))
            {
                if (dataValue == null)
                {
                    return null;
                }
                else
                {
                    // A stored value that is not a string comes back as null, exactly like a
                    // missing key.
                    return dataValue as String;
                }
            }
            return null;
        }

        /// <summary>
        /// retourne la valeur d'une donnée paramétrée dont l'expression est en paramètre
        /// </summary>
        /// <param name="expression">Expression de la donnée paramétrée souhaitée</param>
        /// <param name="listeDonnee">Liste des données et expression correspondantes</param>
        /// <returns>valeur de la donnée paramétrée</returns>
        public static T? LireValeurNullableParExpression<T>(String expression, Dictionary<String, Object> listeDonnee) where T : struct
        {
            object dataValue;
            if (listeDonnee.TryGetValue(expression, out dataValue))
            {
                if (dataValue == null)
                {
                    return null;
                }
                else
                {
                    // This is a direct unbox. A stored type other than T exactly, for example an
                    // int where T is long, throws InvalidCastException.
                    return (T)dataValue;
                }
            }

            return null;
        }

        /// <summary>
        /// retourne la valeur d'une donnée paramétrée en enum (paramétrée en ressource) dont l'expression est en paramètre
        /// </summary>
        /// <param name="expression">Expression de la donnée paramétrée souhaitée</param>
        /// <param name="listeDonnee">Liste des données et expression correspondantes</param>
        /// <returns>Valeur de la donnée paramétrée</returns>
        public static TEnum LireEnumValeurParExpression<TEnum>(String expression, Dictionary<String, Object> listeDonnee) where TEnum : struct
        {
            object dataValue;
            if (listeDonnee.TryGetValue(expression, out dataValue))
            {
                // The stored value is read as a string, as written by EnumHelper.GetResourceId.
                // Missing keys fall back to the enum's default value.
                return EnumHelper.GetValueOfEnum<TEnum>(dataValue as String);
            }

            return default(TEnum);
        }

        /// <summary>
        /// retourne la valeur d'une donnée paramétrée en enum (paramétrée en ressource) dont l'expression est en paramètre
        /// </summary>
        /// <param name="expression">Expression de la donnée paramétrée souhaitée</param>
        /// <param name="listeDonnee">Liste des données et expression correspondantes</param>
        /// <returns>Valeur de la donnée paramétrée</returns>
        public static TEnum? LireEnumValeurNullableParExpression<TEnum>(String expression, Dictionary<String, Object> listeDonnee) where TEnum : struct
        {
            object dataValue;
            if (listeDonnee.TryGetValue(expression, out dataValue))
            {
                return EnumHelper.GetValueOfEnum<TEnum>(dataValue as String);
            }

            return null;
        }

        /// <summary>
        /// Ajoute la valeur d'une donnée paramétrée dont l'expression est en paramètre.
        /// </summary>
        /// <typeparam name="T">Type de donnée</typeparam>
        /// <param name="expression">Expression de la donnée paramétrée.</param>
        /// <param name="valeur">La valeur à ajouter.</param>
        /// <param name="listeDonnees">La liste actuelle dans laquelle ajouter la valeur.</param>
        public static void EcrireValeurParExpression<T>(String expression, T valeur, List<KeyValuePair<String, object>> listeDonnees)
        {
            // Enum values are not stored as is. The two tax-related enums are stored by member
            // name, and every other enum is stored by its resource id.
            if (valeur is Enum)
            {
                if (valeur is Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA || valeur is Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement)
                {
                    //passage à passer obligatoirement par le nom du type 
                    //// car valeur enum en base sqlserver definie (pas alignéé avec le code)
                    listeDonnees.Add(new KeyValuePair<String, object>(expression, valeur.ToString()));
                }
                else//valeur enum (en ressource)
                {
                    listeDonnees.Add(new KeyValuePair<String, object>(expression, EnumHelper.GetResourceId<T>(valeur)));
                }
            }
            else
            {
                // Non-enum values are added as given. Entries are appended, so the same expression
                // can appear more than once.
                listeDonnees.Add(new KeyValuePair<String, object>(expression, valeur));
            }
        }

        /// <summary>
        /// Ajoute la valeur d'une donnée paramétrée dont l'expression est en paramètre.
        /// </summary>
        /// <typeparam name="T">Type de donnée.</typeparam>
        /// <param name="expression">Expression de la donnée paramétrée.</param>
        /// <param name="valeur">La valeur à ajouter.</param>
        /// <param name="listeDonnees">La liste actuelle dans laquelle ajouter la valeur.</param>
        public static void EcrireNullableValeurParExpression<T>(String expression, T? valeur, List<KeyValuePair<String, object>> listeDonnees) where T : struct
        {
            if (valeur == null)
            {
                listeDonnees.Add(new KeyValuePair<String, object>(expression, null));
            }
            else
            {
                // This stores the underlying value boxed as T, the form
                // LireValeurNullableParExpression unboxes.
                listeDonnees.Add(new KeyValuePair<String, object>(expression, valeur.Value));
            }
        }

        /// <summary>
        /// Ajoute la valeur d'une donnée paramétrée dont l'expression est en paramètre.
        /// </summary>
        /// <param name="expression">Expression de la donnée paramétrée.</param>
        /// <param name="valeur">La valeur à ajouter.</param>
        /// <param name="listeDonnees">La liste actuelle dans laquelle ajouter la valeur.</param>
        public static void EcrireValeurParExpression(String expression, String valeur, List<KeyValuePair<String, object>> listeDonnees)
        {
            listeDonnees.Add(new KeyValuePair<String, object>(expression, valeur));
        }

        /// <summary>
        /// Transforme la liste d'états formés en une liste de donnée paramétrée devant être chargée pour les critères d'édition
        /// </summary>
        /// <param name="listeEtatFormes">Liste des états formés</param>
        /// <returns>Liste distincte des conditions à charger</returns>
        public static IEnumerable<String> ConstruireListeDonneesParametreesACharger(IEnumerable<CEtatForme> listeEtatFormes)
        {
            List<String> liste = new List<String>();
            foreach (CEtatForme etat in listeEtatFormes)
            {
                //Si on a une condition, on doit la charger
                if (!etat.Condition.IsNullOrEmpty())
                {
                    liste.Add(etat.Condition);
                }
            }
            // Duplicates are removed ignoring case under the current culture. The first spelling
            // met is kept.
            return liste.Distinct(StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        /// <summary>
        /// Construit la liste des états formés autorisés en fonction des données paramétrés en paramètre qui s'èvlue avec la condition
        /// </summary>
        /// <param name="fonctionLectureDonneeParametree">Fonction de lecture d'une donnée paramétrée</param>
        /// <param name="listeEtatFormes">Liste des états formés candidats</param>
        /// <returns>Liste des états formés autorisés</returns>
        public static BusinessResult<List<CEtatForme>> ConstruireListeEtatFormeAutoriseParCondition(Func<String, Object> fonctionLectureDonneeParametree, IEnumerable<CEtatForme> listeEtatFormes)
        {
            var resultat = new BusinessResult<List<CEtatForme>>();
            resultat.Value = new List<CEtatForme>();
            foreach (CEtatForme etat in listeEtatFormes)
            {
                //Evaluation de la formule
                try
                {
                    //Si pas d'expression, on affiche
                    if (!MoteurEditionComptaRules.EstExpressionDonneeParametree(etat.Condition) || EstConditionPriseEnCompte(fonctionLectureDonneeParametree, etat.Condition))
                    {
                        resultat.Value.Add(etat);
                    }

                }
                catch (ArgumentException)
                {
                    //Si impossible, on affiche quand même la forme
                    resultat.Value.Add(etat);
                    // When evaluation throws an ArgumentException, the form is kept and a warning
                    // is added, rather than being hidden. Any other exception propagates.
                    resultat.AddWarning(0, "Evaluation impossible de la condition {0}, La forme {1} est tout de même affichée", etat.Condition, etat.Forme);
                }
            }

            return resultat; 
        }

        /// <summary>
        /// Retourne la valeur de la donnée valorisée
        /// </summary>
        /// <param name="donneeValorisee"><see cref="DonneeValorisee"/></param>
        /// <param name="transcrireBooleens">Détermine si il faut transférer les valeurs booléennes en valeur entière</param>
        /// <returns>La valeur de la donnée valorisée</returns>
        public static Object ObtenirValeurDonneeValorisee(DonneeValorisee donneeValorisee, Boolean transcrireBooleens)
        {
            Object donnee = null;
            if (donneeValorisee != null)
            {
                Object valeurEvaluee = DonneeValoriseeRules.ObtenirValeur(donneeValorisee);

                donnee = ObtenirValeurDonneeValoriseePourTypeDonnee(donneeValorisee.TypeDonnee, valeurEvaluee, transcrireBooleens);
            }

            return donnee;
        }

        /// <summary>
        /// Retourne la valeur de la donnée valorisée
        /// </summary>
        /// <param name="typeDonee">Type de donnée</param>
        /// <param name="valeurEvaluee">Valeur évaluée pour ce type de donnée</param>
        /// <param name="transcrireBooleens">Détermine si il faut transférer les valeurs booléennes en valeur entière</param>
        /// <returns>La valeur de la donnée valorisée</returns>
        public static Object ObtenirValeurDonneeValoriseePourTypeDonnee(EnumTypeDonnee typeDonee, Object valeurEvaluee, Boolean transcrireBooleens)
        {
            // Conversion à la volée du booléen en int pour le passage dans le moteur d'édition
            // Ce dernier a une expression calculable dont le résultat attendu est un int. Types Boolean pas pris en compte.
            if (transcrireBooleens && typeDonee == EnumTypeDonnee.Bool)
            {
                // A null boolean becomes 0, not null, because the edition engine expects an int.
                if (valeurEvaluee == null)
                {
                    valeurEvaluee = 0;
                }
                else
                {
                    // A non-Boolean value of type TypeBooleen throws InvalidCastException.
                    valeurEvaluee = (Boolean)valeurEvaluee ? 1 : 0;
                }
            }

            return valeurEvaluee;
        }

        /// <summary>
        /// Indique si une condition doit être prise en compte
        /// </summary>
        /// <param name="fonctionLectureDonneeParametree">Fonction de lecture d'une donnée paramétrée</param>
        /// <param name="condition">Expression de condition</param>
        /// <returns>Boolean indiquant si il faut prendre en compte la condition</returns>
        private static Boolean EstConditionPriseEnCompte(Func<String, Object> fonctionLectureDonneeParametree, string condition)
        {
            if (condition.IsNullOrEmpty())
            {
                //Pas de condition, elle est prise en compte
                return true;
            }
            else
            {
                //condition booléenne : 0-pas vraie ou 1-vraie
                object result = fonctionLectureDonneeParametree(condition);
                // Only a boxed int equal to 1 counts as true. A Boolean true, a long 1 or a string
                // "1" all count as false.
                return result is int && ((int)result) == 1;
            }
        }
    }
}
