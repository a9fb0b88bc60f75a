using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Classe des règles métier du module.
    /// </summary>
    public static class ValeursDicoRules
    {
        /// <summary>
        /// Créé la référence suivant la syntaxe instaurée
        /// </summary>
        /// <param name="codeDictionnaire">Code du dictionnaire</param>
        /// <param name="codeVariable">Code de la variable</param>
        /// <returns>Référence</returns>
        public static string CodeReferenceVariable(string codeDictionnaire, string codeVariable)
        {
            return codeDictionnaire + "." + codeVariable;
        }

        // Retourne la description d'une référence passée en paramètre 
        /// <summary>
        /// Décodage de la référence d'une valeur de dictionnaire suivant la syntaxe instaurée
        /// </summary>
        /// <param name="referenceValeur"></param>
        /// <returns>Informations sur la référence passer en paramètre</returns>
        public static DescriptionVariable DecodeSyntaxe(string referenceValeur)
        {
            DescriptionVariable description = new DescriptionVariable();
            // A null or empty reference yields an empty description whose periode and indice keep
            // their defaults.
            if (!String.IsNullOrEmpty(referenceValeur))
            {
                // définition de l'expression régulière
                Regex regex = new Regex(@"([A-Za-z0-9]{1,5})(\((.{1,5}|\{[A-Fa-f0-9]{8}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{12}\})\)){0,1}\.([A-Za-z0-9]{2,10})(_([0-9]{0,2})){0,1}(\[([0-9]{0,3})\]){0,1}", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);

                // recuperation des valeurs
                Match results = regex.Match(referenceValeur);

                // The match is not checked: when nothing matches, every group value is empty, so
                // the codes come back empty strings rather than failing.
                description.CodeDictionnaire = results.Groups[1].Value.ToUpper(CultureInfo.CurrentCulture);
                // Group 4 is the variable code (2 to 10 alphanumerics after the dot); group 2 is
                // the whole optional parenthesised part and group 3 its content.
                description.CodeVariable = results.Groups[4].Value.ToUpper(CultureInfo.CurrentCulture);
                // The subdivision is either 1 to 5 arbitrary characters or a braced GUID; both are
                // uppercased, so GUID hex digits come back in capitals.
                description.Subdivision = results.Groups[3].Value.ToUpper(CultureInfo.CurrentCulture);

                // La période
                if (int.TryParse(results.Groups[6].Value, out int periode))
                {
                    description.Periode = periode;
                }

                // L'indice
                if (int.TryParse(results.Groups[8].Value, out int indice))
                {
                    description.Indice = indice;
                }
            }
            return description;
        }

        /// <summary>
        /// Calcule le code de référence d'une valeur de dictionnaire suivant la syntaxe instaurée en fonction du code du dictionnaire de la variable, du code la variable et de l'indice
        /// </summary>
        /// <param name="dictionnaire">Dictionnaire</param>
        /// <param name="codeVariable">Code de la variable</param>
        /// <param name="codeSubdivision">Code de la subdivision</param>
        /// <param name="montrerPeriode">Indique si on montre la période pour les dictionnaires périodiques</param>
        /// <param name="periode">Période</param>
        /// <param name="estTableauCocher">Indique si la variable est tableau coché</param>
        /// <param name="indice">Indice</param>
        /// <returns>Référence de la valeur de dictionnaire</returns>
        public static string CodeReferenceValeurPourSelectionVariable(Dictionnaire dictionnaire, string codeVariable, string codeSubdivision, bool montrerPeriode, Enumerations.Periode periode, bool estTableauCocher, int? indice)
        {
            if (dictionnaire == null)
            {
                // Checked before reading Code and Structure, which are both dereferenced below.
                throw new ArgumentNullException("dictionnaire", "Le paramètre ne peut pas être null.");
            }

            DescriptionVariable description = new DescriptionVariable
            {
                CodeDictionnaire = dictionnaire.Code,
                CodeVariable = codeVariable,
                Subdivision = codeSubdivision
            };

            if (montrerPeriode)
            {
                // The period goes into the reference only when requested; CodeReferenceValeur then
                // drops it again if its numeric value is 0 or less.
                description.Periode = Data.EnumHelper.GetNumericValue(periode);
            }

            // A null indice passes the "!= 0" test, but CodeReferenceValeur skips null and
            // non-positive values, so nothing is written for it. A checked table takes no index.
            if (indice != 0 && dictionnaire.Structure.EstTableau && !estTableauCocher)
            {
                description.Indice = indice;
            }

            return CodeReferenceValeur(description);
        }

        /// <summary>
        /// calcul la référence d'une valeur suivant la syntaxe instaurée
        /// </summary>
        /// <param name="description">descriptif de la valeur</param>
        /// <returns>Référence de la valeur de dictionnaire</returns>
        public static string CodeReferenceValeur(DescriptionVariable description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description", "Le paramètre ne peut pas être null.");
            }

            // Both codes are mandatory because the reference always starts with
            // "dictionary.variable"; the other parts are optional.
            if (string.IsNullOrEmpty(description.CodeDictionnaire) || string.IsNullOrEmpty(description.CodeVariable))
            {
                throw new ArgumentException("Le code dictionnaire et code variable est obligatoire.");
            }

            StringBuilder builder = new StringBuilder();

            builder.Append(description.CodeDictionnaire);
            if (!string.IsNullOrEmpty(description.Subdivision))
            {
                // The subdivision sits between the dictionary code and the dot, matching group 2
                // of the pattern in DecodeSyntaxe.
                builder.Append("(" + description.Subdivision + ")");
            }
            builder.Append("." + description.CodeVariable);

            // Period and index are appended only when strictly positive. Example: CodeDictionnaire
            // "AB", Subdivision "X", CodeVariable "VAR", Periode 12, Indice 3 gives
            // "AB(X).VAR_12[3]".
            if (description.Periode != null && description.Periode > 0)
            {
                builder.Append("_" + description.Periode);
            }
            if (description.Indice != null && description.Indice > 0)
            {
                builder.Append("[" + description.Indice + "]");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Contrôle la cohérence entre la structure du dictionnaire et l'enregistrement avant l'insertion
        /// </summary>
        /// <param name="enregistrement">Enregistrement à insérer</param>
        /// <param name="dico">Dictionnaire concernés par l'enregistrement</param>
        /// <returns>Résultat du contrôle</returns>
        public static Data.BusinessResult ControlerEnregistrement(Enregistrement enregistrement, Dictionnaire dico)
        {
            Data.BusinessResult rResult = new Data.BusinessResult();

            // enregistrement is dereferenced before any null check, so a null record throws here
            // instead of producing an error.
            if (enregistrement.CodeDico.IsNullOrEmpty() || dico == null || dico.Structure == null)
            {
                rResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.AccesValeursDico.Erreurs.EnregistrementIncoherentDicoInexistant", enregistrement.CodeDico);
                // Return at once: every following check reads dico.Structure.
                return rResult;
            }

            // Indice
            if (dico.Structure.Cible == Enumerations.CibleDictionnaire.SaleEcriture || dico.Structure.Cible == Enumerations.CibleDictionnaire.Nuple || dico.Structure.Cible == Enumerations.CibleDictionnaire.StatistiqueEcriture)
            {
                // SE et Nuple
                if (!dico.Structure.EstTableau)
                {
                    // Doit être à 0
                    if (enregistrement.Indice != 0)
                    {
                        // Inconsistent values on optional fields are corrected in place rather
                        // than reported; the caller's record is modified.
                        enregistrement.Indice = 0;
                    }
                }
                else
                {
                    // Doit être non zéro
                    if (enregistrement.Indice == 0)
                    {
                        // Table dictionaries of these targets need a non-zero index; the error
                        // stops every later check through IsSuccess.
                        rResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.AccesValeursDico.Erreurs.EnregistrementIncoherentIndiceVide", enregistrement.CodeDico);
                    }
                }
            }
            else
            {
                // Plan Compta, Auxiliaire Client et Fournisseur, Cost
                if (enregistrement.Indice != 0)
                {
                    enregistrement.Indice = 0;
                }
            }

            // Objet
            if (rResult.IsSuccess)
            {
                if (dico.Structure.Cible == Enumerations.CibleDictionnaire.SaleEcriture || dico.Structure.Cible == Enumerations.CibleDictionnaire.Nuple)
                {
                    // SE et Nuple
                    if (!dico.Structure.EstTableau && !enregistrement.Objet.IsEmpty())
                    {
                        // Doit être vide
                        enregistrement.Objet = string.Empty;
                    }
                }
                else
                {
                    // Plan Compta, Auxiliaire Client et Fournisseur, Cost
                    if (enregistrement.Objet.IsNullOrEmpty())
                    {
                        // Doit être non vide
                        rResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.AccesValeursDico.Erreurs.EnregistrementIncoherentObjetVide", enregistrement.CodeDico);
                    }
                    else
                    {
                        // Doit être un guid valide
                        if (dico.Structure.Cible == Enumerations.CibleDictionnaire.Cost
                            && !Guid.TryParse(enregistrement.Objet, out _))
                        {
                            rResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.AccesValeursDico.Erreurs.EnregistrementIncoherentObjetGuidIncorrect", enregistrement.CodeDico, enregistrement.Objet);
                        }
                    }
                }
            }

            // Code Dossier
            if (rResult.IsSuccess)
            {
                if (dico.Structure.Cible == Enumerations.CibleDictionnaire.SaleEcriture || dico.Structure.Cible == Enumerations.CibleDictionnaire.StatistiqueEcriture)
                {
                    // SE et Statistiue ecriture
                    if (!enregistrement.CodeDossier.IsEmpty())
                    {
                        // Doit être vide
                        enregistrement.CodeDossier = string.Empty;
                    }
                }
                else
                {
                    // Plan Compta, Auxiliaire Client et Fournisseur, Cost
                    if (enregistrement.CodeDossier.IsNullOrEmpty())
                    {
                        // Doit être non vide
                        rResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.AccesValeursDico.Erreurs.EnregistrementIncoherentCodeDossierVide", enregistrement.CodeDico);
                    }
                }
            }

            // Code Exercice
            if (rResult.IsSuccess)
            {
                // EstExerciceObligatoire holds the exercice rule so it can also be used outside
                // this check.
                if (!EstExerciceObligatoire(dico))
                {
                    // Doit être vide
                    if (enregistrement.Exercice != 0)
                    {
                        enregistrement.Exercice = 0;
                    }
                }
                else
                {
                    // Doit être remplis
                    if (enregistrement.Exercice == 0)
                    {
                        rResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.AccesValeursDico.Erreurs.EnregistrementIncoherentExerciceVide", enregistrement.CodeDico);
                    }
                }
            }

            // Type Ecriture
            if (rResult.IsSuccess)
            {
                // For permanent dictionaries and for the two écriture targets, the entry type is
                // forced to "fi" whatever was supplied.
                if (dico.Structure.TypeDico == Enumerations.TypeDictionnaire.Permanent || dico.Structure.Cible == Enumerations.CibleDictionnaire.SaleEcriture || dico.Structure.Cible == Enumerations.CibleDictionnaire.StatistiqueEcriture)
                {
                    // Doit être à fi
                    if (!enregistrement.TypeEcriture.Equals("fi"))
                    {
                        enregistrement.TypeEcriture = "fi";
                    }
                }
            }

            return rResult;
        }

        /// <summary>
        /// Définit si l'exercice est obligatoire en fonction de la structure du dictionnaire
        /// </summary>
        /// <param name="dico">Dictionnaire</param>
        /// <returns>Si l'année de calcul est obligatoire</returns>
        public static bool EstExerciceObligatoire(Dictionnaire dico)
        {
            // Exercice is not required for a dictionary that is neither periodic nor of Journal
            // type, nor for the SaleEcriture and StatistiqueEcriture targets; every other case
            // requires it. dico and its Structure must not be null.
            if ((!dico.Structure.EstPeriodique && dico.Structure.TypeDico != Enumerations.TypeDictionnaire.Journal)
                || dico.Structure.Cible == Enumerations.CibleDictionnaire.SaleEcriture
                || dico.Structure.Cible == Enumerations.CibleDictionnaire.StatistiqueEcriture)
            {
                return false;
            }

            return true;
        }
    }
}
