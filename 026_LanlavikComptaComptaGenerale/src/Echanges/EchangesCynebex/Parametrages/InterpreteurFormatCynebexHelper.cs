using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
	/// <summary>
	/// Helper permettant de manipuler les lignes de vente du format Cynebex
	/// </summary>
	public static class InterpreteurFormatCynebexHelper
    {
        #region Remplir le conteneur depuis un fichier Cynebex

        /// <summary>
        /// Méthode permettant de compléter les lignes d'un conteneur de vente 
        /// en fonction d'un fichier de vente Cynebex, d'une table et d'un type donnés
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir depuis le fichier</param>
        /// <param name="nomTable">Nom de la table du conteneur à remplir</param>
        /// <param name="listeLigneCynebex">Liste des lignes Cynebex à intégrer au conteneur</param>
        /// <param name="typeLigne">Le type des lignes du fichier</param>
        public static void RemplirConteneurDepuisListeLigneCynebex(IDataTransferContainer conteneur, string nomTable, IEnumerable<string> listeLigneCynebex, TypeLigneCynebex typeLigne)
        {
            List<DescriptionChampCynebex> listeDescription = InitialiseurLigneEchangeCynebex.DefinirDescriptionLigne(typeLigne);
            RemplirConteneurDepuisListeLigneCynebex(conteneur, nomTable, listeLigneCynebex, listeDescription);
        }

        /// <summary>
		/// Méthode permettant de compléter les lignes d'un conteneur de vente 
		/// en fonction d'un fichier de vente Cynebex, d'une table et d'une description des lignes
		/// </summary>
		/// <param name="conteneur">Conteneur à remplir depuis le fichier</param>
		/// <param name="nomTable">Nom de la table du conteneur à remplir</param>
		/// <param name="listeLigneCynebex">Liste des lignes Cynebex à intégrer au conteneur</param>
		/// <param name="listeDescriptionDataRow">Description des colonnes des lignes du fichier</param>
		public static void RemplirConteneurDepuisListeLigneCynebex(IDataTransferContainer conteneur, string nomTable, IEnumerable<string> listeLigneCynebex, IEnumerable<DescriptionChampCynebex> listeDescriptionDataRow)
        {
            // Sorting by NumeroColonne once here means every line below is converted with the
            // values in column order, so the row's value order follows the column numbers rather
            // than the order the descriptions were supplied in.
            IEnumerable<DescriptionChampCynebex> listeDescriptionOrderTri = listeDescriptionDataRow.OrderBy(
                (description) =>
                {
                    return description.NumeroColonne;
                });            
            
            foreach (string ligne in listeLigneCynebex)
            {
                // No previously integrated identifiers are passed, so each row holds only the
                // values read from its own line.
                RemplirConteneurDepuisLigneCynebex(conteneur, nomTable, ligne, listeDescriptionOrderTri, null);
            }
        }

        /// <summary>
        /// Méthode permettant de compléter les lignes d'un conteneur de vente 
        /// en fonction d'un fichier de vente Cynebex, d'une table et d'une description des lignes
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir depuis le fichier</param>
        /// <param name="nomTable">Nom de la table du conteneur à remplir</param>
        /// <param name="ligneCynebex">La ligne du fichier</param>
        /// <param name="listeDescriptionDataRow">Description des colonnes des lignes du fichier</param>
        /// <param name="listeIdTechnique">Liste des identifiants des lignes du document précédemment intégrées dans le conteneur</param>
        public static void RemplirConteneurDepuisLigneCynebex(IDataTransferContainer conteneur, string nomTable, string ligneCynebex, IEnumerable<DescriptionChampCynebex> listeDescriptionDataRow, List<object> listeIdTechnique)
        {
            List<object> convertedRow = new List<object>();

            // Transférer les identifiants précédemment intégrés dans le conteneur
            if (!EnumerableHelper.IsNullOrEmpty<object>(listeIdTechnique))
            {
                // Identifiers come first in the row, ahead of the file values, so the table's
                // leading columns must be the ones these identifiers fill.
                convertedRow.AddRange(listeIdTechnique);
            }

            string[] data = ligneCynebex.Split(';');

            foreach (DescriptionChampCynebex description in listeDescriptionDataRow)
            {
                // A description whose column lies beyond the end of the split line adds nothing,
                // not even null, so short lines shift every later value left in the row passed to
                // AddRow.
                if (description.NumeroColonne >= 0 && description.NumeroColonne < data.Length)
                {
                    string valeurColonne = data[description.NumeroColonne];

                    // An empty field becomes null rather than being converted, so an empty int,
                    // date or decimal never reaches the parser.
                    if (!string.IsNullOrEmpty(valeurColonne))
                    {
                        // Suppression des caractères spéciaux
                        if (description.InfosChamp.DataType == typeof(string))
                        {
                            // Only string columns lose the ¤, { and } marks added on export; other
                            // types are converted as read.
                            valeurColonne = SupprimerCaracteresSpeciaux(valeurColonne);
                        }

                        try
                        {
                            convertedRow.Add(FormaterChaineSuivantTypeDonneeReception(valeurColonne, description.InfosChamp.DataType, description.EstFormatDateHeure));
                        }
                        catch (FormatException exception)
                        {
                            // The whole source line is put in the message so the failing record
                            // can be found in the file; the original exception stays as the inner
                            // one.
                            throw new FormatException("Problème de conversion de la ligne : \r\n" + ligneCynebex, exception);
                        }
                    }
                    else
                    {
                        convertedRow.Add(null);
                    }
                }
            }

            object[] reconstitueRow = convertedRow.ToArray();

            // Mettre à jour le conteneur
            try
            {
                conteneur.AddRow(nomTable, reconstitueRow);
            }
            catch (ConstraintException exception)
            {
                // A constraint violation on AddRow is reported as a duplicate in this table, with
                // the container's own message appended.
                throw new ConstraintException(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCynebex.ReceptionEchangeCynebexErrors.PresenceDoublon", CultureInfo.CurrentUICulture, nomTable, exception.Message));
            }
        }

        /// <summary>
        /// Méthode permettant de supprimer les caractères spéciaux pouvant être dans un fichier cynebex
        /// </summary>
        /// <remarks>
        /// les comptes chantier subsistitué dans les factures contiennent encore les caractères ASCII ¤{}
        /// Les enlever permet d'avoir les vraies valeurs des comptes chantier
        /// </remarks>
        /// <param name="chaine">La chaine à traiter</param>
        /// <returns>La chaine sans les accolades ni le caractère ¤</returns>
        private static string SupprimerCaracteresSpeciaux(string chaine)
        {
	        // Every occurrence is removed, not just the leading and trailing ones, so a ¤ or brace
	        // inside the value also disappears.
	        return new string(chaine.Where(c => c != '¤' && c != '{' && c != '}').ToArray());
        }
        #endregion

		#region Récupérer le type de ligne Cynebex
		/// <summary>
		/// Méthode permettant de retourner le type d'une ligne cynebex
		/// </summary>
		/// <param name="ligneCynebex">La ligne Cynebex dont on récupère le type </param>
		/// <returns>Le type de la ligne Cynebex passée en paramètre</returns>
		public static TypeLigneCynebex? DonnerTypeLigneCynebex(string ligneCynebex)
        {
            TypeLigneCynebex? typeLigne = null;

            // Null, empty or whitespace-only lines return null without trying to parse a type.
            if (!string.IsNullOrWhiteSpace(ligneCynebex))
            {
                // The line type is read from at most the first 7 characters, trailing spaces
                // trimmed; for example "VTE;123" gives "VTE;123" and a 3-character line is used
                // whole.
                int longueurChaine = ligneCynebex.Length < 7 ? ligneCynebex.Length : 7;

                string chaineAParser = ligneCynebex.Substring(0, longueurChaine).TrimEnd();

                typeLigne = EnumHelper.GetValueOfEnum<TypeLigneCynebex?>(chaineAParser);
            }

            return typeLigne;
        }
        #endregion

        #region Remplir le fichier Cynebex depuis un conteneur

        /// <summary>
        /// Méthode permettant de compléter la liste des lignes pour un fichier Cynebex d'une table et d'un type donnés
        /// </summary>
        /// <param name="conteneur">le conteneur sur de création des lignes</param>
        /// <param name="nomTable">la table du conteneur sur lesquelles seront crées toutes les lignes</param>
        /// <param name="typeLigne">le type des lignes créées pour le fichier</param>
        /// <returns>la liste des lignes formatées comme pour un fichier Cynebex</returns>
        public static List<string> CreerListeLigneCynebexDepuisConteneur(IDataTransferContainer conteneur, string nomTable, TypeLigneCynebex typeLigne)
        {
            List<DescriptionChampCynebex> listeDescription = InitialiseurLigneEchangeCynebex.DefinirDescriptionLigne(typeLigne);

            // The enum's data value is written as the first field of each line, so lines built
            // this way start with their type.
            return (CreerListeLigneCynebex(conteneur, nomTable, listeDescription, EnumHelper.GetDataValue<TypeLigneCynebex>(typeLigne)));
        }

        /// <summary>
        /// Méthode qui renvoi la liste des lignes au format du fichier cynebex, il faut appeler cette méthodes plusieurs fois si l'on veut mettre plusieurs types de lignes dans le fichier Cynebex final
        /// </summary>
        /// <param name="conteneur">le conteneur sur lequel on leve la liste</param>
        /// <param name="nomTable">le nom de la table du conteneur dont on récupere les valeurs</param>
        /// <param name="listeDescription">la liste de la structure des lignes</param>
        /// <returns>La liste des lignes du type demandée au format Cynebex</returns>
        public static List<string> CreerListeLigneCynebex(IDataTransferContainer conteneur, string nomTable, List<DescriptionChampCynebex> listeDescription)
        {
            return CreerListeLigneCynebex(conteneur, nomTable, listeDescription, null);
        }

        /// <summary>
        /// Méthode qui renvoi la liste des lignes au format du fichier cynebex, il faut appeler cette méthodes plusieurs fois si l'on veut mettre plusieurs types de lignes dans le fichier Cynebex final
        /// </summary>
        /// <param name="conteneur">le conteneur sur lequel on leve la liste</param>
        /// <param name="nomTable">le nom de la table du conteneur dont on récupere les valeurs</param>
        /// <param name="listeDescription">la liste de la structure des lignes</param>
        /// <param name="nomLigne">le nom de la ligne qui va etre affiché au début de la ligne</param>
        /// <returns>La liste des lignes du type demandée au format Cynebex</returns>
        public static List<string> CreerListeLigneCynebex(IDataTransferContainer conteneur, string nomTable, List<DescriptionChampCynebex> listeDescription, string nomLigne)
        {
            List<string> listeLignes = new List<string>();

            foreach (IDataTransferContainerRow dataRow in conteneur[nomTable])
            {
                listeLignes.Add(CreerLigneCynebex(dataRow, listeDescription, nomLigne).ToString());
            }

            return listeLignes;
        }

        /// <summary>
        /// Méthode qui renvoi la liste des lignes au format du fichier cynebex, il faut appeler cette méthodes plusieurs fois si l'on veut mettre plusieurs types de lignes dans le fichier Cynebex final
        /// </summary>
        /// <param name="listeDataRows">la liste de dataRow à traiter</param>
        /// <param name="listeDescriptionDataRow">la liste de la structure des lignes</param>
        /// <returns>La liste des lignes du type demandée au format Cynebex</returns>
        public static List<string> CreerListeLigneCynebex(List<IDataTransferContainerRow> listeDataRows, List<DescriptionChampCynebex> listeDescriptionDataRow)
        {
            List<string> listeLignes = new List<string>();

            foreach (IDataTransferContainerRow dataRow in listeDataRows)
            {
                listeLignes.Add(CreerLigneCynebex(dataRow, listeDescriptionDataRow).ToString());
            }

            return listeLignes;
        }

        /// <summary>
        /// Méthode qui renvoi la liste des lignes au format du fichier cynebex, il faut appeler cette méthodes plusieurs fois si l'on veut mettre plusieurs types de lignes dans le fichier Cynebex final
        /// </summary>
        /// <param name="dataRow">la liste de dataRow à traiter</param>
        /// <param name="typeLigne">le type de la ligne dont on veut extraire la structure</param>
        /// <returns>La liste des lignes du type demandée au format Cynebex</returns>
        public static string CreerLigneCynebex(IDataTransferContainerRow dataRow, TypeLigneCynebex typeLigne)
        {
            List<DescriptionChampCynebex> listeDescription = InitialiseurLigneEchangeCynebex.DefinirDescriptionLigne(typeLigne);

            string nomLigne = EnumHelper.GetDataValue<TypeLigneCynebex>(typeLigne);

            return CreerLigneCynebex(dataRow, listeDescription, nomLigne).ToString();
        }

        /// <summary>
        /// Méthode qui construit une ligne dont la structure est passée en paramètre
        /// </summary>
        /// <param name="dataRow">la dataRow à convertir</param>
        /// <param name="listeDescriptionDataRow">la structure de la ligne du fichier cynebex</param>
        /// <returns>une ligne de fichier Cynebex</returns>
        private static StringBuilder CreerLigneCynebex(IDataTransferContainerRow dataRow, List<DescriptionChampCynebex> listeDescriptionDataRow)
        {
            return CreerLigneCynebex(dataRow, listeDescriptionDataRow, null);
        }

        /// <summary>
        /// Méthode qui construit une ligne dont la structure est passée en paramètre
        /// </summary>
        /// <param name="dataRow">la dataRow à convertir</param>
        /// <param name="listeDescriptionDataRow">la structure de la ligne du fichier cynebex</param>
        /// <param name="nomLigne">le nom de la ligne qui va etre affiché au début de la ligne</param>
        /// <returns>une ligne de fichier Cynebex</returns>
        private static StringBuilder CreerLigneCynebex(IDataTransferContainerRow dataRow, List<DescriptionChampCynebex> listeDescriptionDataRow, string nomLigne)
        {
            StringBuilder ligneCynebex = new StringBuilder();

            // GESTION LIGNE
            if (!nomLigne.IsNullOrEmpty<char>())
            {
                ligneCynebex.Append(nomLigne);
                ligneCynebex.Append(';');
            }

            // GESTION COLONNES
            foreach (DescriptionChampCynebex descriptionPoste in listeDescriptionDataRow.OrderBy(
                (description) =>
                {
                    return description.NumeroColonne;
                }))
            {
                // Descriptions with a negative column number are skipped on import and never written
                // on export.
                if (descriptionPoste.NumeroColonne >= 0)
                {
                    string donneeACompleter;

                    // A missing column or a value that prints as empty gives an empty field, so
                    // the separator is still written and later columns keep their position.
                    if (!dataRow.ExistsColumn(descriptionPoste.InfosChamp.ColumnName) || string.IsNullOrEmpty(dataRow[descriptionPoste.InfosChamp.ColumnName].ToString()))
                    {
                        donneeACompleter = string.Empty;
                    }
                    else if (descriptionPoste.InfosChamp.DataType == typeof(DateTime))
                    {
                        DateTime? donneeDate = dataRow[descriptionPoste.InfosChamp.ColumnName] as DateTime?;

                        if (donneeDate.HasValue)
                        {
                            // Dates are always written with 17 digits, day first, down to
                            // milliseconds; for example 5 March 2024 14:07:09.250 gives
                            // "05032024140709250". Date-only fields later keep the first 8 digits.
                            donneeACompleter = donneeDate.Value.ToString("ddMMyyyyHHmmssfff", CultureInfo.CurrentCulture);
                        }
                        else
                        {
                            donneeACompleter = string.Empty;
                        }
                    }
                    else
                    {
                        // Invariant culture keeps the decimal point as '.', which the double and
                        // decimal conversions below expect.
                        donneeACompleter = string.Format(CultureInfo.InvariantCulture, "{0}", dataRow[descriptionPoste.InfosChamp.ColumnName]);
                    }

                    ligneCynebex = CompleterDansLigneCynebex(ligneCynebex, donneeACompleter, descriptionPoste.InfosChamp.DataType, descriptionPoste.EstIdentifiant, descriptionPoste.EstFormatDateHeure);
                }
            }

            return ligneCynebex;
        }

        /// <summary>
        /// Méthode qui complete une ligne dans le format du fichier cynebex
        /// </summary>
        /// <param name="ligne">La ligne courante</param>
        /// <param name="valeurAAjouter">la valeur que l'on souhaite ajouter a la ligne</param>
        /// <param name="descriptionChamp">la description du champ</param>
        /// <returns>La ligne avec laligne mise a jour en fonction du paramètre</returns>
        public static StringBuilder CompleterDansLigneCynebex(StringBuilder ligne, string valeurAAjouter, DescriptionChampCynebex descriptionChamp)
        {
            return CompleterDansLigneCynebex(ligne, valeurAAjouter, descriptionChamp.InfosChamp.DataType, descriptionChamp.EstIdentifiant, descriptionChamp.EstFormatDateHeure);
        }

        /// <summary>
        /// Méthode qui complete une ligne dans le format du fichier cynebex
        /// </summary>
        /// <param name="ligne">La ligne courante</param>
        /// <param name="valeurAAjouter">la valeur que l'on souhaite ajouter a la ligne</param>
        /// <param name="dataType">le type de la description du champ a completer</param>
        /// <param name="estIdentifiant">si Vrai, ajoute un caractère avant et/ou après le champ spécifié dans la colonne description</param>
        /// <param name="estFormatDateHeure">Vrai si le champ est de type datatime et doit être exporté au format datetime</param>
        /// <returns>La ligne avec laligne mise a jour en fonction du paramètre</returns>
        private static StringBuilder CompleterDansLigneCynebex(StringBuilder ligne, string valeurAAjouter, Type dataType, bool estIdentifiant, bool estFormatDateHeure)
        {
            if (!valeurAAjouter.IsNullOrEmpty<char>())
            {
                // Gestion du champ devant affitcher un identifiant
                valeurAAjouter = FormaterChaineSuivantTypeDonnee(valeurAAjouter, dataType, estIdentifiant, estFormatDateHeure);
            }
            else
            {
                valeurAAjouter = "";
            }

            // Every field, the last included, ends with ';', so a line always ends with the
            // separator.
            valeurAAjouter = valeurAAjouter + ";";

            ligne.Append(valeurAAjouter);

            return ligne;
        }

        /// <summary>
        /// Méthode permettant de formater une chaine par rapport au type de donnée et selon l'ajout eventuel d'identifiant
        /// </summary>
        /// <param name="donnee">la donnée que l'on souhaite formater</param>
        /// <param name="type">le type de donnée</param>
        /// <param name="estIdentifiant">si Vrai, ajoute un caractère avant et/ou après le champ spécifié dans la colonne description</param>
        /// <param name="estFormatDateHeure">Vrai si le champ est de type datatime et doit être exporté au format datetime</param>
        /// <returns>la chaine formatée en fonction du paramètre</returns>
        private static string FormaterChaineSuivantTypeDonnee(string donnee, Type type, bool estIdentifiant, bool estFormatDateHeure)
        {
            // Gestion du champ devant affitcher un identifiant
            if (estIdentifiant)
            {
                // The braces are added before the type formatting, so an identifier of type string
                // ends up as "¤{value}¤" and a date identifier loses its closing brace when cut to
                // 8 characters.
                donnee = FormaterIdentifiant(donnee);
            }

            string donneeFormatee;

            if (type == typeof(DateTime))
            {
                if (estFormatDateHeure)
                {
                    donneeFormatee = donnee;
                }
                else
                {
                    // Keeps the ddMMyyyy part of the 17-digit date written above; this needs at
                    // least 8 characters.
                    donneeFormatee = donnee.Substring(0, 8);
                }
            }
            else if (type == typeof(bool))
            {
                // Only the exact text "False" gives "0"; any other value, including "false", gives
                // "1".
                donneeFormatee = donnee.Equals("False", StringComparison.Ordinal) ? "0" : "1";
            }
            else if (type == typeof(int))
            {
                donneeFormatee = string.IsNullOrEmpty(donnee) ? "" : donnee;
            }
            else if (type == typeof(double))
            {
                // Amounts always have two decimals with a '.' separator, rounded by the format;
                // for example 12.5 gives "12.50" and 3.456 gives "3.46".
                donneeFormatee = string.IsNullOrEmpty(donnee) ? "" : string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Convert.ToDouble(donnee, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(decimal))
            {
                donneeFormatee = string.IsNullOrEmpty(donnee) ? "" : string.Format(CultureInfo.InvariantCulture, "{0:0.00}", Convert.ToDecimal(donnee, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(string))
            {
                donneeFormatee = FormaterString(donnee);
            }
            else
            {
                donneeFormatee = donnee;
            }

            return donneeFormatee;
        }

        /// <summary>
        /// Méthode qui formeate une chaine de caractère au format XXX en ajoutant un caractère avant et un 
        /// après le champs spécifié dans la colonne sildurée
        /// </summary>
        /// <param name="chaine">la chaine a formater</param>
        /// <returns>la chaine formater avec ses caractères supplémentaires</returns>
        private static string FormaterString(string chaine)
        {
            // A ¤ inside the value is turned into a space so it cannot be taken for the closing
            // delimiter.
            return string.Format(CultureInfo.CurrentCulture, "¤{0}¤", chaine.Replace('¤', ' '));
        }

        /// <summary>
        /// Méthode qui formeate une chaine de caractère en ajoutant un caractère (ID) avant et un après le champs spécifié dans la colonne identifiant
        /// </summary>
        /// <param name="chaine">la chaine a formater</param>
        /// <returns>la chaine formater avec ses caractères supplémentaires</returns>
        private static string FormaterIdentifiant(string chaine)
        {
            // The doubled braces produce literal braces; for example "A12" gives "{A12}".
            return string.Format(CultureInfo.CurrentCulture, "{{{0}}}", chaine);
        }

		#endregion

		/// <summary>
        /// Méthode permettant de formater une chaine par rapport au type de donnée et selon l'ajout eventuel d'identifiant
        /// </summary>
        /// <param name="donnee">la donnée que l'on souhaite formater</param>
        /// <param name="type">le type de donnée</param>
        /// <param name="estFormatDateHeure">Vrai si le champ est de type datatime et doit être exporté au format datetime</param>
        /// <returns>la chaine formatée en fonction du paramètre</returns>
        public static object FormaterChaineSuivantTypeDonneeReception(string donnee, Type type, bool estFormatDateHeure)
        {
            object donneeFormatee = null;

            if (type == typeof(DateTime))
            {
                if (estFormatDateHeure)
                {
                    // With the date-time flag, only lengths 8, 14 and 17 are understood; any other
                    // length leaves the value null.
                    if (donnee.Length == 8)
                    {
                        // The layout is ddMMyyyy; for example "05032024" gives 5 March 2024.
                        donneeFormatee = new DateTime(Convert.ToInt16(donnee.Substring(4, 4), CultureInfo.InvariantCulture), Convert.ToInt16(donnee.Substring(2, 2), CultureInfo.InvariantCulture), Convert.ToInt16(donnee.Substring(0, 2), CultureInfo.InvariantCulture));

                    }
                    if (donnee.Length == 14)
                    {
                        donneeFormatee = new DateTime(Convert.ToInt16(donnee.Substring(4, 4), CultureInfo.InvariantCulture), 
                                                        Convert.ToInt16(donnee.Substring(2, 2), CultureInfo.InvariantCulture), 
                                                        Convert.ToInt16(donnee.Substring(0, 2), CultureInfo.InvariantCulture), 
                                                        Convert.ToInt16(donnee.Substring(8, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(10, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(12, 2), CultureInfo.InvariantCulture));
                    }
                    if (donnee.Length == 17)
                    {
                        // The 17-character layout matches what export writes: ddMMyyyyHHmmssfff,
                        // the last three digits being milliseconds.
                        donneeFormatee = new DateTime(
                                                        Convert.ToInt16(donnee.Substring(4, 4), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(2, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(0, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(8, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(10, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(12, 2), CultureInfo.InvariantCulture),
                                                        Convert.ToInt16(donnee.Substring(14, 3), CultureInfo.InvariantCulture));
                    }
                }
                else
                {
                    // Without the date-time flag only the first 8 characters are read, so a longer
                    // value loses its time part.
                    donneeFormatee = new DateTime(Convert.ToInt16(donnee.Substring(4, 4), CultureInfo.InvariantCulture), Convert.ToInt16(donnee.Substring(2, 2), CultureInfo.InvariantCulture), Convert.ToInt16(donnee.Substring(0, 2), CultureInfo.InvariantCulture));
                }
            }
            else if (type == typeof(bool))
            {
                // Only "0" reads as false; any other non-empty value reads as true.
                donneeFormatee = Convert.ToBoolean(donnee.Equals("0", StringComparison.Ordinal) ? "false" : "true", CultureInfo.InvariantCulture);
            }
            else if (type == typeof(int))
            {
                if (string.IsNullOrEmpty(donnee))
                {
                    donneeFormatee = null;
                }
                else
                {
                    donneeFormatee = Convert.ToInt32(donnee, CultureInfo.InvariantCulture);
                }
            }
            else if (type == typeof(Guid))
            {
                // The file value of a Guid column is ignored and Guid.Empty is always stored.
                donneeFormatee = Guid.Empty;
            }
            else if (type == typeof(decimal))
            {
                decimal decimalOutPut;

                // This parse uses the invariant culture, matching the format used on export.
                if (decimal.TryParse(donnee, NumberStyles.Number, CultureInfo.InvariantCulture, out decimalOutPut))
                {
                    donneeFormatee = decimalOutPut;
                }
                else
                {
                    // When the text is not a decimal it is returned as a string, so the row
                    // receives a string for a decimal column.
                    donneeFormatee = donnee;
                }
            }
            else
            {
                donneeFormatee = donnee;
            }

            return donneeFormatee;
        }


	}
}
