using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ModificationDomaineFichierREV;
using Lanlavik.Data;
using Ionic.Zip;
using Microsoft.Win32;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Définit le module de l'écran.
    /// </summary>
    public class ModificationDomaineFichierREVModule : UIItemModule<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView>
    {
        #region XAML Resources

        #region ChoisirFichierCommand

        public static readonly ViewCommandProperty<ModificationDomaineFichierREVModule> ChoisirFichierCommandProperty =
            new ViewCommandProperty<ModificationDomaineFichierREVModule>("ChoisirFichierCommand", ChoisirFichierCommandProperty_Execute);

        /// <summary>
        /// Obtient la commande de choix du fichier.
        /// </summary>
        public ViewCommand ChoisirFichierCommand
        {
            get { return GetValue<ViewCommand>(ChoisirFichierCommandProperty); }
        }

        /// <summary>
        /// The chosen path is written only if the dialog returns true; cancelling leaves the item
        /// untouched.
        /// </summary>
        private static void ChoisirFichierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ModificationDomaineFichierREVModule> e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            if (ofd.ShowDialog() == true)
            {
                // The item is put into edit mode only when it is not already editing, so the path
                // change is tracked as an edit.
                if (e.EntityView.CurrentItem.EditState == EditState.None)
                {
                    e.EntityView.CurrentItem.BeginEdit();
                }

                e.EntityView.CurrentItem.CheminFichier = ofd.FileName;
            }
        }

        #endregion

        #endregion

        #region Constructeurs

        public ModificationDomaineFichierREVModule()
        {
            // The actual rewrite runs during save, and the confirmation message only after the
            // save completes.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // DomaineId.Value throws if no domain was chosen; the current item must hold both a
            // domain and a path.
            BusinessResult businessResult = ModifierDomaineFichierZip(CurrentItem.DomaineId.Value, CurrentItem.CheminFichier);
            // An unsuccessful result is reported here.
            CheckBusinessResult(businessResult);
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            DialogBox.ShowSaved();
        }

        #endregion

        #region Méthodes

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Starts the screen with a new empty item so the form always has something to edit.
            Manager.MoveCurrentTo(new ModificationDomaineFichierREVUI());
        }

        #region Modification du paramètre dans le fichier

        /// <summary>
        /// Fonction permettant de modifier le domaine dans un fichier texte
        /// </summary>
        /// <param name="codeDomaine">Nouveau code domaine du fichier</param>
        /// <param name="cheminFichier">Chemin vers le fichier à modifier</param>
        /// <returns>Retourne un BusinessResult à UI</returns>
        private static BusinessResult ModifierDomaineFichierTexte(int codeDomaine, string cheminFichier)
        {
            BusinessResult resultat = new BusinessResult();

            // The whole file is read into memory first, because the StreamWriter below truncates
            // the same path.
            String[] fichier = File.ReadAllLines(cheminFichier);

            using (StreamWriter outputFile = new StreamWriter(cheminFichier))
            {
                // Only the first line holding both DomaineId tags is rewritten; later matches are
                // copied unchanged.
                Boolean modifie = true;
                for (int i = 0; i < fichier.Length; i++)
                {
                    if (modifie && fichier[i].Contains("<DomaineId>") && fichier[i].Contains("</DomaineId>"))
                    {
                        modifie = false;

                        Regex syncRegex = new Regex("<DomaineId>(.*?)</DomaineId>", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                        // Every DomaineId element on that line gets the new code, written in
                        // invariant culture, for example 42 gives <DomaineId>42</DomaineId>.
                        fichier[i] = syncRegex.Replace(fichier[i], String.Format(CultureInfo.InvariantCulture, "<DomaineId>{0}</DomaineId>", codeDomaine.ToString(CultureInfo.InvariantCulture)));
                    }

                    outputFile.WriteLine(fichier[i]);
                }

                // No matching line was found, yet the file has already been rewritten with its
                // original lines and the error is still returned.
                if (modifie)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                        "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.FichierIncompatible", /* Le fichier {0} n'est pas compatible */
                        cheminFichier);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Crée un objet <see cref="BusinessResult" /> permettant de modifier le domaine d'un fichier de configuration REV
        /// </summary>
        /// <param name="codeDomaine">Code du domaine vers lequel le fichier doit être exportable</param>
        /// <param name="cheminFichier">Chemin du fichier à modifier</param>
        /// <returns>
        /// Un objet <see cref="BusinessResult" /> permettant de metrre à jour le code domaine de fichier.
        /// </returns>
        /// <remarks>CU018-Importation fichier de transfert REV</remarks>
        private static BusinessResult ModifierDomaineFichierZip(int codeDomaine, string cheminFichier)
        {
            BusinessResult resultat = new BusinessResult();

            //S'il ne s'agit pas d'un fichier zip, on ne fait rien
            if (!ZipFile.IsZipFile(cheminFichier))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.FichierPasZip", /* Le fichier {0} n'est pas compatible */
                    cheminFichier);

                return resultat;
            }

            String repertoireZip = Path.GetDirectoryName(cheminFichier);
            String nomFichier = Path.GetFileName(cheminFichier);
            // The temporary folder sits next to the zip and ends with a separator, because later
            // paths are formed by plain concatenation.
            String repertoireTemporaire = Path.Combine(repertoireZip ?? String.Empty, "repertoireTemporairePourREV") + "\\";

            using (ZipFile zip1 = ZipFile.Read(cheminFichier))
            {
                List<String> listeFichiers = new List<String>();

                // An empty archive has nothing to rewrite and is reported as incompatible.
                if (zip1.Count == 0)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                        "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.FichierIncompatible", /* Le fichier {0} n'est pas compatible */
                        nomFichier);

                    return resultat;
                }

                foreach (ZipEntry entree in zip1)
                {
                    //L'entrée doit rester dans le répertoire temporaire
                    if (!EstDansRepertoire(repertoireTemporaire, entree.FileName))
                    {
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.FichierIncompatible", /* Le fichier {0} n'est pas compatible */
                            nomFichier);

                        if (Directory.Exists(repertoireTemporaire))
                        {
                            Directory.Delete(repertoireTemporaire, true);
                        }

                        return resultat;
                    }

                    // Folder entries hold no text and are left as they are in the archive.
                    if (entree.IsDirectory)
                    {
                        continue;
                    }

                    // Names are collected so the entries can be replaced only after every file has
                    // been rewritten successfully.
                    listeFichiers.Add(entree.FileName);

                    //Puis on extrait le fichier
                    entree.Extract(repertoireTemporaire, ExtractExistingFileAction.DoNotOverwrite);

                    //On modifie le domaine du fichier extrait
                    resultat.Merge(ModifierDomaineFichierTexte(codeDomaine, repertoireTemporaire + entree.FileName));

                    // The first failing file stops the process; the zip is not saved, and the
                    // temporary folder is removed.
                    if (!resultat.IsSuccess)
                    {
                        Directory.Delete(repertoireTemporaire, true);

                        return resultat;
                    }
                }

                // Entries are replaced only once every file has been rewritten. Each file is put
                // back in the folder it came from inside the archive.
                foreach (String fichier in listeFichiers)
                {
                    //On supprime les fichiers à l'intérieur du Zip
                    zip1.RemoveEntry(zip1[fichier]);

                    //On les remplace par les fichiers modifiés
                    zip1.AddFile(repertoireTemporaire + fichier, Path.GetDirectoryName(fichier) ?? String.Empty);
                }

                //On enregistre le fichier Zip modifié
                zip1.Save();
            }

            //On efface le répertoire de temporaire créé
            Directory.Delete(repertoireTemporaire, true);

            return resultat;
        }

        /// <summary>
        /// Indique si le chemin relatif d'une entrée reste à l'intérieur du répertoire donné
        /// </summary>
        /// <param name="repertoire">Répertoire de base, terminé par un séparateur</param>
        /// <param name="chemin">Chemin relatif de l'entrée</param>
        /// <returns>Vrai si le chemin complet est situé dans le répertoire</returns>
        private static bool EstDansRepertoire(string repertoire, string chemin)
        {
            // Both paths are made absolute so that "..\" segments are resolved before the prefix
            // comparison.
            String baseComplete = Path.GetFullPath(repertoire);
            String cheminComplet = Path.GetFullPath(Path.Combine(repertoire, chemin));

            // The comparison ignores case, as Windows paths do; the base ends with a separator, so
            // a sibling folder sharing its prefix does not match.
            return cheminComplet.StartsWith(baseComplete, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #endregion
    }
}
