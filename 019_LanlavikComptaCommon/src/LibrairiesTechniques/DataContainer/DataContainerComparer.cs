/*
 * Compares two data container files table by table and gathers every difference as text. Both
 * files must share an accepted extension; each is then extracted into a folder named after it, its
 * .idc files are collected and grouped by file name, and each group is loaded into one DataTable.
 * The groups are compared in both directions: presence, then column and row counts, column
 * definitions and row values. All methods append to the shared error buffer and read the shared
 * container names and row counter, which are reset or set during each run, so an instance runs one
 * comparison at a time.
 */
namespace Lanlavik.Compta.Common.LibrairiesTechniques.DataContainer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Lanlavik.Compta.Common.LibrairiesTechniques.DataContainer.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.IO;

    /// <summary>
    /// Comparateur de conteneur
    /// </summary>
    public class DataContainerComparer
    {
        #region Constantes

        /// <summary>
        /// The search pattern built from it ("*?.idc") needs at least one character before the
        /// extension and searches every subfolder of an extracted container.
        /// </summary>
        private const string _dataContainerExtension = ".idc";

        #endregion

        #region Variables

        /// <summary>
        /// Collects every difference and extraction error of the current run. It is recreated at
        /// the start of each comparison, and its whole text becomes a single DonneeIncorrecte
        /// error.
        /// </summary>
        private StringBuilder _listeErreur;
        /// <summary>
        /// Container file names, with extension, used in messages. They are set only after both
        /// extractions succeeded.
        /// </summary>
        private string _nomConteneur1;
        private string _nomConteneur2;
        /// <summary>
        /// One-based index of the container-1 row being matched. It is reset for each table and
        /// quoted in value and byte-array messages.
        /// </summary>
        private int _numeroLigne;

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Lancer la comparaison entre deux conteneurs.
        /// </summary>
        /// <param name="comparateur"> Paramètre de comparaison</param>
        /// <returns>Résultat de la comparaison</returns>
        public BusinessResult LancerComparaisonConteneur(ParamComparer comparateur)
        {
            _listeErreur = new StringBuilder();
            // Path.GetExtension keeps the dot, e.g. "a.SVI" gives ".SVI". If this check fails,
            // nothing is extracted and the result holds only the extension error.
            BusinessResult resultatComparaison = VerifierExtensionFichier(Path.GetExtension(comparateur.Conteneur1), Path.GetExtension(comparateur.Conteneur2));

            if (resultatComparaison.IsSuccess)
            {
                // The extraction target is a folder beside the container, named without its
                // extension: C:\x\a.ifs is extracted into C:\x\a.
                DirectoryInfo repertoire1 = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(comparateur.Conteneur1), Path.GetFileNameWithoutExtension(comparateur.Conteneur1)));
                List<FileInfo> listeFichier1 = RecupererListeFichier(comparateur.Conteneur1, repertoire1);
                DirectoryInfo repertoire2 = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(comparateur.Conteneur2), Path.GetFileNameWithoutExtension(comparateur.Conteneur2)));
                List<FileInfo> listeFichier2 = RecupererListeFichier(comparateur.Conteneur2, repertoire2);

                // An extraction error in either container ends the run here, before any table is
                // compared, and its text is returned alone.
                if (!_listeErreur.IsEmpty())
                {
                    string msgListErr = _listeErreur.ToString();
                    resultatComparaison.AddError(COBusinessErrorKinds.DonneeIncorrecte, msgListErr);

                    return resultatComparaison;
                }

                _nomConteneur1 = Path.GetFileName(comparateur.Conteneur1);
                _nomConteneur2 = Path.GetFileName(comparateur.Conteneur2);

                // Each dictionary holds a single entry: its key is the number of kept .idc files
                // and its value is the list of name groups, hence ElementAt(0).
                var aComparer  = ConstruireListeAComparer(listeFichier1, comparateur.ListeTableAExclure);
                var aComparer2 = ConstruireListeAComparer(listeFichier2, comparateur.ListeTableAExclure);
                var cle1       = aComparer.Keys.ElementAt(0);
                var cle2       = aComparer2.Keys.ElementAt(0);
                // This counts kept files, not groups. A mismatch goes into the error buffer, and
                // the returned result stays empty.
                resultatComparaison.Merge(ComparerNombreFichier(cle1, cle2));
                var conteneur1 = aComparer[cle1];
                var conteneur2 = aComparer2[cle2];

                // The first pass removes each matched group from conteneur2. The reverse pass
                // therefore only sees tables of container 2 that are absent from container 1,
                // reports them as missing, and compares no table twice.
                resultatComparaison.Merge(ComparerListeInfoFichierIdcConteneur(conteneur1, conteneur2, comparateur.ListeColonneAExclure, comparateur.DicoColonneParTableAExclure, _nomConteneur1, _nomConteneur2));
                resultatComparaison.Merge(ComparerListeInfoFichierIdcConteneur(conteneur2, conteneur1, comparateur.ListeColonneAExclure, comparateur.DicoColonneParTableAExclure, _nomConteneur2, _nomConteneur1));
            }

            if (!_listeErreur.IsEmpty())
            {
                string msgListErr = _listeErreur.ToString();
                resultatComparaison.AddError(COBusinessErrorKinds.DonneeIncorrecte, msgListErr);
            }

            return resultatComparaison;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Accepts only extensions that match ignoring case and whose text after the dot equals the
        /// IFS or SVI enum name. For example, ".svi" with ".SVI" passes, ".ifs" with ".svi" fails
        /// the first test, and ".zip" with ".zip" fails the second.
        /// </summary>
        private static BusinessResult VerifierExtensionFichier(string extension1, string extension2)
        {
            BusinessResult resultatComparaison = new BusinessResult();
            if (!extension1.Equals(extension2, StringComparison.InvariantCultureIgnoreCase))
            {
                resultatComparaison.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.Extension"));
            }
            else if (!extension1.Substring(1).Equals(EnumExtensionFichier.IFS.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                if (!extension1.Substring(1).Equals(EnumExtensionFichier.SVI.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    resultatComparaison.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.Extension"));
                }
            }

            return resultatComparaison;
        }

        /// <summary>
        /// Extraction failures are recorded as messages rather than thrown. Any such message makes
        /// LancerComparaisonConteneur stop before comparing.
        /// </summary>
        private List<FileInfo> RecupererListeFichier(string cheminFichier, DirectoryInfo repertoireDestination)
        {
            try
            {
                FileSetHelper.ExtractFileSet(cheminFichier, repertoireDestination.FullName);
            }
            catch (Exception ex)
            {
                // On récupère l'erreur (ex: fichier impossible à unzip)
                _listeErreur.AppendLine(ex.Message);
            }
            // Même si le fichier n'a pas pu être dézipé, on fait le controle sur ceux qui restent
            return RetournerListeFileInfo(repertoireDestination);
        }

        /// <summary>
        /// Returns an empty list when the folder does not exist or when a FileNotFoundException
        /// occurs while listing. Other exceptions reach the caller.
        /// </summary>
        private static List<FileInfo> RetournerListeFileInfo(DirectoryInfo repertoire)
        {
            if (!repertoire.Exists)
            {
                return new List<FileInfo>();
            }

            FileInfo[] files;
            try
            {
                files = repertoire.GetFiles("*?" + _dataContainerExtension, SearchOption.AllDirectories);
            }
            catch (FileNotFoundException)
            {
                // On arrive pas accéder au fichier
                files = new FileInfo[0];
            }

            return files.ToList<FileInfo>();
        }

        /// <summary>
        /// Adds a message when the two kept-file counts differ; the returned result never carries
        /// an error itself.
        /// </summary>
        private BusinessResult ComparerNombreFichier(int nbElementListe1, int nbElementListe2)
        {
            BusinessResult resultat = new BusinessResult();
            if (nbElementListe1 != nbElementListe2)
            {
                _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.NombreFichier"), _nomConteneur1, nbElementListe1, _nomConteneur2, nbElementListe2));
            }
            return resultat;
        }

        /// <summary>
        /// Drops files whose name appears in the exclusion list, then groups the rest by
        /// FileInfo.Name, the file name with extension, so exclusions must match that form. The key
        /// counts kept files, not groups: with a/T.idc, b/T.idc and U.idc, and U.idc excluded, the
        /// result is key 2 with one group "T.idc" holding two files.
        /// </summary>
        private Dictionary<int, List<InfoFichierIdcConteneur>> ConstruireListeAComparer(List<FileInfo> listeFichier, List<string> listeTableAExclure)
        {
            var dicoResultat = new Dictionary<int, List<InfoFichierIdcConteneur>>();
            int nbFichier = 0;

            if (listeFichier.IsNullOrEmpty() || listeFichier.Count == 0)
            {
                // Finding nothing still yields one entry, with key 0 and an empty list, which the
                // caller's ElementAt(0) requires.
                dicoResultat.Add(nbFichier, new List<InfoFichierIdcConteneur>());
                return dicoResultat;
            }

            InfoFichierIdcConteneur infoFichierIdcConteneur;
            List<InfoFichierIdcConteneur> listeInfoFichierIdcConteneur = new List<InfoFichierIdcConteneur>();

            // A null or empty exclusion list is replaced by a new empty one so that Contains can
            // be called.
            listeTableAExclure = listeTableAExclure.IsNullOrEmpty() ? new List<string>() : listeTableAExclure;
            foreach (FileInfo infoFichier in listeFichier)
            {
                if (!listeTableAExclure.Contains(infoFichier.Name))
                {
                    nbFichier++;

                    // On cherche le FileInfo pour la table, et on l'ajoute dans la liste
                    infoFichierIdcConteneur = DonnerElementListeInfoConteneur(infoFichier, listeInfoFichierIdcConteneur);
                    // Files with the same name in different subfolders join one group and are
                    // later loaded into a single table.
                    if (infoFichierIdcConteneur != null)
                    {
                        infoFichierIdcConteneur.ListeInfoFichier.Add(infoFichier);
                    }
                    else
                    {
                        infoFichierIdcConteneur = new InfoFichierIdcConteneur()
                        {
                            Nom = infoFichier.Name,
                            ListeInfoFichier = new List<FileInfo>
                            {
                                infoFichier
                            }
                        };
                        listeInfoFichierIdcConteneur.Add(infoFichierIdcConteneur);
                    }
                }
            }

            dicoResultat.Add(nbFichier, listeInfoFichierIdcConteneur);

            return dicoResultat;
        }

        private static InfoFichierIdcConteneur DonnerElementListeInfoConteneur(FileInfo info, List<InfoFichierIdcConteneur> listeInfos)
        {
            // String.Equals here is ordinal and case-sensitive, so "T.idc" and "t.idc" form
            // separate groups.
            return listeInfos.Count == 0 ? null : listeInfos.FirstOrDefault(x => x.Nom.Equals(info.Name));
        }

        /// <summary>
        /// Walks the groups of the first list and compares each with the same-named group of the
        /// second list, recording names found only in the first. Each matched group is removed from
        /// the second list, which changes the caller's list for the reverse pass.
        /// </summary>
        private BusinessResult ComparerListeInfoFichierIdcConteneur(List<InfoFichierIdcConteneur> listeInfoFichierIdcConteneur1, List<InfoFichierIdcConteneur> listeInfoFichierIdcConteneur2, List<string> listeColonneAExclure, Dictionary<string, List<string>> dicoColonneParTableAExclure, string nomConteneur1, string nomConteneur2)
        {
            BusinessResult resultOparation = new BusinessResult();
            DataTable dataTableConteneur1 = null;
            DataTable dataTableConteneur2 = null;
            string fichierManquant = string.Empty;

            foreach (InfoFichierIdcConteneur infoFichierIdcConteneur1 in listeInfoFichierIdcConteneur1)
            {
                // On récupère l'élément de la 2ème liste portant le même nom
                InfoFichierIdcConteneur infoFichierIdcConteneur2 = listeInfoFichierIdcConteneur2.FirstOrDefault(x => x.Nom.Equals(infoFichierIdcConteneur1.Nom));
                if (infoFichierIdcConteneur2 == null)
                {
                    // Missing names accumulate as " - T.idc - U.idc" and are reported once after
                    // the loop.
                    fichierManquant += string.Format(CultureInfo.InvariantCulture, " - {0}", infoFichierIdcConteneur1.Nom);
                    continue;
                }

                dataTableConteneur1 = ChargerDonneesFichier(infoFichierIdcConteneur1);
                dataTableConteneur2 = ChargerDonneesFichier(infoFichierIdcConteneur2);
                if (dataTableConteneur1 != null && dataTableConteneur2 != null)
                {
                    // Exclusions are looked up with the first table's name and applied to both
                    // tables.
                    var aSupprimer = MettreAJourListeColonneASupprimer(dataTableConteneur1.TableName, listeColonneAExclure, dicoColonneParTableAExclure);
                    // RetirerColonnes deletes the columns from the DataTables themselves before
                    // counting. Excluded columns are thus left out of the column count and of
                    // every later comparison.
                    var listeColonne1 = RetirerColonnes(dataTableConteneur1.Columns, aSupprimer);
                    var listeColonne2 = RetirerColonnes(dataTableConteneur2.Columns, aSupprimer);
                    ComparerNombreColonneEtLigneTable(dataTableConteneur1, dataTableConteneur2);
                    // Shared between the two column passes, so the reverse pass only reports
                    // columns present in the second table alone and compares no pair twice.
                    List<string> listeColonneTraite = new List<string>();
                    ComparerListeColonnes(listeColonne1, listeColonne2, dataTableConteneur1.TableName, listeColonneTraite, nomConteneur1, nomConteneur2);
                    ComparerListeColonnes(listeColonne2, listeColonne1, dataTableConteneur2.TableName, listeColonneTraite, nomConteneur2, nomConteneur1);
                    ComparerContenuTable(dataTableConteneur1, dataTableConteneur2, listeColonne1, listeColonne2, nomConteneur1, nomConteneur2);
                }
                else if (dataTableConteneur1 == null && dataTableConteneur2 != null)
                {
                    NotifierErreurTableVide(dataTableConteneur2.TableName, nomConteneur1, nomConteneur2);
                }

                if (dataTableConteneur2 == null && dataTableConteneur1 != null)
                {
                    NotifierErreurTableVide(dataTableConteneur1.TableName, nomConteneur2, nomConteneur1);
                }

                listeInfoFichierIdcConteneur2.Remove(infoFichierIdcConteneur2);
            }

            if (!string.IsNullOrEmpty(fichierManquant))
            {
                // The first element exists here because at least one missing name was recorded.
                // The grandparent folder name of its first file is the message's first argument.
                string message = string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.TableAbsente"), listeInfoFichierIdcConteneur1[0].ListeInfoFichier[0].Directory.Parent.Name, nomConteneur1, nomConteneur2, fichierManquant);
                _listeErreur.AppendLine(message);
            }

            return resultOparation;
        }

        private void NotifierErreurTableVide(string nomTable, string nomPremierConteneur, string nomDeuxiemeConteneur)
        {
            _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.TableVide"), nomTable, nomPremierConteneur, nomDeuxiemeConteneur));
        }

        /// <summary>
        /// Loads every file of the group, in list order, into the same DataTable through
        /// DataContainerReader, and names the table after the group, e.g. "T.idc".
        /// </summary>
        private static DataTable ChargerDonneesFichier(InfoFichierIdcConteneur conteneur)
        {
            var dataTable = new DataTable
            {
                Locale = CultureInfo.InvariantCulture
            };

            for (int i = conteneur.ListeInfoFichier.Count, j = 0; j < i; j++)
            {
                using (FileStream fileStream = new FileStream(Path.Combine(conteneur.ListeInfoFichier[j].Directory.ToString(), conteneur.ListeInfoFichier[j].Name), FileMode.Open))
                {
                    DataContainerReader dataContainerReader = new DataContainerReader(fileStream);
                    dataTable.Load(dataContainerReader);
                    dataTable.TableName = conteneur.Nom;
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Column counts are taken after exclusions have been removed. Row counts are compared only
        /// when both row collections are non-null.
        /// </summary>
        private void ComparerNombreColonneEtLigneTable(DataTable table1, DataTable table2)
        {
            // Tout d'abord, les colonnes
            int nbColonne1 = table1.Columns.Count;
            int nbColonne2 = table2.Columns.Count;

            if (nbColonne1 != nbColonne2)
            {
                _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.NombreColonne"), table1.TableName, _nomConteneur1, nbColonne1, _nomConteneur2, nbColonne2));
            }

            if (table1.Rows != null && table2.Rows != null)
            {
                int nbElementTable1 = table1.Rows.Count;
                int nbElementTable2 = table2.Rows.Count;

                // Puis, le nombre de ligne
                if (nbElementTable1 != nbElementTable2)
                {
                    _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.NombreElementTable"), table1.TableName, nbElementTable1, _nomConteneur1, nbElementTable2, _nomConteneur2));
                }
            }
        }

        /// <summary>
        /// Handles each column of the first collection not yet in listeColonneTraite by looking for
        /// the same-named column in the second. A missing column gives a ColonneExiste message; a
        /// present one is checked by DataColumnComparer, whose violations are appended after a
        /// TableColonne header.
        /// </summary>
        private void ComparerListeColonnes(DataColumnCollection listeColonneTable1, DataColumnCollection listeColonneTable2, string nomTable1, List<string> listeColonneTraite, string nomPremierConteneur, string nomDeuxiemeConteneur)
        {
            string detailMessageSupplementaire = string.Empty;

            foreach (DataColumn colonneTable1 in listeColonneTable1)
            {
                if (!listeColonneTraite.Contains(colonneTable1.ColumnName))
                {
                    DataColumn colonneTable2 = listeColonneTable2[colonneTable1.ColumnName];
                    if (colonneTable2 == null)
                    {
                        _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneExiste"), nomTable1, colonneTable1.ColumnName, nomPremierConteneur, nomDeuxiemeConteneur));
                    }
                    else
                    {
                        BusinessResult resultOparation = DataColumnComparer.ComparerColonnes(colonneTable1, colonneTable2, nomPremierConteneur, nomDeuxiemeConteneur);
                        if (!resultOparation.IsSuccess)
                        {
                            _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.TableColonne"), colonneTable1.Table.TableName, colonneTable1.ToString()));
                            foreach (BusinessViolation businessViolation in resultOparation.Violations)
                            {
                                _listeErreur.AppendLine(businessViolation.Message);
                            }

                            // detailMessageSupplementaire stays empty, so this appends a blank
                            // line after the violations.
                            _listeErreur.AppendLine(detailMessageSupplementaire);
                        }
                    }
                }

                // The column is recorded even when no match was found, so the later reverse call
                // skips it.
                listeColonneTraite.Add(colonneTable1.ColumnName);
            }
        }

        /// <summary>
        /// Pairs rows by narrowing the rows of table 2 column by column. For each row of table 1,
        /// it keeps only candidates equal to it in the current column, stops when none remain, and
        /// compares the two rows as soon as exactly one remains. Example: a row (Id=1, Nom=A) with
        /// candidates (1, A) and (1, B) keeps two after Id and one after Nom, which is then
        /// compared. A row of table 1 with no unique match records nothing here.
        /// </summary>
        private void ComparerContenuTable(DataTable table1, DataTable table2, DataColumnCollection listeColonne1, DataColumnCollection listeColonne2, string nomConteneur1, string nomConteneur2)
        {
            // On récupère la liste des lignes de chaque table
            var listeLigneTable1 = table1.Rows.Cast<DataRow>();
            var listeLigneTable2 = table2.Rows.Cast<DataRow>().ToList();
            _numeroLigne         = 0;

            foreach (DataRow ligne1 in listeLigneTable1)
            {
                _numeroLigne++;

                // Chercher dans l'autre table la ligne ayant les mêmes valeur sur les colonnes de clé primaire
                // la liste à comparer est une clone de la liste de l'autre tables, et on supprime les éléments de la liste à chaque tour de boucle
                IList<DataRow> listeLigneTable2Clone = listeLigneTable2;

                foreach (DataColumn colonne1 in listeColonne1)
                {
                    DataColumn colonne2 = listeColonne2[colonne1.ColumnName];
                    if (colonne2 == null)
                    {
                        continue;
                    }

                    //// Il faut que la ligne dont les valeurs sont équivalentes pour les colonnes de clé primaire
                    listeLigneTable2Clone = listeLigneTable2Clone.Where(x => x[colonne2].Equals(ligne1[colonne1])).ToList();
                    int nombreLignetrouvee = listeLigneTable2Clone.Count;

                    if (nombreLignetrouvee == 0)
                    {
                        break;
                    }

                    if (nombreLignetrouvee == 1)
                    {
                        //// On compare les valeurs
                        ComparerDeuxLignes(ligne1, listeLigneTable2Clone[0], listeColonne1, listeColonne2, nomConteneur1, nomConteneur2);
                        // Removing the paired row keeps it from matching a later row of table 1.
                        listeLigneTable2.Remove(listeLigneTable2Clone[0]);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Names not found are skipped. The collection returned is the one passed in, now changed.
        /// </summary>
        private static DataColumnCollection RetirerColonnes(DataColumnCollection listeColonnes, List<string> colonnesASupprimer)
        {
            foreach (string colonne in colonnesASupprimer)
            {
                DataColumn col = listeColonnes[colonne];
                if (col != null)
                {
                    listeColonnes.Remove(col);
                }
            }

            return listeColonnes;
        }

        /// <summary>
        /// Compares same-named columns with object.Equals on the boxed values, so values of
        /// different types, such as an int 1 and a long 1, count as different.
        /// </summary>
        private void ComparerDeuxLignes(DataRow ligne1, DataRow ligne2, DataColumnCollection listeColonne1, DataColumnCollection listeColonne2, string nomConteneur1, string nomConteneur2)
        {
            DataColumn colonne2;

            foreach (DataColumn column in listeColonne1)
            {
                colonne2 = listeColonne2[column.ColumnName];
                if (colonne2 != null)
                {
                    // On compare deux à deux les valeurs des colonnes des deux tables
                    if (!ligne1[column].Equals(ligne2[colonne2]))
                    {
                        // Differences where both values print as empty, such as DBNull against an
                        // empty string, are ignored.
                        if (!string.IsNullOrEmpty(ligne1[column].ToString()) || !string.IsNullOrEmpty(ligne2[colonne2].ToString()))
                        {
                            // Array values are compared byte by byte instead of by reference,
                            // since Equals on two arrays is true only for the same instance.
                            if (ligne1[column].GetType().IsArray && ligne2[colonne2].GetType().IsArray)
                            {
                                var tableau1 = (byte[])ligne1[column];
                                var tableau2 = (byte[])ligne2[colonne2];
                                ComparerTableauxBytes(tableau1, tableau2, column.ColumnName, column.Table.TableName, nomConteneur1, nomConteneur2);
                            }
                            else
                            {
                                _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ValeurColonne"), column.Table.TableName, column.ColumnName, _numeroLigne, ligne1[column], nomConteneur1, ligne2[colonne2], nomConteneur2));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Different lengths give one message and stop the check. Otherwise each differing position
        /// adds the same ElementTableauByte message, so three differing bytes add three identical
        /// lines.
        /// </summary>
        private void ComparerTableauxBytes(byte[] tableau1, byte[] tableau2, string nomColonne, string nomTable, string nomConteneur1, string nomConteneur2)
        {
            int nbElementTable = tableau1.Length;
            if (nbElementTable != tableau2.Length)
            {
                _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.NombreElementTableauByte"), nomTable, nomColonne, _numeroLigne, nomConteneur1, nbElementTable, nomConteneur2, tableau2.Length));
                return;
            }

            for (int i = 0; i < nbElementTable; i++)
            {
                if (tableau1[i] != tableau2[i])
                {
                    _listeErreur.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ElementTableauByte"), nomTable, nomColonne));
                }
            }
        }

        /// <summary>
        /// Returns the table's own exclusion list followed by the global list, or the global list
        /// alone when the table has no entry. Table names are the group names, such as "T.idc".
        /// </summary>
        private static List<string> MettreAJourListeColonneASupprimer(string nomTable, List<string> listeColonneAExclure, Dictionary<string, List<string>> dicoColonneParTableAExclure)
        {
            listeColonneAExclure = listeColonneAExclure.IsNullOrEmpty() ? new List<string>() : listeColonneAExclure;
            dicoColonneParTableAExclure = dicoColonneParTableAExclure.IsNullOrEmpty() ? new Dictionary<string, List<string>>() : dicoColonneParTableAExclure;

            List<string> resultatMiseAJour;
            if (dicoColonneParTableAExclure.TryGetValue(nomTable, out resultatMiseAJour))
            {
                resultatMiseAJour.AddRange(listeColonneAExclure);
            }
            else
            {
                resultatMiseAJour = listeColonneAExclure;
            }

            return resultatMiseAJour;
        }

        #endregion

        #region Classe privée

        /// <summary>
        /// Groups the .idc files that share one file name: Nom holds that name and ListeInfoFichier
        /// holds the files, possibly from several subfolders.
        /// </summary>
        private class InfoFichierIdcConteneur
        {
            #region Propriétés

            /// <summary>
            /// Obtient ou définit le nom du conteneur.
            /// </summary>
            public string Nom { get; set; }

            /// <summary>
            /// Obtient ou définit la liste des informations sur les fichier <seealso cref="FileInfo"/> du conteneur.
            /// </summary>
            public List<FileInfo> ListeInfoFichier { get; set; }

            #endregion
        }

        #endregion
    }
}
