/*
 * Turns a user-written formula into a tagged string, and evaluates the text functions and the
 * conditional test used by the configurable imports. NormaliserFormule removes unquoted spaces and
 * plus signs and unwraps single-quoted literals. It also replaces commas, parentheses and
 * comparison operators with backslash-delimited tags held in the static read-only fields at the
 * end of the class. ExecuterFormule applies one Formule value to argument strings that are already
 * split. Its If case looks for those same tags in its condition, splits on the first one it tests
 * that is present, and compares both sides numerically or ordinally through the Tools helpers. A
 * lazily built list pairs the nine listed Formule values with their descriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Classe contenant uniquement des méthodes liées à la formule.
    /// </summary>
    public static class FormuleMethodes
    {
        #region Attributs
        /// <summary>
        /// Walks the formula once, with a flag toggled by each single quote. Quote characters are
        /// dropped, and everything between them is copied verbatim, spaces included. Outside
        /// quotes, spaces and plus signs are discarded, single-character operators become tags, and
        /// the two-character operators !=, &gt;&lt;, &gt;= and &lt;= become one tag with the second
        /// character skipped. Example: "a &gt;= 'x y'" gives "a" + the greater-or-equal tag + "x
        /// y".
        /// </summary>
        public static string NormaliserFormule(string formule)
        {
            string resultat = String.Empty;
            // True while inside a single-quoted literal; an unmatched quote makes the rest of the
            // formula be copied unchanged, spaces and operators included.
            var sansEspace = false;

            var chars = formule.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                //Si on tombe sur un ' :
                if (chars[i] == '\'')
                {
                    //On met la variable à l'opposé de sa valeur actuelle
                    sansEspace = !sansEspace;
                }
                // Si la variable est vraie :
                else if (sansEspace)
                {
                    // alors on concatène le caractère courrant car on considère l'ensemble comme une chaîne
                    resultat += chars[i].ToString();
                }
                // sinon
                else if (!sansEspace)
                {
                    // Si le caractère est différent d'une espace
                    if (chars[i] != ' ')
                    {
                        // Selon le caractère courrant :
                        if (chars[i] == ',')
                        {
                            resultat += chaineTechniqueSeparateur;
                        }
                        else if (chars[i] == '>' && (i + 1 >= chars.Length || (chars[i + 1] != '=' && chars[i + 1] != '<')))
                        {
                            // A '>' stands alone only when it is last or not followed by '=' or
                            // '<'; otherwise it falls through to the two-character check below.
                            resultat += chaineTechniquePlusGrand;
                        }
                        else if (chars[i] == '<' && (i + 1 >= chars.Length || chars[i + 1] != '='))
                        {
                            // '<' followed by '>' is not combined: it becomes the less-than tag,
                            // and the '>' is handled on the next pass.
                            resultat += chaineTechniqueMoinsGrand;
                        }
                        else if (chars[i] == '=')
                        {
                            // An '=' that follows a combined '!', '>' or '<' never reaches here,
                            // because that branch skips it with i++.
                            resultat += chaineTechniqueEgal;
                        }
                        else if (chars[i] == '(')
                        {
                            resultat += chaineTechniqueParentheseOuvrante;
                        }
                        else if (chars[i] == ')')
                        {
                            resultat += chaineTechniqueParentheseFermante;
                        }
                        else if (chars[i] != '+')
                        {
                            // Two-character operators are only recognised when at least three
                            // characters remain from i. In "a>=", the '>' at i = 1 has 3 - 1 = 2
                            // left, so it is copied raw and the '=' then becomes the equals tag.
                            if (chars.Length - i > 2)
                            {
                                if ((chars[i] == '!' && chars[i + 1] == '=') || (chars[i] == '>' && chars[i + 1] == '<'))
                                {
                                    resultat += chaineTechniqueDifferent;
                                    // Skips the operator's second character, which the tag already
                                    // represents.
                                    i++;
                                }
                                else if (chars[i] == '>' && chars[i + 1] == '=')
                                {
                                    resultat += chaineTechniquePlusGrandOuEgal;
                                    i++;
                                }
                                else if (chars[i] == '<' && chars[i + 1] == '=')
                                {
                                    resultat += chaineTechniqueMoinsOuEgal;
                                    i++;
                                }
                                else
                                {
                                    // Ordinary characters, and a lone '!', are copied as they are.
                                    resultat += chars[i].ToString();
                                }
                            }
                            else
                            {
                                resultat += chars[i].ToString();
                            }
                       }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Applies one formula kind to its arguments. Text functions return an empty string when
        /// the argument count is wrong, and kinds without a case pass the first argument through.
        /// Counts are parsed with the current culture, so a non-integer count throws
        /// FormatException.
        /// </summary>
        public static string ExecuterFormule(this Formule formule, string[] expr)
        {
            // Filled by EstNumericParts in each comparison branch of If.
            double numfirstPart, numsecondPart;

            switch (formule)
            {
                // Deuxieme = Si non vide(Premier) Alors Premier sinon Troisieme
                case Formule.IfEmpty:
                    if(expr.Length == 2)
                    {
                        // An empty first argument selects the second: ("", "X") gives "X".
                        return !expr[0].IsNullOrEmpty() ? expr[0] : expr[1];
                    }
                    return string.Empty;
                // Deuxieme = trim(Premier)
                case Formule.Trim:
                    if (expr.Length == 1)
                    {
                        return expr[0].Trim();
                    }
                    return string.Empty;
                // Deuxieme = ltrim(Premier)
                case Formule.LeftTrim:
                    if (expr.Length == 1)
                    {
                        return expr[0].TrimStart();
                    }
                    return string.Empty;
                // Deuxieme = rtrim(Premier)
                case Formule.RightTrim:
                    if (expr.Length == 1)
                    {
                        return expr[0].TrimEnd();
                    }
                    return string.Empty;
                // Deuxieme = left(Premier;Troisieme)
                case Formule.Left:
                    if (expr.Length == 2)
                    {
                        int parametre = int.Parse(expr[1], CultureInfo.CurrentCulture);
                        // A count beyond the length returns the whole string instead of letting
                        // Substring throw: left("ABC";5) gives "ABC".
                        if(parametre > expr[0].Length)
                        {
                            return expr[0].Substring(0, expr[0].Length);
                        }
                        return expr[0].Substring(0, parametre);
                    }
                    return string.Empty;
                case Formule.Right:
                    // Deuxieme = right(Premier;Troisieme)
                    if (expr.Length == 2)
                    {
                        int parametre = int.Parse(expr[1], CultureInfo.CurrentCulture);
                        // The start is clamped to 0 and the length to what remains. For "ABCDE"
                        // and 2, debut = 3 and fin = 2, giving "DE"; for 9, debut = 0 and fin = 5,
                        // giving the whole string.
                        int debut = ((expr[0].Length - parametre) < 0) ? 0 : (expr[0].Length - parametre);
                        int fin = (debut + parametre > expr[0].Length) ? (expr[0].Length - debut) : parametre;
                        return expr[0].Substring(debut, fin);
                    }
                    return string.Empty;
                // Deuxieme = Mid(Premier;Troisieme;Quatieme)
                case Formule.Mid:
                    if (expr.Length == 3)
                    {
                        //Le premier paramètre est un index il faut donc en moins 1 pour s'adapter avec substring
                        int paraDebut = int.Parse(expr[1], CultureInfo.CurrentCulture) - 1;
                        //Si paraDebut est >= longueur on obtiendra une erreur d'index, la condition est donc si paraDebut >= longueur alors paraDebut = longueur
                        paraDebut = (paraDebut >= expr[0].Length) ? expr[0].Length : paraDebut;
                        //Si paraDebut est < 0 alors on obtiendra une erreur d'index, la condition est donc si paraDebut < 0 alors paraDebut = 0
                        paraDebut = (paraDebut < 0) ? 0 : paraDebut;
                        //On récupère la longueur voulu
                        int paraLongueur = int.Parse(expr[2], CultureInfo.CurrentCulture);
                        //Si paraLongueur est supérieur à la longueur disponible alors on se retrouvera avec une erreur d'index. Il nous faut donc corriger la longueur si c'est le cas
                        paraLongueur = (paraLongueur + paraDebut > expr[0].Length) ? (expr[0].Length - paraDebut) : paraLongueur;
                        // Example: "ABCDEF" with start 2 and length 3 gives paraDebut 1 and "BCD";
                        // start 5 and length 10 gives paraDebut 4, the length cut to 2, and "EF".
                        return expr[0].Substring(paraDebut, paraLongueur);
                    }
                    return string.Empty;
                // Deuxieme = replace(Premier;Troisieme;Quatrieme)
                case Formule.Replace:
                    // An empty search string is turned away because String.Replace throws on an
                    // empty old value; that case returns an empty string.
                    if (expr.Length == 3 && !expr[1].IsNullOrEmpty())
                    {
                        return expr[0].Replace(expr[1], expr[2]);
                    }
                    return string.Empty;
                // Deuxieme = IF Premier = Deuxieme THEN Troisieme ELSE Quatrieme
                case Formule.If:
                    // The condition in expr[0] must already carry the operator tags produced by
                    // NormaliserFormule, and expr[1] and expr[2] are the then and else values, so
                    // at least three arguments are expected.
                    string formuleIf = expr[0];
                    string[] splitFormule;
                    // Holds whether the condition is true, whatever operator is found.
                    bool egal = false;
                    // Tags are tested in this fixed order, so when a condition holds several
                    // operators, the first tag of this chain that is present decides the split.
                    if (formuleIf.Contains(chaineTechniqueDifferent))
                    {
                        splitFormule = SplitFormule(formuleIf, chaineTechniqueDifferent);
                        if (EstNumericParts(splitFormule[0], splitFormule[1], out numfirstPart, out numsecondPart))
                        {
                            // Numbers compare by value, so "1.0" and "1" are equal; non-numeric
                            // sides fall back to ordinal string comparison.
                            egal = !(numfirstPart == numsecondPart);
                        }
                        else
                        {
                            egal = !string.Equals(splitFormule[0], splitFormule[1], StringComparison.Ordinal);
                        }
                    }
                    else if (formuleIf.Contains(chaineTechniquePlusGrandOuEgal))
                    {
                        splitFormule = SplitFormule(formuleIf, chaineTechniquePlusGrandOuEgal);
                        if (EstNumericParts(splitFormule[0], splitFormule[1], out numfirstPart, out numsecondPart))
                        {
                            egal = numfirstPart >= numsecondPart;
                        }
                        else
                        {
                            egal = string.Compare(splitFormule[0], splitFormule[1], StringComparison.Ordinal) >= 0;
                        }
                    }
                    else if (formuleIf.Contains(chaineTechniqueMoinsOuEgal))
                    {
                        splitFormule = SplitFormule(formuleIf, chaineTechniqueMoinsOuEgal);
                        if (EstNumericParts(splitFormule[0], splitFormule[1], out numfirstPart, out numsecondPart))
                        {
                            egal = numfirstPart <= numsecondPart;
                        }
                        else
                        {
                            egal = string.Compare(splitFormule[0], splitFormule[1], StringComparison.Ordinal) <= 0;
                        }
                    }
                    else if (formuleIf.Contains(chaineTechniqueMoinsGrand))
                    {
                        splitFormule = SplitFormule(formuleIf, chaineTechniqueMoinsGrand);
                        if (EstNumericParts(splitFormule[0], splitFormule[1], out numfirstPart, out numsecondPart))
                        {
                            egal = numfirstPart < numsecondPart;
                        }
                        else
                        {
                            egal = string.Compare(splitFormule[0], splitFormule[1], StringComparison.Ordinal) < 0;
                        }
                    }
                    else if (formuleIf.Contains(chaineTechniquePlusGrand))
                    {
                        splitFormule = SplitFormule(formuleIf, chaineTechniquePlusGrand);
                        if (EstNumericParts(splitFormule[0], splitFormule[1], out numfirstPart, out numsecondPart))
                        {
                            egal = numfirstPart > numsecondPart;
                        }
                        else
                        {
                            egal = string.Compare(splitFormule[0], splitFormule[1], StringComparison.Ordinal) > 0;
                        }
                    }
                    else if (formuleIf.Contains(chaineTechniqueEgal))
                    {
                        splitFormule = SplitFormule(formuleIf, chaineTechniqueEgal);
                        if (EstNumericParts(splitFormule[0], splitFormule[1], out numfirstPart, out numsecondPart))
                        {
                            egal = numfirstPart == numsecondPart;
                        }
                        else
                        {
                            egal = string.Compare(splitFormule[0], splitFormule[1], StringComparison.Ordinal) == 0;
                        }
                    }
                    else
                    {
                        // Without any operator tag, the condition text itself is returned.
                        return expr[0];
                    }

                    if (!egal)
                    {
                        return expr[2];
                    }
                    return expr[1];
            }

            // Reached only for Formule values that have no case above, since every case returns;
            // the first argument passes through.
            return expr[0];
        }

        #region Tools
        /// <summary>
        /// Splits on the tag and strips single quotes from the right-hand side only. Callers check
        /// Contains first, so index 1 exists; extra pieces from a repeated tag are returned, but If
        /// reads only the first two.
        /// </summary>
        private static string[] SplitFormule(string expression, string chaineTechnique)
        {
            string[] splitTemp;
            string[] splitExpression = {chaineTechnique};
            splitTemp = expression.Split(splitExpression, StringSplitOptions.None);
            splitTemp[1] = splitTemp[1].Replace("'", "");
            return splitTemp;
        }

        /// <summary>
        /// Both sides must parse under the invariant culture, with an optional sign, a decimal
        /// point and thousands separators: "-1,000.5" gives -1000.5. The out values are set even
        /// when the result is false.
        /// </summary>
        private static bool EstNumericParts(string firstPart, string secondPart, out double numfirstPart, out double numsecondPart)
        {
            var firstPartNum = double.TryParse(firstPart, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out numfirstPart);

            var secondPartNum = double.TryParse(secondPart, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out numsecondPart);

            if (firstPartNum && secondPartNum)
            {
                return true;
            }
            return false;
        }
        #endregion
        #endregion

        #region Methodes

        /// <summary>
        /// récupération de la liste des formules possibles
        /// </summary>
        public static List<EnumDescription<Formule>> GetToutesFormules
        {
            // Builds the list on first access and reuses it afterwards; its content fixes which
            // Formule values GetEnumDescription can resolve.
            get
            {
                if (listFormule == null)
                {
                    listFormule = new List<EnumDescription<Formule>>();
                    listFormule.Add(new EnumDescription<Formule>(Formule.IfEmpty));
                    listFormule.Add(new EnumDescription<Formule>(Formule.Trim));
                    listFormule.Add(new EnumDescription<Formule>(Formule.LeftTrim));
                    listFormule.Add(new EnumDescription<Formule>(Formule.RightTrim));
                    listFormule.Add(new EnumDescription<Formule>(Formule.Left));
                    listFormule.Add(new EnumDescription<Formule>(Formule.Right));
                    listFormule.Add(new EnumDescription<Formule>(Formule.Mid));
                    listFormule.Add(new EnumDescription<Formule>(Formule.Replace));
                    listFormule.Add(new EnumDescription<Formule>(Formule.If));
                }
                return listFormule;
            }
        }

        /// <summary>
        /// Récupération de la liste des formules disponibles
        /// et recherche du enum associé à la valeur fournie
        /// </summary>
        public static string GetEnumDescription(this Formule value)
        {
            // Find returns null for a value absent from the list, so only the nine values added in
            // GetToutesFormules have a description.
            return GetToutesFormules.Find(e => e.EnumValeur == value).Description;
        }


        #endregion

        #region Variables
        /// <summary>
        /// Declared before the tag fields because static initialisers run in textual order; if it
        /// were moved below them, the tags would be built while it is still null, without the
        /// backslashes.
        /// </summary>
        static string limit = "\\";
        /// <summary>
        /// Filled lazily by GetToutesFormules.
        /// </summary>
        static List<EnumDescription<Formule>> listFormule = null;

        public static readonly string chaineTechnique = limit + "TAG0010" + limit;
        public static readonly string chaineTechniqueFormula = limit + "FORMULALOCAL" + limit;
        public static readonly string chaineTechniqueSeparateur = limit + "SEPARATEUR" + limit;
        /// <summary>
        /// The comparison tags are written by NormaliserFormule and searched by the If case, so
        /// they must stay distinct and none may contain another.
        /// </summary>
        public static readonly string chaineTechniqueEgal = limit + "TAG0001" + limit;
        public static readonly string chaineTechniqueDifferent = limit + "TAG0002" + limit;
        public static readonly string chaineTechniquePlusGrandOuEgal = limit + "TAG0003" + limit;
        public static readonly string chaineTechniqueMoinsOuEgal = limit + "TAG0004" + limit;
        public static readonly string chaineTechniquePlusGrand = limit + "TAG0005" + limit;
        public static readonly string chaineTechniqueMoinsGrand = limit + "TAG0006" + limit;
        public static readonly string chaineTechniqueParentheseOuvrante = limit + "PARENTHESEOUVRANTE" + limit;
        public static readonly string chaineTechniqueParentheseFermante = limit + "PARENTHESEFERMANTE" + limit;
        #endregion

    }
}
