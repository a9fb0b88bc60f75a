namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
    {
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Helper du composant "InterpreteurFormatCOFTW"
    /// </summary>
    public static class InterpreteurFormatCOFTWHelper
        {
        /// <summary>
        /// Crée une liste de String qui recense les lignes COFTW créées à partir d'un conteneur de données, d'une table de données à parser et d'un
        /// type de lignes Echeance
        /// </summary>
        /// <param name="conteneur">Conteneur qui centralise toutes les informations de la table renseignées ainsi que le résultat du cloturage</param>
        /// <param name="nomTable">Nom de la table de données possédant les informations à parser au format COFTW</param>
        /// <param name="typeLigne">Le type d'échéance (EnCours, Soldées ...)</param>
        /// <returns>
        /// La <see cref="List{String}" /> représentant la liste de ligne crée à partir du conteneur de données
        /// </returns>
        public static List<string> CreerListeLigneCOFTW(IDataTransferContainer conteneur, string nomTable, TypeLigneCOFTW typeLigne)
            {
            List<DescriptionChampCOFTW> listeDescriptionLigne = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(typeLigne);
            return CreerListeLigneCOFTW(conteneur, nomTable, listeDescriptionLigne, typeLigne.GetDataValue());
            }

        /// <summary>
        /// Crée une liste de String qui recense les lignes COFTW créées à partir d'un conteneur de données, d'une table de données à parser et d'un
        /// composition de lignes descriptive.
        /// </summary>
        /// <param name="conteneur">Conteneur qui centralise toutes les informations de la table renseignées ainsi que le résultat du cloturage</param>
        /// <param name="nomTable">Nom de la table de données possédant les informations à parser au format COFTW</param>
        /// <param name="listeDescription">La liste des champs à parser au format COFTW avec ses indications de format et ses positions</param>
        /// <returns>
        /// La <see cref="List{String}" /> représentant la liste de ligne crée à partir du conteneur de données
        /// </returns>
        public static List<string> CreerListeLigneCOFTW(IDataTransferContainer conteneur, string nomTable, List<DescriptionChampCOFTW> listeDescription)
            {
            return CreerListeLigneCOFTW(conteneur, nomTable, listeDescription, null);
            }

        /// <summary>
        /// Crée une liste de String qui recense les lignes COFTW créées à partir d'un conteneur de données, d'une table de données à parser et d'un
        /// composition de lignes descriptive.
        /// </summary>
        /// <param name="conteneur">Conteneur qui centralise toutes les informations de la table renseignées ainsi que le résultat du cloturage</param>
        /// <param name="nomTable">Nom de la table de données possédant les informations à parser au format COFTW</param>
        /// <param name="listeDescription">La liste des champs à parser au format COFTW avec ses indications de format et ses positions</param>
        /// <param name="nomLigne">Le nom de la ligne à ajouter pour l'entete</param>
        /// <returns>
        /// La <see cref="List{String}" /> représentant la liste de ligne crée à partir du conteneur de données
        /// </returns>
        public static List<string> CreerListeLigneCOFTW(IDataTransferContainer conteneur, string nomTable, List<DescriptionChampCOFTW> listeDescription, string nomLigne)
            {
            List<string> listeLigneCOFTW = new List<string>();
            foreach (IDataTransferContainerRow dataRow in conteneur[nomTable])
                {
                StringBuilder result = CreerLigneCOFTW(dataRow, listeDescription, nomLigne);
                listeLigneCOFTW.Add(result.ToString());
                }

            return listeLigneCOFTW;
            }

        /// <summary>
        /// Crée une liste de string qui recense les Lignes COFTW créees à partir d'une liste de 'datarows' et d'une liste de champs a récupérer de
        /// ces mêmes 'dataRows'
        /// </summary>
        /// <param name="listeDataRows">Liste des lignes de données contenues dans les tables</param>
        /// <param name="listeDescriptionDataRow">Liste des descriptions des champs à parser au format COFTW</param>
        /// <returns>
        /// La <see cref="List{String}" /> représentant la liste de ligne crée à partir du conteneur de données
        /// </returns>
        public static List<String> CreerListeLigneCOFTW(List<IDataTransferContainerRow> listeDataRows, List<DescriptionChampCOFTW> listeDescriptionDataRow)
            {
            List<string> listeLigneCOFTW = new List<string>();
            foreach (IDataTransferContainerRow dataRow in listeDataRows)
                {
                StringBuilder result = CreerLigneCOFTW(dataRow, listeDescriptionDataRow);
                listeLigneCOFTW.Add(result.ToString());
                }

            return listeLigneCOFTW;
            }

        /// <summary>
        /// Retourne une ligne COFTW suivant la <paramref name="dataRow" /> indiquée en <paramref name="typeLigne" />
        /// </summary>
        /// <param name="dataRow">Ligne de données</param>
        /// <param name="typeLigne">Le type de ligne COFTW à réaliser</param>
        public static string CreerLigneCOFTW(IDataTransferContainerRow dataRow, TypeLigneCOFTW typeLigne)
            {
            List<DescriptionChampCOFTW> listeDescription = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(typeLigne);

            return CreerLigneCOFTW(dataRow, listeDescription, typeLigne.GetDataValue()).ToString();
            }

        /// <summary>
        /// Crée une ligne au format COFTW avec les informations provenant de la <paramref name="dataRow" /> en suivant la description
        /// <paramref name="listeDescriptionDataRow" />
        /// </summary>
        /// <param name="dataRow">Ligne de données</param>
        /// <param name="listeDescriptionDataRow">Liste descriptif des offsets à réaliser dans la ligne</param>
        /// <returns>
        /// La <see cref="StringBuilder" /> représentant la ligne COFTW en cours de création
        /// </returns>
        private static StringBuilder CreerLigneCOFTW(IDataTransferContainerRow dataRow, List<DescriptionChampCOFTW> listeDescriptionDataRow)
            {
            return CreerLigneCOFTW(dataRow, listeDescriptionDataRow, null);
            }

        /// <summary>
        /// Crée une ligne au format COFTW avec les informations provenant de la <paramref name="dataRow" /> en suivant la description
        /// <paramref name="listeDescriptionDataRow" />
        /// </summary>
        /// <param name="dataRow">Ligne de données</param>
        /// <param name="listeDescriptionDataRow">Liste descriptif des offsets à réaliser dans la ligne</param>
        /// <param name="nomLigne">Le nom de la ligne à ajouter pour l'entete</param>
        /// <returns>
        /// La <see cref="StringBuilder" /> représentant la ligne COFTW en cours de création
        /// </returns>
        private static StringBuilder CreerLigneCOFTW(IDataTransferContainerRow dataRow, List<DescriptionChampCOFTW> listeDescriptionDataRow, string nomLigne)
            {
            StringBuilder ligneFromDatarow = new StringBuilder();

            if (!nomLigne.IsNullOrEmpty())
                {
                // The line type code fills a fixed 6-character left-aligned header ahead of the
                // described fields, matching the 6 characters that DonnerTypeLigneCOFTW reads
                // back.
                ligneFromDatarow = CompleterDansLigneCOFTW(ligneFromDatarow, nomLigne, 6, 0, true, typeof(string), false);
                }

            // Fields are written in ascending start index and appended one after another, so the
            // line layout depends on this order and on the lengths rather than on the start index
            // value itself. A gap between two fields produces no filler.
            foreach (DescriptionChampCOFTW description in listeDescriptionDataRow.OrderBy((description) => description.IndiceDeDepart))
                {
                // A negative start index marks a field that is not part of the line, so it is
                // skipped both here and in CompleterDansLigneCOFTW.
                if (description.IndiceDeDepart >= 0)
                    {
                    string donneeObtenue;
                    // A missing column and a value whose ToString is empty are both treated as an
                    // empty field, which later becomes blank padding.
                    if (dataRow.ExistsColumn(description.InfosChamp.ColumnName) && !string.IsNullOrEmpty(dataRow[description.InfosChamp.ColumnName].ToString()))
                        {
                        if (description.InfosChamp.DataType == typeof(DateTime))
                            {
                            // If the stored value is not a DateTime despite the declared type, the
                            // cast yields null and the field is left empty.
                            DateTime? donneeDateTime = dataRow[description.InfosChamp.ColumnName] as DateTime?;
                            if (donneeDateTime.HasValue)
                                {
                                // Dates are always rendered with 17 digits, day first. When the
                                // field is not in date-time format,
                                // FormaterChaineSuivantTypeDonnee keeps only the first 8
                                // (ddMMyyyy).
                                donneeObtenue = donneeDateTime.Value.ToString("ddMMyyyyHHmmssfff", CultureInfo.CurrentCulture);
                                }
                            else
                                {
                                donneeObtenue = string.Empty;
                                }
                            }
                        else
                            {
                            // The invariant culture keeps decimals with a dot separator whatever
                            // the machine's culture.
                            donneeObtenue = string.Format(CultureInfo.InvariantCulture, "{0}", dataRow[description.InfosChamp.ColumnName]);
                            }
                        }
                    else
                        {
                        donneeObtenue = string.Empty;
                        }

                    ligneFromDatarow = CompleterDansLigneCOFTW(ligneFromDatarow, donneeObtenue, description.Longueur, description.IndiceDeDepart, description.AlignementGauche, description.InfosChamp.DataType, description.EstFormatDateHeure);
                    }
                }

            return ligneFromDatarow;
            }

        /// <summary>
        /// Complete le <paramref name="ligne" /> COFTW en ajoutant la <paramref name="valeurAAjouter" /> suivant les indications de la
        /// <paramref name="descriptionChamp" />
        /// </summary>
        /// <param name="ligne">Ligne COFTW destinée à être complétée</param>
        /// <param name="valeurAAjouter">Valeur à ajouter</param>
        /// <param name="descriptionChamp">Description du champ</param>
        /// <returns>
        /// La ligne COFTW mise à jour
        /// </returns>
        public static StringBuilder CompleterDansLigneCOFTW(StringBuilder ligne, string valeurAAjouter, DescriptionChampCOFTW descriptionChamp)
            {
            return CompleterDansLigneCOFTW(ligne, valeurAAjouter, descriptionChamp.Longueur, descriptionChamp.IndiceDeDepart, descriptionChamp.AlignementGauche, descriptionChamp.InfosChamp.DataType, descriptionChamp.EstFormatDateHeure);
            }

        /// <summary>
        /// Complete le {@code Ligne} COFTW en ajoutant la {@code valeurAAjouter} suivant les indications de la {@code IndiceDepart}, de la
        /// {@code longueur} et du {@code TypeChamp}
        /// </summary>
        /// <param name="ligne"> Ligne COFTW destinée à être complétée </param>
        /// <param name="valeurAAjouter"> Valeur à ajouter </param>
        /// <param name="longueur"> Longueur maximum du champs </param>
        /// <param name="indiceDepart"> Endroit où doit être inséré le champs </param>
        /// <param name="alignementGauche"> Vrai si le champs doit être remplit à gauche sinon faux </param>
        /// <param name="dataType"> type du champs à remplir </param>
        /// <param name="estFormatDateHeure"> est-ce que le champs à remplir est un format Date et heure </param>
        /// <returns>
        /// La ligne COFTW mise à jour
        /// </returns>
        private static StringBuilder CompleterDansLigneCOFTW(StringBuilder ligne, string valeurAAjouter, int longueur, int indiceDepart, bool? alignementGauche, Type dataType, bool estFormatDateHeure)
            {
            if (indiceDepart >= 0)
                {
                if (!valeurAAjouter.IsNullOrEmpty())
                    {
                    valeurAAjouter = FormaterChaineSuivantTypeDonnee(valeurAAjouter, dataType, estFormatDateHeure);
                    }
                else
                    {
                    // Dans le document du process COFTW, il est indiqué que l'on peut avoir des champs vide à l'exception du format Date Time
                    valeurAAjouter = " ";
                    }

                // The padded value is appended at the current end of the builder, so indiceDepart
                // only gates whether the field is written. It is never used as a position.
                ligne.Append(AjusterLongueurChampEnvoi(valeurAAjouter, longueur, alignementGauche));
                }

            return ligne;
            }

        /// <summary>
        /// Rempli un Conteneur data à partir d'une liste de ligne au format COFTW avec une description des lignes
        /// </summary>
        /// <param name="conteneur">conteneur à remplir</param>
        /// <param name="nomTable">nom de la table</param>
        /// <param name="listeLigneCOFTW">liste de ligne au format COFTW</param>
        /// <param name="typeLigne">type de la ligne</param>
        /// <returns>
        /// Résultat du traitement d'insertion des lignes COFTW dans le conteneur avec la liste des lignes qui n'ont pas été traitées
        /// </returns>
        public static BusinessResult<List<int>> RemplirConteneurDepuisListeLigneCOFTW(IDataTransferContainer conteneur, string nomTable, IEnumerable<LigneFichierCOFTW> listeLigneCOFTW, TypeLigneCOFTW typeLigne)
            {
            List<DescriptionChampCOFTW> listeDescriptionDataRow = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(typeLigne);
            return RemplirConteneurDepuisListeLigneCOFTW(conteneur, nomTable, listeLigneCOFTW, listeDescriptionDataRow, false);
            }

        /// <summary>
        /// Rempli un Conteneur data à partir d'une liste de ligne au format COFTW avec une description des lignes
        /// </summary>
        /// <param name="conteneur">conteneur à remplir</param>
        /// <param name="nomTable">nom de la table</param>
        /// <param name="listeLigneCOFTW">liste de ligne au format COFTW</param>
        /// <param name="typeLigne">type de la ligne</param>
        /// <returns>
        /// Résultat du traitement d'insertion des lignes COFTW dans le conteneur avec la liste des lignes qui n'ont pas été traitées
        /// </returns>
        public static BusinessResult<List<int>> RemplirConteneurDepuisListeLigneCOFTW(IDataTransferContainer conteneur, string nomTable, IEnumerable<LigneFichierCOFTW> listeLigneCOFTW, TypeLigneCOFTW typeLigne, bool estGenerationIdTechniqueNecessaire)
            {
            List<DescriptionChampCOFTW> listeDescriptionDataRow = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(typeLigne);
            return RemplirConteneurDepuisListeLigneCOFTW(conteneur, nomTable, listeLigneCOFTW, listeDescriptionDataRow, estGenerationIdTechniqueNecessaire);
            }

        /// <summary>
        /// Rempli un Conteneur data à partir d'une liste de ligne au format COFTW avec une description des lignes
        /// </summary>
        /// <param name="conteneur">conteneur à remplir</param>
        /// <param name="nomTable">nom de la table dans laquelle le conteneur sera inséré</param>
        /// <param name="listeLigneCOFTW">liste de ligne au format COFTW</param>
        /// <param name="listeDescriptionDataRow">liste de description des lignes COFTW</param>
        /// <returns>
        /// Résultat du traitement d'insertions des lignes COFTW dans le conteneur
        /// </returns>
        public static BusinessResult<List<int>> RemplirConteneurDepuisListeLigneCOFTW(IDataTransferContainer conteneur, string nomTable, IEnumerable<LigneFichierCOFTW> listeLigneCOFTW, IEnumerable<DescriptionChampCOFTW> listeDescriptionDataRow, bool estGenerationIdTechniqueNecessaire)
            {
            BusinessResult<List<int>> result = new BusinessResult<List<int>>();
            result.Value = new List<int>();
            // The description is sorted once here so that the parsed values are added in the same
            // column order for every line.
            IEnumerable<DescriptionChampCOFTW> listeDescriptionOrdonnee = listeDescriptionDataRow.OrderBy((description) => description.IndiceDeDepart);
            BusinessResult resultInsertion;
            List<object> listeIdTechnique = null;

            // Si le parsage de la ligne nécessite la génération d'id technique, on crée une liste qui sera insérée dans le conteneur
            if (estGenerationIdTechniqueNecessaire)
                {
                listeIdTechnique = new List<object>();
                }

            foreach (LigneFichierCOFTW ligneCOFTW in listeLigneCOFTW)
                {
                // Si le parsage de la ligne nécessite la génération d'id technique, on ajoute l'id technique à la liste
                if (estGenerationIdTechniqueNecessaire)
                    {
                    // One new identifier is generated per line and placed ahead of the field
                    // values, so the first column of the target table receives it.
                    Guid idTechnique = Guid.NewGuid();
                    listeIdTechnique.Add(idTechnique);
                    }

                resultInsertion = RemplirConteneurDepuisLigneCOFTW(conteneur, nomTable, ligneCOFTW.Contenu, ligneCOFTW.Index, ligneCOFTW.Index, listeDescriptionOrdonnee, listeIdTechnique);

                if (estGenerationIdTechniqueNecessaire)
                    {
                    // The list is emptied after each line so that a line never carries the
                    // identifier of the previous one.
                    listeIdTechnique.Clear();
                    }

                result.Merge(resultInsertion);
                if (!resultInsertion.IsSuccess)
                    {
                    // The index of each rejected line is collected while parsing continues with
                    // the remaining lines.
                    result.Value.Add(ligneCOFTW.Index);
                    }
                }

            return result;
            }

        /// <summary>
        /// Rempli un Conteneur data à partir d'une ligne au format COFTW avec une description des lignes,
        /// sans index de ligne (les index de l'entité maître ne sont pas renseignés)
        /// </summary>
        /// <param name="conteneur">conteneur à remplir</param>
        /// <param name="nomTable">nom de la table</param>
        /// <param name="ligneCOFTW">ligne au format COFTW</param>
        /// <param name="listeDescription">liste de description des lignes COFTW</param>
        /// <param name="listeIdTechnique">liste des identifiants techniques propres à cette ligne</param>
        /// <returns>
        /// Résultat du traitement d'insertion de la ligne COFTW dans le conteneur
        /// </returns>
        public static BusinessResult RemplirConteneurDepuisLigneCOFTW(IDataTransferContainer conteneur, string nomTable, string ligneCOFTW, IEnumerable<DescriptionChampCOFTW> listeDescription, List<object> listeIdTechnique)
            {
            return RemplirConteneurDepuisLigneCOFTW(conteneur, nomTable, ligneCOFTW, null, null, listeDescription, listeIdTechnique);
            }

        /// <summary>
        /// Rempli un Conteneur data à partir d'une ligne au format COFTW avec une description des lignes
        /// </summary>
        /// <param name="conteneur">conteneur à remplir</param>
        /// <param name="nomTable">nom de la table</param>
        /// <param name="ligneCOFTW">ligne au format COFTW</param>
        /// <param name="indexDebut">Index de debut de la ligne COFTW</param>
        /// <param name="indexFin">Index de fin la ligne COFTW</param>
        /// <param name="listeDescriptionDataRow">liste de description des lignes COFTW</param>
        /// <param name="listeIdTechnique">liste des identifiants techniques propres à cette ligne</param>
        /// <returns>
        /// Résultat du traitement d'insertion de la ligne COFTW dans le conteneur
        /// </returns>
        public static BusinessResult RemplirConteneurDepuisLigneCOFTW(IDataTransferContainer conteneur, string nomTable, string ligneCOFTW, int? indexDebut, int? indexFin, IEnumerable<DescriptionChampCOFTW> listeDescriptionDataRow, List<object> listeIdTechnique)
            {
            BusinessResult result = new BusinessResult();
            List<object> listeValeursDataRow = new List<object>();
            object valeur = null;

            // Remplissage de l'élément à ajouter dans le conteneur avec la liste des valeurs des champs grâce à la description des lignes fournies
            if (!listeIdTechnique.IsNullOrEmpty())
                {
                // Technical identifiers come first in the value array, before the fields, which
                // matches the column order expected by AddRow.
                listeValeursDataRow.AddRange(listeIdTechnique);
                }

            foreach (DescriptionChampCOFTW description in listeDescriptionDataRow)
                {
                if (description.IndiceDeDepart >= 0)
                    {
                    try
                        {
                        if (description.InfosChamp.DataType == typeof(DateTime))
                            {
                            valeur = InterpreteurEchangesRules.DonnerValeurColonneDate(ligneCOFTW, description);
                            }
                        else if (description.InfosChamp.DataType == typeof(bool))
                            {
                            valeur = InterpreteurEchangesRules.DonnerValeurColonneBool(ligneCOFTW, description);
                            }
                        else if (description.InfosChamp.DataType == typeof(int) || description.InfosChamp.DataType == typeof(short))
                            {
                            valeur = InterpreteurEchangesRules.DonnerValeurColonneInt(ligneCOFTW, description);
                            }
                        else if (description.InfosChamp.DataType == typeof(Guid))
                            {
                            // A Guid column is not read from the line. A new value is generated
                            // instead.
                            valeur = InterpreteurEchangesRules.DonnerValeurColonneGuid();
                            }
                        else if (description.InfosChamp.DataType == typeof(decimal))
                            {
                            valeur = InterpreteurEchangesRules.DonnerValeurColonneDecimal(ligneCOFTW, description);
                            }
                        else if (description.InfosChamp.DataType == typeof(string))
                            {
                            valeur = InterpreteurEchangesRules.DonnerValeurColonneString(ligneCOFTW, description);
                            }
                        else
                            {
                            // An unsupported type stops the whole line at its first such field.
                            // The reported position is 1-based, hence the + 1.
                            result.AddError(Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeNonReconnu", nomTable, description.InfosChamp.ColumnName, description.IndiceDeDepart + 1, description.Longueur, ligneCOFTW);
                            return result;
                            }
                        }
                    catch (FormatException)
                        {
                        /* Le cas du format exception survient si le format de la ligne COFTW ne match pas avec
                            les différentes description de ligne. */
                        if (!description.ValeurObligatoire || description.ValeurParDefaut != null)
                            {
                            // Cas Où une valeur par défaut est trouvé ou que le champs n'est pas obligatoire, dans ce cas
                            // le résultat attendu est de remplacer la valeur en erreur par la valeur par défaut
                            // (valeur null si la valeur par défaut n'est pas renseignée)
                            valeur = description.ValeurParDefaut;
                            }
                        else
                            {
                            result.AddError(Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.FormatNonReconnu", nomTable, description.InfosChamp.ColumnName, description.IndiceDeDepart + 1, description.Longueur, ligneCOFTW);
                            return result;
                            }
                        }

                    // A field that parsed to null is replaced by its default when one exists. With
                    // no default, the line is rejected and no row is added.
                    if (valeur == null && description.ValeurObligatoire)
                        {
                        if (description.ValeurParDefaut != null)
                            {
                            valeur = description.ValeurParDefaut;
                            }
                        else
                            {
                            result.AddError(Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DonneeObligatoireNonRenseignee", nomTable, description.InfosChamp.ColumnName, description.IndiceDeDepart + 1, description.Longueur, ligneCOFTW);
                            return result;
                            }
                        }

                    // Exactly one value is added per field with a non-negative start, so the value
                    // array stays aligned with the table columns.
                    listeValeursDataRow.Add(valeur);
                    }
                }

            // Puis on remplit l'élément à ajouter dans le conteneur
            object[] listeValeurDataRowTampon = listeValeursDataRow.ToArray();
            try
                {
                IDataTransferContainerRow dataRow = conteneur.AddRow(nomTable, listeValeurDataRowTampon);

                if (indexDebut.HasValue && indexFin.HasValue && dataRow != null)
                    {
                    // These columns are set only when the row was created and both indexes are
                    // given. The list overload passes the same index for the start and the end.
                    dataRow.SetField<int>("IndexDebutEntiteMaitre", indexDebut.Value);
                    dataRow.SetField<int>("IndexFinEntiteMaitre", indexFin.Value);
                    }
                }
            catch (ConstraintException)
                {
                // Si la clé primaire existe déjà, alors on ignore l'erreur
                }

            return result;
            }

        /// <summary>
        /// Adapation la longueur de la valeur à mettre dans la Ligne
        /// </summary>
        /// <param name="donnee">Donnée à ajuster</param>
        /// <param name="longueur">Longueur voulue pour la donnée</param>
        /// <param name="alignementGauche">void si l'alignement doit se faire au plus à gauche</param>
        /// <returns>
        /// Donnée ajustée en longueur
        /// </returns>
        public static string AjusterLongueurChampEnvoi(string donnee, int longueur, bool? alignementGauche)
            {
            // A null value is returned as null, and StringBuilder.Append of a null string adds
            // nothing, which would shift every following field.
            if (donnee != null)
                {
                if (donnee.Length > longueur)
                    {
                    // Longer values are cut on the right whatever the alignment, for example
                    // "ABCDEFG" with a length of 5 gives "ABCDE".
                    donnee = donnee.Substring(0, longueur);
                    }
                else if (donnee.Length < longueur)
                    {
                    // A null alignment is handled like false, so the value is right-aligned and
                    // padded on the left. For example "42" with a length of 5 gives "   42".
                    if (alignementGauche.HasValue && alignementGauche.Value)
                        {
                        donnee = donnee.PadRight(longueur, ' ');
                        }
                    else
                        {
                        donnee = donnee.PadLeft(longueur, ' ');
                        }
                    }
                }

            return donnee;
            }

        /// <summary>
        /// Retourne la chaine formatée à incorporer dans le champ
        /// </summary>
        /// <param name="donnee">la donnée à facorter</param>
        /// <param name="type">L'information sur la longueur de la donnée</param>
        /// <param name="estFormatDateHeure">Informe si le format date / heure à été choisi</param>
        /// <returns>
        /// La donnée au bon format
        /// </returns>
        private static string FormaterChaineSuivantTypeDonnee(string donnee, Type type, bool estFormatDateHeure)
            {
            string donneeFormate;
            if (type == typeof(DateTime))
                {
                if (estFormatDateHeure)
                    {
                    donneeFormate = donnee;
                    }
                else
                    {
                    // This assumes a value of at least 8 characters, which holds for the 17-digit
                    // date string built in CreerLigneCOFTW.
                    donneeFormate = donnee.Substring(0, 8);
                    }
                }
            else if (type == typeof(bool))
                {
                // Only the exact text "False" gives 0. Any other non-empty text, including
                // "false", gives 1.
                donneeFormate = string.Equals(donnee, "False", StringComparison.Ordinal) ? "0" : "1";
                }
            else if (type == typeof(int))
                {
                donneeFormate = string.IsNullOrEmpty(donnee) ? string.Empty : donnee;
                }
            else
                {
                donneeFormate = donnee;
                }

            return donneeFormate;
            }

        /// <summary>
        /// Donner le type de traitement à réaliser à partir du libellé type de ligne de la nomenclature COFTW
        /// </summary>
        /// <param name="ligneCOFTW">libegllé type de ligne COFTW</param>
        /// <returns>
        /// Le TypeCoftw
        /// </returns>
        public static TypeTraitementEchangesPrest DonnerTypeTraitement(string ligneCOFTW)
            {
            TypeTraitementEchangesPrest typeTraitement;
            // Several line codes share a single processing type, for example YE and Y1 are both
            // handled as journal entries.
            TypeLigneCOFTW? typeCoftw = DonnerTypeLigneCOFTW(ligneCOFTW);

            if (typeCoftw.HasValue)
                {
                switch (typeCoftw.Value)
                    {
                    case TypeLigneCOFTW.EN:
                        typeTraitement = TypeTraitementEchangesPrest.LocalisationPieces;
                        break;
                    case TypeLigneCOFTW.E0:
                        typeTraitement = TypeTraitementEchangesPrest.JournauxContenu;
                        break;
                    case TypeLigneCOFTW.YE:
                        typeTraitement = TypeTraitementEchangesPrest.EcrituresFichierEcritures;
                        break;
                    case TypeLigneCOFTW.Y1:
                        typeTraitement = TypeTraitementEchangesPrest.EcrituresFichierEcritures;
                        break;
                    case TypeLigneCOFTW.EA:
                        typeTraitement = TypeTraitementEchangesPrest.AffacturageContenu;
                        break;
                    case TypeLigneCOFTW.E1:
                        typeTraitement = TypeTraitementEchangesPrest.AffacturageContenu;
                        break;
                    case TypeLigneCOFTW.E2:
                        typeTraitement = TypeTraitementEchangesPrest.AffacturageContenu;
                        break;
                    case TypeLigneCOFTW.ET:
                        typeTraitement = TypeTraitementEchangesPrest.Immobilisations;
                        break;
                    case TypeLigneCOFTW.B1:
                        typeTraitement = TypeTraitementEchangesPrest.Analytiques;
                        break;
                    case TypeLigneCOFTW.B2:
                        typeTraitement = TypeTraitementEchangesPrest.Analytiques;
                        break;
                    case TypeLigneCOFTW.B3:
                        typeTraitement = TypeTraitementEchangesPrest.Analytiques;
                        break;
                    case TypeLigneCOFTW.D0:
                        typeTraitement = TypeTraitementEchangesPrest.Echeances;
                        break;
                    case TypeLigneCOFTW.EU:
                        typeTraitement = TypeTraitementEchangesPrest.TVA;
                        break;
                    case TypeLigneCOFTW.EV:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.I3:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.L5:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.L6:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.L7:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.PC:
                        typeTraitement = TypeTraitementEchangesPrest.ParametrageChequier;
                        break;
                    case TypeLigneCOFTW.BC:
                        typeTraitement = TypeTraitementEchangesPrest.BCA;
                        break;
                    case TypeLigneCOFTW.RF:
                        typeTraitement = TypeTraitementEchangesPrest.RfaFacture;
                        break;
                    case TypeLigneCOFTW.O2:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.HP:
                        typeTraitement = TypeTraitementEchangesPrest.ReglementsCodesAFK;
                        break;
                    case TypeLigneCOFTW.GD:
                        typeTraitement = TypeTraitementEchangesPrest.EcheancesIntergroupes;
                        break;
                    default:
                        typeTraitement = TypeTraitementEchangesPrest.Aucun;
                        break;
                    }
                }
            else
                {
                // Empty lines, and lines whose code is not recognised, are mapped to Aucun rather
                // than rejected.
                typeTraitement = TypeTraitementEchangesPrest.Aucun;
                }

            return typeTraitement;
            }

        /// <summary>
        /// Donner la ligne supprimée si le type d'écriture est un type d'écriture comptable et que l'écriture est supprimée
        /// </summary>
        /// <param name="typeLigne">le type de ligne</param>
        /// <param name="ligneCOFTW">libellé de la ligne</param>
        /// <returns>
        /// bool true si la ligne est supprimée sinon false
        /// </returns>
        public static bool EstEcritureSupprimee(TypeLigneCOFTW typeLigne, string ligneCOFTW)
            {
            bool estLigneSupprimee = false;
            // The flag is read only on YE lines longer than 120 characters. The character at index
            // 119, the 120th position, must be the digit 1. Any other character, or a line that is
            // too short, means the line is not deleted.
            if (typeLigne == TypeLigneCOFTW.YE && !string.IsNullOrWhiteSpace(ligneCOFTW) && ligneCOFTW.Length > 120)
                {
                estLigneSupprimee = (int)char.GetNumericValue(ligneCOFTW, 119) == 1 ? true : false;
                }

            return estLigneSupprimee;
            }

        /// <summary>
        /// Donner le type de la ligne en cours de traitement
        /// </summary>
        /// <param name="ligneCOFTW">La ligne du fichier COFTW en cours de parsage</param>
        /// <returns>
        /// le type de ligne depuis la ligne
        /// </returns>
        public static TypeLigneCOFTW? DonnerTypeLigneCOFTW(string ligneCOFTW)
            {
            if (!string.IsNullOrEmpty(ligneCOFTW))
                {
                // The type code is read from the first 6 characters at most, trailing spaces being
                // trimmed. A line shorter than 6 characters is read in full.
                int longueur = ligneCOFTW.Length < 6 ? ligneCOFTW.Length : 6;
                return EnumHelper.GetValueOfEnum<TypeLigneCOFTW?>(ligneCOFTW.Substring(0, longueur).TrimEnd());
                }

            return null;
            }
        }
    }
