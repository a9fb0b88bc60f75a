using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Lanlavik.Compta.Common.MigrationBase;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe regroupant des fonctionnalités et constantes générales.
    /// </summary>
    public static class GeneralesRules
    {
        #region CONSTANTES

        /// <summary>
        /// Contient le nombre d'element par paquet dans le cas de l'excution multithread.
        /// </summary>
        public static readonly int NombreElementParPaquet = 500;

        /// <summary>
        /// Contient le nombre d'element avant la demande de question.
        /// Qui sera traduit par un message d'attente.
        /// </summary>
        public static readonly int NombreLimitePourQuestion = 500;

        /// <summary>
        /// Taille Max d'un champ de type texte long.
        /// </summary>
        public static readonly short ChampTexteLongueurMaximale = 2000;

        /// <summary>
        /// Longueur minimum pour les champs partie enriere d'un monétaire.
        /// </summary>
        public static readonly short PartieEntiereLongueurMinimale = 1;

        /// <summary>
        /// Longueur maximum pour les champs partie enriere d'un monétaire.
        /// </summary>
        public static readonly short PartieEntiereLongueurMaximale = 10;

        /// <summary>
        /// Longueur minimum pour les champs partie decimale d'un monétaire.
        /// </summary>
        public static readonly short PartieDecimaleLongueurMinimale = 0;

        /// <summary>
        /// Longueur maximum pour les champs partie decimale d'un monétaire.
        /// </summary>
        public static readonly short PartieDecimaleLongueurMaximale = 10;

        /// <summary>
        /// Format d'affichage d'un monétaire.
        /// </summary>
        public static readonly string FormatMonetaire = "10.2";

        /// <summary>
        /// Format d'affichage d'un Typecompte.
        /// </summary>
        public static readonly string FormatTypeCompte = "10";

        /// <summary>
        /// Format d'affichage d'un texte enrichi.
        /// </summary>
        public static readonly int FormatTexteEnrichi = 100000;

        /// <summary>
        /// Code du paramétrage type Agricole.
        /// </summary>
        public static readonly string ParametrageTypeAgricole = "AGRICOLE";

        /// <summary>
        /// Date minimum que l'on peut saisir dans un millésime.
        /// </summary>
        public static readonly short MillesimeAnneeMin = 1900;

        /// <summary>
        /// Nombre de character max que l'on peut saisir dans un millésime.
        /// </summary>
        public static readonly short MillesimeAnneeCaractereMax = 4;

        /// <summary>
        /// long time out Sql etendue.
        /// </summary>
        public static readonly int TimeOutSqlEtendu = ComptaRules.TIMEOUT20MIN;

        /// <summary>
        /// prefixe des codes dossiers standard.
        /// </summary>
        public static readonly string PrefixeSTD = "STD";

        /// <summary>
        /// prefixe des codes dossiers perso.
        /// </summary>
        public static readonly string PrefixeDOM = "DOM";
        #endregion
        /// <summary>
        /// Zero (DateTime.MinValue) until DateMin is first read; it is filled in lazily.
        /// </summary>
        private static DateTime _dateMin;

        /// <summary>
        /// Permet de retourner une date DateTime.MinValue en une date DateTime.MinValue +1jour.
        /// et AVEC DECLCAGE FALSE retourne dateentrée
        /// ex: 01/01/0001 -> 02/01/0001 eg: residue sql 1753'.
        /// </summary>
        /// <param name="date">Date à traiter.</param>
        /// <param name="avecDecallageJour">Paramêtre de fonction est à FALSE par défaut.</param>
        /// <returns>Une DateTime décallé d'une journée.</returns>
        public static DateTime ObtenirDateDepuisChampEnBase(DateTime date, bool avecDecallageJour)
        {
            // The SQL minimum date read from the database means "no date". It becomes DateMin with
            // the day offset, or DateTime.MinValue without it.
            if (DateHelper.IsEqualTo(date, DateHelper.SqlMinValue))
            {
                return avecDecallageJour ? GeneralesRules.DateMin : DateTime.MinValue;
            }

            return date;
        }

        /// <summary>
        /// Permet de retourner une date DateTime.MinValue en une date DateTime.MinValue +1jour.
        /// et AVEC DECLCAGE FALSE retourne dateentrée
        /// ex: 01/01/0001 -> 02/01/0001 eg: residue sql 1753'.
        /// </summary>
        /// <param name="date">Date à traiter.</param>
        /// <param name="avecDecallageJour">Paramêtre de fonction est à FALSE par défaut.</param>
        /// <returns>Une DateTime décallé d'une journée.</returns>
        public static DateTime? ObtenirDateDepuisChampEnBase(DateTime? date, bool avecDecallageJour)
        {
            if (date.HasValue)
            {
                return ObtenirDateDepuisChampEnBase(date.Value, avecDecallageJour);
            }

            return null;
        }

        /// <summary>
        /// Obtient la date minimum du regime.
        /// </summary>
        public static DateTime DateMin
        {
            get
            {
                // The value is computed on first read, giving DateTime.MinValue plus one day, i.e.
                // 02/01/0001.
                if (DateHelper.IsEqualTo(_dateMin, new DateTime()))
                {
                    _dateMin = new DateTime().AddDays(1);
                }

                return _dateMin;
            }
        }

        /// <summary>
        /// Méthode pour obtenir la version actuelle du schéma de Comptabilité Générale PROGICIEL.
        /// </summary>
        /// <returns>Version actuelle du schéma de CO.</returns>
        public static Version ObtenirVersionSchemaCOPROFI()
        {
            return MigrationBaseHelper.DonnerVersionAttendueSchemaCompta(MigrationBaseHelper.DonnerVersionMinimumReference(), "COPROFI");
        }

        /// <summary>
        /// Concatene un item puis une liste d'items.
        /// </summary>
        /// <typeparam name="T">Le type des items à concaténer.</typeparam>
        /// <param name="item">Item à concaténer.</param>
        /// <param name="listeItem">Liste d'item à concaténer.</param>
        /// <returns>Liste d'item contenant l'item puis la liste passée en paramètre.</returns>
        public static List<T> ConcatenerItemPuisListeItem<T>(T item, List<T> listeItem)
        {
            // The item always comes first and is added even when it is null. A null or empty list
            // yields a one-element result.
            var listeResultat = new List<T>();
            listeResultat.Add(item);

            if (listeItem != null && listeItem.Count > 0)
            {
                listeResultat.AddRange(listeItem);
            }

            return listeResultat;
        }

        /// <summary>
        /// Verifie la chaine commence par un prefixe standard ou domaine.
        /// </summary>
        /// <param name="chaineATester">The chaine a tester.</param>
        /// <returns>bool.</returns>
        public static bool VerifierCommenceParPrefixePerimetre(string chaineATester)
        {
            // Matches only when the prefix is followed by a hyphen and sits at the very start,
            // case-sensitive. For example, "STD-A" matches but "std-A" and "STDA" do not. The
            // regex call is bounded by a timeout.
            return Regex.IsMatch(chaineATester, $"^({PrefixeSTD}|{PrefixeDOM})-", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
        }
    }
}
