using System;
using System.Linq;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Règles sur les échanges Entrée / Sortie de l'accounting
    /// </summary>
    /// <history>
    /// Cf history CVS
    /// </history>
    public static class InterpreteurEchangesRules
    {
        public static Guid? DonnerValeurColonneGuid()
        {
            return Guid.Empty;
        }

        #region Méthodes statiques utiles pour les interpreteurs comme par exemple : InterpreteurRecevoirClassificationEchanges

        /// <summary>
        /// Uppercasing happens here, after DonnerValeurColonneEnChaine has trimmed the identifier;
        /// a blank field gives null.
        /// </summary>
        public static string DonnerValeurColonneString(string ligneCOFTW, DescriptionChampCOFTW colonne)
        {
            string maValeurColonne = null;
            string valeurStr = DonnerValeurColonneEnChaine(ligneCOFTW, colonne);
            if (!String.IsNullOrWhiteSpace(valeurStr))
            {
                try
                {
                    // champ Identifiant fonctionnel
                    if (colonne.EstIdentifiantFonctionnel)
                    {
                        // identifiant fonctionnel en majuscule
                        maValeurColonne = valeurStr.ToUpperInvariant();
                    }
                    else
                    {
                        maValeurColonne = valeurStr;
                    }
                }
                catch (FormatException ex)
                {
                    throw new FormatException(String.Concat("Problème de conversion de la ligne : \r\n", ligneCOFTW), ex);
                }
            }
            return maValeurColonne;
        }

        public static bool? DonnerValeurColonneBool(string ligneCOFTW, DescriptionChampCOFTW colonne)
        {
            return DonnerValeurColonneBool(ligneCOFTW, colonne, null);
        }
        public static bool? DonnerValeurColonneBool(string ligneCOFTW, DescriptionChampCOFTW colonne, bool? valeurParDefaut)
        {
            bool? maValeurColonne = null;
            string valeurStr = DonnerValeurColonneEnChaine(ligneCOFTW, colonne);
            if (!String.IsNullOrWhiteSpace(valeurStr))
            {
                try
                {
                    // on caste de la chaine à l'entier puis on cast de l'entier au booléen
                    // cela permet de tenir compte de la configuration : à 0 -> false, tout le reste (y compris -1 -> true)
                    maValeurColonne = Convert.ToBoolean(valeurStr.Equals("0") ? "false" : "true", CultureInfo.InvariantCulture);
                }
                catch (FormatException ex)
                {
                    throw new FormatException(String.Concat("Problème de conversion de la ligne : \r\n", ligneCOFTW), ex);
                }
            }
            // The default only replaces a blank or missing field; a field holding a value never
            // falls back.
            if (!maValeurColonne.HasValue && valeurParDefaut.HasValue)
                maValeurColonne = valeurParDefaut.Value;
            return maValeurColonne;
        }

        public static DateTime? DonnerValeurColonneDate(string ligneCOFTW, DescriptionChampCOFTW colonne)
        {
            return DonnerValeurColonneDate(ligneCOFTW, colonne, null);
        }
        public static DateTime? DonnerValeurColonneDate(string ligneCOFTW, DescriptionChampCOFTW colonne, DateTime? valeurParDefaut)
        {
            DateTime? maValeurColonne = null;
            string valeurStr = DonnerValeurColonneEnChaine(ligneCOFTW, colonne);
            // A non-blank value that is not exactly 8 characters gives null (or the default)
            // without an exception.
            if (!String.IsNullOrWhiteSpace(valeurStr) && valeurStr.Length == 8)
            {



                try
                {

                 // Field layout is day-month-year, swapped to month/day/year for the invariant
                 // culture; e.g. "31122023" becomes "12/31/2023", so 31 December 2023.
                 maValeurColonne = Convert.ToDateTime(String.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", valeurStr.Substring(2, 2), valeurStr.Substring(0, 2), valeurStr.Substring(4, 4)), CultureInfo.InvariantCulture);

                 // A date that parses but falls outside what SqlDateTimeValidate accepts gives
                 // null, not an error, so valeurParDefaut may take its place.
                 if (maValeurColonne != null && !Lanlavik.DateHelper.SqlDateTimeValidate(maValeurColonne.Value))
                 {
                     maValeurColonne = null;
                 }

                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentOutOfRangeException)
                {
                    throw new FormatException(String.Concat("Problème de conversion de la ligne : \r\n", ligneCOFTW), ex);
                }
            }
            if (!maValeurColonne.HasValue && valeurParDefaut.HasValue)
                maValeurColonne = valeurParDefaut.Value;
            return maValeurColonne;
        }

        /// <summary>
        /// Unlike the other readers there is no default value; a blank field always gives null.
        /// </summary>
        public static decimal? DonnerValeurColonneDecimal(string ligneCOFTW, DescriptionChampCOFTW colonne)
        {
            decimal? maValeurColonne = null;
            string valeurStr = DonnerValeurColonneEnChaine(ligneCOFTW, colonne);
            if (!String.IsNullOrWhiteSpace(valeurStr))
            {
                try
                {
                    //Remplacer , par . pour la conversion en decimal
                    valeurStr = valeurStr.Replace(',', '.');
                    // Thousands spaces are removed after the comma swap; e.g. "1 234,56" becomes
                    // "1234.56".
                    valeurStr = valeurStr.Replace(" ", "");
                    // Essaie de parser la valeur en décimal
                    if (decimal.TryParse(valeurStr, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal resultat))
                    {
                        maValeurColonne = resultat;
                    }
                    else
                    {
                        // Une erreur s'est produite lors du parsing
                        maValeurColonne = Convert.ToDecimal(valeurStr, CultureInfo.InvariantCulture);
                    }
                }
                catch (FormatException ex)
                {
                    throw new FormatException(String.Concat("Problème de conversion de la ligne : \r\n", ligneCOFTW), ex);
                }
            }
            return maValeurColonne;
        }

        public static int? DonnerValeurColonneInt(string ligneCOFTW, DescriptionChampCOFTW colonne)
        {
            return DonnerValeurColonneInt(ligneCOFTW, colonne, null);
        }
        public static int? DonnerValeurColonneInt(string ligneCOFTW, DescriptionChampCOFTW colonne, int? valeurParDefaut)
        {
            int? maValeurColonne = null;
            // These instances exist only to read the column names being compared below.
            EchangeCOFTWCompte compteCOFTW = new EchangeCOFTWCompte();
            int intparsed;
            EchangeCOFTWEcriture inst = new EchangeCOFTWEcriture();
            string valeurStr = DonnerValeurColonneEnChaine(ligneCOFTW, colonne);
            if (!String.IsNullOrWhiteSpace(valeurStr))
            {
                try
                {
                    // IndicateurEcheanceFinMois peut être vide = 0 = pas de suivi
                    // si vide '(espace) remplacera par 0
                    if (String.Equals(colonne.InfosChamp.ColumnName, compteCOFTW.IndicateurEcheanceFinMois.InfosChamp.ColumnName, StringComparison.OrdinalIgnoreCase))
                    {

                        if (int.TryParse(valeurStr, out intparsed))
                        {
                            maValeurColonne = intparsed;
                        }
                        else
                        {
                            maValeurColonne = 0;
                        }


                    }
                    else if(String.Equals(colonne.InfosChamp.ColumnName, inst.NoOrdre.InfosChamp.ColumnName, StringComparison.OrdinalIgnoreCase)) {
                        // si c'est un string on remplace le vide par 0 pour ne pas avoir une erreur..  la valeur '0' sera générée par l'AP
                        if (int.TryParse(valeurStr, out intparsed))
                        {
                            maValeurColonne = intparsed;
                        } else {
                            maValeurColonne = 0;
                        }

                    }
                    else
                    {
                        // An out-of-range value raises OverflowException, which the catch below
                        // does not turn into a line error.
                        maValeurColonne = Convert.ToInt32(valeurStr, CultureInfo.InvariantCulture);
                    }
                }
                catch (FormatException ex)
                {
                    throw new FormatException(String.Concat("Problème de conversion de la ligne : \r\n", ligneCOFTW), ex);
                }
            }
            if (!maValeurColonne.HasValue && valeurParDefaut.HasValue)
                maValeurColonne = valeurParDefaut.Value;
            return maValeurColonne;
        }

        /// <summary>
        /// Returns null when IndiceDeDepart is negative, when a fixed-width field ends past the
        /// line or a variable-width one starts past it, or when the cut is blank, so callers
        /// treat a truncated line and an empty field the same way.
        /// </summary>
        public static string DonnerValeurColonneEnChaine(string ligneCOFTW, DescriptionChampCOFTW colonne)
        {
            string maValeurColonne = null;
            if (colonne.IndiceDeDepart >= 0)
            {
                // Variable pour stocker la truncature erronée de fichier d'import.
                // Si la longueur dépasse ou les postions de départ dépasse, affiche la messge d'erreur
                if ((colonne.LongueurVariable && colonne.IndiceDeDepart <= ligneCOFTW.Length) || (colonne.IndiceDeDepart + colonne.Longueur) <= ligneCOFTW.Length)
                {
                    // s'il s'agit d'une colonne variable on peut avoir "IndiceDeDepart + Longueur > utile.Length" lorsqu'il s'agit de la dernière colonne
                    if (colonne.LongueurVariable == true && (colonne.IndiceDeDepart + colonne.Longueur) > ligneCOFTW.Length)
                    {
                        maValeurColonne = ligneCOFTW.Substring(colonne.IndiceDeDepart, ligneCOFTW.Length - colonne.IndiceDeDepart);
                    }
                    else
                    {
                        maValeurColonne = ligneCOFTW.Substring(colonne.IndiceDeDepart, colonne.Longueur);
                    }

                    if (!String.IsNullOrWhiteSpace(maValeurColonne))
                    {
                        // champ Identifiant fonctionnel
                        if (colonne.EstIdentifiantFonctionnel)
                        {
                            // identifiant fonctionnel suppression des blancs en debut & fin
                            maValeurColonne = maValeurColonne.Trim();
                        }
                        else
                        {
                            // SupprimerEspace défini et true (true par défaut)
                            if (colonne.SupprimerEspace.HasValue)
                            {
                                if (colonne.SupprimerEspace.Value)
                                {
                                    maValeurColonne = SupprimerEspacesInutilesReception(maValeurColonne, colonne.AlignementGauche);
                                }
                            }
                        }
                    }
                }
            }
            return maValeurColonne;
        }


        /// <summary>
        /// Only the space character is removed, not tabs; left-aligned fields lose trailing
        /// padding, right-aligned lose leading padding, and an unknown alignment loses both.
        /// </summary>
        private static string SupprimerEspacesInutilesReception(string donnee, bool? alignementGauche)
        {
            char[] characters = { ' ' };
            // Si l'alignement gauche est défini
            if (alignementGauche.HasValue)
            {
                // Si l'alignement gauche est à true
                if (alignementGauche.Value)
                {
                    // On supprime les espaces à droite
                    return donnee.TrimEnd(characters);
                }
                else
                {
                    // On supprime les espaces à gauche
                    return donnee.TrimStart(characters);
                }
            }
            else
            {
                // On supprime des deux côtés, les espaces
                return donnee.TrimEnd(characters).TrimStart(characters);
            }
        }

        #endregion
    }
}
