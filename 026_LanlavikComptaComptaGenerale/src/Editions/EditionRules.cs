/*
 * Static helpers for the edition engine. They map property and settlement types to resource labels
 * or short codes. They also build the SQL text that creates, indexes, fills and pages through the
 * temporary tables of an edition's iterations, and they decode a blob of legal-information
 * strings. The builders only return strings and BusinessResult values and hold no mutable state,
 * apart from reading a fixed prefix list and a CTE name. Temporary tables are created with
 * CreerRequeteEdition or the business-class CREATE TABLE builders. ConstruireRequeteSelection then
 * reads them by joining the main table to tables named with each iteration's SuffixeTableTempo
 * appended. Column types for business-class tables come from DonnerTypeChampBDD, which stops table
 * creation on the first unsupported data type.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.IO;
using System.IO;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class EditionRules
    {

        /// <summary>
        /// Name of the common table expression that the CTE text given to CreerRequeteEdition must
        /// declare. The SELECT INTO and INSERT statements appended right after that text read from
        /// this name.
        /// </summary>
        public static readonly string CTECREATIONMOTEUR = "CTE_CREATION_TABLE_TEMPO";

        /// <summary>
        /// prefixe de nom des iterations/modeles considéré comme des iterations de classes metier
        /// </summary>
        private static readonly List<string> listePrefixeClasseMetier = new List<string>() { "STD-", "DOM-" };


        #region Libellés

        /// <summary>
        /// Looks up the localized label through ApplicationResources with the current UI culture,
        /// so the text follows the user interface language.
        /// </summary>
        public static string ObtientLibelleTypePropriete(TypePropriete typePropriete)
        {
            string typeProprieteResource;
            switch (typePropriete)
            {
                case TypePropriete.IS:
                    typeProprieteResource = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", System.Globalization.CultureInfo.CurrentUICulture);
                    break;
                case TypePropriete.UT:
                    typeProprieteResource = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.UT", System.Globalization.CultureInfo.CurrentUICulture);
                    break;
                // Any TypePropriete other than IS and UT yields an empty string rather than null,
                // so callers can concatenate the result without a null check.
                default:
                    typeProprieteResource = string.Empty;
                    break;
            }
            return typeProprieteResource;
        }

        /// <summary>
        /// Returns the lowercase code "is" or "ut"; every other value keeps the empty string the
        /// variable starts with.
        /// </summary>
        public static string ObtientCodeChaineTypePropriete(TypePropriete typePropriete)
        {
            string typeProprieteCodeChaine = string.Empty;
            switch (typePropriete)
            {
                case TypePropriete.IS:
                    typeProprieteCodeChaine = "is";
                    break;
                case TypePropriete.UT:
                    typeProprieteCodeChaine = "ut";
                    break;
            }
            return typeProprieteCodeChaine;
        }


        /// <summary>
        /// Uses GetString without an explicit culture, unlike the property label lookup, and always
        /// returns some resource text, because unlisted values fall through to the default key.
        /// </summary>
        public static string ObtientLibelleAbregeTypeReglement(TypeReglement typeReglement)
        {
            string libelleTypeReglement = string.Empty;
            switch (typeReglement)
            {
                case TypeReglement.Autres:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeAutres");
                    break;
                case TypeReglement.BilletAOrdre:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeBilletAOrdre");
                    break;
                case TypeReglement.CarteBancaire:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeCarteBancaire");
                    break;
                case TypeReglement.Cheque:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeCheque");
                    break;
                case TypeReglement.Especes:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeEspeces");
                    break;
                case TypeReglement.Prelevement:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregePrevelement");
                    break;
                case TypeReglement.Traite:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeTraite");
                    break;
                case TypeReglement.Virement:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeVirement");
                    break;
                // Settlement types not listed above, including any added later to the enumeration,
                // share this default abbreviated label.
                default:
                    libelleTypeReglement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.LibAbregeDefaut");
                    break;
            }

            return libelleTypeReglement;
        }

        #endregion


        /// <summary>
        /// Crée une requête d'édition à partir du squelette de la requête dans un fichier
        /// </summary>
        /// <param name="nomTableTemporaireCourante">Nom de la Table courante</param>
        /// <param name="listeCorrespondanceIterationChampsCle">Liste contenant les correspondances des données "clé" pour les jointures des tables temporaires des iterations</param>
        /// <param name="sRequeteContenuCte">Corps de la requete contenant la requete de base</param>
        /// <param name="specificite">Specificite de l'itération</param>
        /// <returns>Description d'une des lignes de l'edition</returns>
        public static string CreerRequeteEdition(string nomTableTemporaireCourante, List<CorrespondanceIterationChampCle> listeCorrespondanceIterationChampsCle, string sRequeteContenuCte, string specificite)
        {
            string ctecreation;
            string ctomTableTemporaireCouranteAvecSpecificite;

            // The iteration's specificite is appended to the base name: for example base "T" and
            // specificite "X" give table "TX". An empty specificite keeps the base name and marks
            // the main table.
            ctomTableTemporaireCouranteAvecSpecificite = nomTableTemporaireCourante + specificite;

            // The index name is "IX_" plus the table name with every occurrence of
            // CstEditions.TEMPDB removed, so the resulting name does not contain that text.
            ctecreation = "IX_" + ctomTableTemporaireCouranteAvecSpecificite.Replace(CstEditions.TEMPDB, "");

            StringBuilder constructionRequete = new StringBuilder();

            constructionRequete.AppendLine("------------------------------------------------------------");
            constructionRequete.AppendFormatLine("-- GESTION TABLE TEMPORAIRE {0} ", ctomTableTemporaireCouranteAvecSpecificite);
            constructionRequete.AppendLine("------------------------------------------------------------");
            constructionRequete.AppendLine("");
            constructionRequete.AppendLine("-- CREATION DE LA STRUCTURE DE LA TABLE");
            constructionRequete.AppendLine("");
            // The CTE text is emitted here and again before the INSERT, because a common table
            // expression only applies to the single statement that directly follows it.
            constructionRequete.AppendLine(sRequeteContenuCte);
            // The WHERE 1=0 filter copies the column structure produced by the CTE into the new
            // table without copying any rows. The index can then be created before the data is
            // loaded.
            constructionRequete.AppendFormatLine("SELECT * INTO {0} FROM {1} WHERE 1=0;", ctomTableTemporaireCouranteAvecSpecificite, CTECREATIONMOTEUR);
            constructionRequete.AppendLine("");
            constructionRequete.AppendLine("-- CREATION DES INDEX DE LA TABLE");
            constructionRequete.AppendLine("");

            // The main table, with no specificite, is clustered on CstEditions.ROWNUMBER alone,
            // the column that ConstruireRequeteSelection later orders and pages on.
            if (string.IsNullOrEmpty(specificite))
            {
                constructionRequete.AppendFormatLine("CREATE CLUSTERED INDEX {0} ON {1} ({2} ASC);", ctecreation, ctomTableTemporaireCouranteAvecSpecificite, CstEditions.ROWNUMBER);
            }
            else
            {
                constructionRequete.AppendFormatLine("CREATE CLUSTERED INDEX {0} ON {1} (", ctecreation, ctomTableTemporaireCouranteAvecSpecificite);

                bool premierPassage = true;

                // Only correspondences whose NomIteration equals specificite by an exact,
                // case-sensitive comparison supply index columns, and they keep the list's order.
                foreach (CorrespondanceIterationChampCle correspondanceCourante in listeCorrespondanceIterationChampsCle.Where(c => String.Equals(c.NomIteration, specificite)))
                {
                    string separateur = "{0} ASC";

                    if (premierPassage)
                    {
                        premierPassage = false;
                    }
                    else
                    {
                        // Every column after the first gets a leading comma: keys A then B produce
                        // "A ASC, B ASC".
                        separateur = ", " + separateur;
                    }

                    constructionRequete.AppendFormat(separateur, correspondanceCourante.ChampCle);
                }

                // CompteurLigne is added as the last index column only when at least one key
                // column was written before it.
                if (!premierPassage)
                {
                    constructionRequete.AppendFormatLine(", CompteurLigne ASC");
                }

                constructionRequete.AppendLine(");");
            }

            constructionRequete.AppendLine("");
            constructionRequete.AppendLine("-- INSERTION DES DONNEES DANS LA TABLE ");
            constructionRequete.AppendLine("");
            constructionRequete.AppendLine(sRequeteContenuCte);
            constructionRequete.AppendFormatLine("INSERT INTO {0} SELECT * FROM {1};", ctomTableTemporaireCouranteAvecSpecificite, CTECREATIONMOTEUR);

            return constructionRequete.ToString();
        }


        /// <summary>
        /// Construit une requete de selection sur les tables temporaires les lignes à partir d'un certain offset et selon les milestones
        /// </summary>
        /// <param name="numeroLigne">Offset</param>
        /// <param name="nomTableTemporaireCourante">Nom de la table Temporaire courante</param>
        /// <param name="listeIterationChampCleValorisee">Liste des iterations et champs clés pour construire les jointures</param>
        /// <param name="listeCompleteCles">Liste complète des clés</param>
        /// <param name="listeNomsIterations">liste des noms des iterations</param>
        /// <returns>Requete de selection</returns>
        public static string ConstruireRequeteSelection(long numeroLigne, string nomTableTemporaireCourante, List<CorrespondanceIterationChampCleValorisee> listeIterationChampCleValorisee, List<CorrespondanceIterationChampCle> listeCompleteCles, List<string> listeNomsIterations)
        {
            StringBuilder builder = new StringBuilder();
            // Alias of the main table. The join conditions, the valued-key filters and the row
            // offset all refer to it.
            string tableIndex = "tableIndex";

            builder.AppendFormatLine("SELECT * FROM {0} {1} ", nomTableTemporaireCourante, tableIndex);

            foreach (string nomIteration in listeNomsIterations)
            {
                // First throws InvalidOperationException when no correspondence exists for an
                // iteration name, so every name in listeNomsIterations must appear in
                // listeCompleteCles.
                string suffixeId = listeCompleteCles.First(cle => cle.NomIteration.Equals(nomIteration)).SuffixeTableTempo;
                // Each iteration table is named from the main table name plus its
                // SuffixeTableTempo and is aliased by that suffix. The LEFT OUTER JOIN keeps main
                // rows that have no matching iteration row.
                builder.AppendFormatLine("LEFT OUTER JOIN {0} {1}", nomTableTemporaireCourante + suffixeId, suffixeId);

                bool premiereCondition = true;
                foreach (string nomColonne in listeCompleteCles.Where(c => string.Equals(c.NomIteration, nomIteration)).Select(c => c.ChampCle))
                {
                    // The first key column opens with ON and later ones with AND. Each pairs the
                    // key column with CompteurLigne: suffix S and keys K1, K2 give "ON
                    // tableIndex.[K1]=S.[K1] AND tableIndex.CompteurLigne = S.CompteurLigne AND
                    // tableIndex.[K2]=…".
                    builder.AppendFormatLine((premiereCondition ? "ON" : "AND") + " {0}.[{1}]={2}.[{1}] AND {0}.{3} = {2}.{3}", tableIndex, nomColonne, suffixeId, "CompteurLigne");
                    premiereCondition = false;
                }
            }

            builder.AppendLine(" WHERE ");

            // A null list adds no key filter, and the query is then limited only by the row
            // offset.
            if (listeIterationChampCleValorisee != null)
            {
                foreach (CorrespondanceIterationChampCleValorisee champClé in listeIterationChampCleValorisee)
                {
                    // Each valued key becomes an equality against a quoted literal built with the
                    // current culture, with single quotes doubled. The trailing AND is closed by
                    // the offset condition written next.
                    builder.AppendFormat("{0}.[{1}] = '{2}' AND ", tableIndex, champClé.CorrespondanceIterationChampCle.ChampCle, Convert.ToString(champClé.Valeur, System.Globalization.CultureInfo.CurrentCulture)?.Replace("'", "''"));
                }
            }
            // Offset paging: with numeroLigne 100, only rows whose row number is above 100 come
            // back, in ascending row-number order.
            builder.AppendFormatLine("{0}.{1} > {2} order by {0}.{1}", tableIndex, CstEditions.ROWNUMBER, numeroLigne);
            return builder.ToString();
        }


        /// <summary>
        /// Décode les données contenues dans le Blob InfosJuridiques des informations macros d'un îtération d'un moteur
        /// </summary>
        /// <param name="blobInfosJuridiques">Blob contenant les données du format contractuel</param>
        /// <returns>La liste des données contractuelles</returns>
        public static BusinessResult<List<string>> LireBlobInfosJuridiques(byte[] blobInfosJuridiques)
        {
            BusinessResult<List<string>> result = new BusinessResult<List<string>>();
            // Value stays null unless a field count can be read, so null means the blob did not
            // start with a count rather than that it held no data.
            result.Value = null;

            BinaryReader reader = new BinaryReader(new MemoryStream(blobInfosJuridiques));
            try
            {
                // The first item of the blob must be the field count as an sbyte. Any other type
                // makes the cast yield null, and the method returns success with a null Value.
                sbyte? nbChamps = BlobReaderHelper.LitDonneeSuivante(reader) as sbyte?;

                if (nbChamps != null)
                {
                    result.Value = new List<string>();
                    string donneeLue;

                    // Reads exactly nbChamps further items. A zero or negative count gives an
                    // empty list.
                    for (sbyte i = 0; i < nbChamps; i++)
                    {
                        donneeLue = BlobReaderHelper.LitDonneeSuivante(reader) as string;
                        // Items that are not strings, or are empty strings, are skipped, so the
                        // list can hold fewer entries than the count.
                        if (!donneeLue.IsNullOrEmpty())
                        {
                            result.Value.Add(donneeLue);
                        }
                    }
                }
            }
            catch (NotImplementedException ex)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ex.Message);
                result.Value = null;
            }

            return result;
        }
        /// <summary>
        /// Indique si le modèle ou l’itération appelée est une itération de classe métier.
        /// </summary>
        /// <param name="nomIteration">Nom de l’itération ou du modèle appelé</param>
        /// <returns>true si l’itération appelée est une itération de classe métier</returns>
        public static bool EstIterationClasseMetier(string nomIteration)
        {
            // Compares against the prefixes "STD-" and "DOM-", ignoring case under the current
            // culture, so "dom-client" counts as a business-class iteration. A null name throws
            // when StartsWith is called on it.
            foreach (string prefixe in listePrefixeClasseMetier)
            {
                if (nomIteration.StartsWith(prefixe, true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Retourne la requête de création de la table temporaire pour une itération de classe métier
        /// </summary>
        /// <param name="nomTableTempo">Nom de la table temporaire</param>
        /// <param name="dicoInfoColonneChamps">Informations des champs sur lesquels l’itération récupère des données</param>
        /// <param name="nomColonneIdIteration">Nom de la colonne qui contient l'identifiant de l'itération</param>
        /// <returns>Une requête de création de table</returns>
        public static BusinessResult<string> DonnerRequeteCreationTableTempoIterationClasseMetier(string nomTableTempo, Dictionary<string, DonneeDefinitionPourUtilisation> dicoInfoColonneChamps, string nomColonneIdIteration)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            StringBuilder requeteCreationTable = new StringBuilder();

            // Every business-class iteration table starts with the nullable row-number column and
            // the bracketed iteration identifier column, followed by one nullable column per
            // field.
            requeteCreationTable.AppendFormatLine("CREATE TABLE {0}", nomTableTempo);
            requeteCreationTable.AppendLine("(");
            requeteCreationTable.AppendFormatLine("{0} bigint null, ", CstEditions.ROWNUMBER);
            requeteCreationTable.AppendFormatLine("[{0}] uniqueidentifier null,", nomColonneIdIteration);

            // Field columns are written in the dictionary's enumeration order, using the key as an
            // unbracketed column name.
            foreach (KeyValuePair<string, DonneeDefinitionPourUtilisation> colonneChamps in dicoInfoColonneChamps)
            {
                string nomChamp = colonneChamps.Key;
                DonneeDefinitionPourUtilisation infoChampIteration = colonneChamps.Value;

                BusinessResult<string> donnerTypeChampBDDResult = DonnerTypeChampBDD(nomChamp, infoChampIteration.TypeDonnee, infoChampIteration.Format);
                result.Merge(donnerTypeChampBDDResult);

                // Stops at the first field whose data type has no SQL mapping. The error from
                // DonnerTypeChampBDD is returned and no statement is produced.
                if (!result.IsSuccess)
                {
                    break;
                }

                requeteCreationTable.AppendFormatLine("{0} {1} null,", nomChamp, donnerTypeChampBDDResult.Value);
            }

            // Value is set only when every field type was mapped; otherwise it stays unset and the
            // caller reads the merged errors.
            if (result.IsSuccess)
            {
                requeteCreationTable.AppendLine(")");
                result.Value = requeteCreationTable.ToString();
            }

            return result;
        }

        /// <summary>
        /// Retourne la requête de création de la table temporaire princiaple d'une requête classe métier
        /// </summary>
        /// <param name="nbIteration">Nombre d’itération concernées par la requête</param>
        /// <param name="parametres">Paramètres de la requête dont les informations de branche</param>
        /// <returns>Une requête de création de table</returns>
        public static string DonnerRequeteCreationTableTempoPrincipaleClasseMetier(int nbIteration, ParametresRequetage parametres)
        {
            StringBuilder requeteCreationTable = new StringBuilder();
            // The main table takes its name from the branch table information in the parameters,
            // not from an argument.
            requeteCreationTable.AppendFormatLine("CREATE TABLE {0}", parametres.InfoLogTableBranche.NomTable);
            requeteCreationTable.AppendLine("(");
            requeteCreationTable.AppendFormatLine("{0} bigint null, ", CstEditions.ROWNUMBER);

            // One identifier column per iteration, numbered from 1: nbIteration 3 gives [1ID],
            // [2ID] and [3ID], and 0 leaves only the row-number column.
            for (int i = 1; i <= nbIteration; i++)
            {
                requeteCreationTable.AppendFormatLine("[{0}ID] uniqueidentifier null,", i.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            requeteCreationTable.AppendLine(")");

            return requeteCreationTable.ToString();
        }


        /// <summary>
        /// Maps an engine data type to a SQL Server column type. The result carries an error naming
        /// the column, and no value, when the type has no mapping.
        /// </summary>
        private static BusinessResult<string> DonnerTypeChampBDD(string nomColonneChamp, EnumTypeDonnee typeChamp, string formatChamp)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            switch (typeChamp)
            {
                case EnumTypeDonnee.Bool:
                    result.Value = "tinyint";
                    break;
                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    // Date and DateTime share datetime2(7), so a pure date is stored with a time
                    // part.
                    result.Value = "datetime2(7)";
                    break;
                case EnumTypeDonnee.Monetaire:
                case EnumTypeDonnee.Decimal:
                    // Without a format, monetary and decimal fields get 20 digits in total, 10 of
                    // them after the point.
                    if (formatChamp.IsNullOrEmpty())
                    {
                        result.Value = "decimal(20,10)";
                    }
                    else
                    {
                        // The format must be two integers separated by a dot, integer digits then
                        // decimal digits. A format without a dot or with non-numeric parts throws
                        // during parsing instead of adding an error.
                        string[] longueurs = formatChamp.Split('.');
                        int longueurPartieEntiere = int.Parse(longueurs[0], System.Globalization.CultureInfo.CurrentCulture);
                        int longueurPartieDecimale = int.Parse(longueurs[1], System.Globalization.CultureInfo.CurrentCulture);

                        // SQL precision counts all digits, so the two parts are added: format
                        // "12.2" gives decimal(14,2).
                        result.Value = string.Format(System.Globalization.CultureInfo.InvariantCulture, "decimal({0},{1})", longueurPartieEntiere + longueurPartieDecimale, longueurPartieDecimale);
                    }

                    break;
                case EnumTypeDonnee.Entier:
                    result.Value = "integer";
                    break;
                case EnumTypeDonnee.String:
                case EnumTypeDonnee.TextEnrichi:
                    if (formatChamp.IsNullOrEmpty())
                    {
                        result.Value = "nvarchar(2000)";
                    }
                    else
                    {
                        // The format text is inserted as-is as the nvarchar length, so "50" gives
                        // nvarchar(50). Without a format the length is 2000.
                        result.Value = string.Format(System.Globalization.CultureInfo.InvariantCulture, "nvarchar({0})", formatChamp);
                    }

                    break;
                default:
                    // Unsupported types add a DonneeIncorrecte error that carries the column name
                    // and the type's resource text, and leave Value unset.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.MoteurImpression.EditionsErrors.TypeDonneeParametreeIncorrect", nomColonneChamp, typeChamp.GetResourceString());
                    break;
            }

            return result;
        }

    }
}
