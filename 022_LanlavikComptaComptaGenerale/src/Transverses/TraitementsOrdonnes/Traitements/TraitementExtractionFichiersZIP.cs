namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using System;
    using System.Globalization;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.IO;
    using Ionic.Zip;
    using IO = System.IO;

    /// <summary>
    /// Définit le traitement ordonné de decompactage des fichiers ZIP.
    /// </summary>
    public class TraitementExtractionFichiersZIP : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        private static string _nomFichierARemonter;

        /// <summary>
        /// Obtient le chemin du répertoire applicatif courant.
        /// </summary>
        private static string RepertoireExe
        {
            get { return PathUtils.GetCurrentAssemblyPath(); }
        }

        /// <summary>
        /// Nom du fichier qui doit se trouver dans la pack de MAJ
        /// </summary>
        private static string NomFichierARemonter
        {
            get
            {
                if (_nomFichierARemonter.IsNullOrEmpty())
                {
                    var vraiVersion = COVersionHelper.ObtenirVersionCourante();
                    var verisonAVerifier = vraiVersion.Split('.');
                    if (verisonAVerifier.Length >= 2)
                    {
                        if (verisonAVerifier[1].Length < 2) // Pour les versions 2012.9, 2014.9 ...
                        {
                            verisonAVerifier[1] = "0" + verisonAVerifier[1]; // On ajoute 0 devant
                        }

                        _nomFichierARemonter = string.Format(CultureInfo.InvariantCulture, "*V{0}{1}.zip", verisonAVerifier[0], verisonAVerifier[1]);
                    }
                    else
                    {
                        _nomFichierARemonter = string.Empty;
                    }
                }

                return _nomFichierARemonter;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TraitementExtractionFichiersZIP" />.
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable associé.</param>
        /// <param name="comportementEnCasErreur">Le comportement à avoir en cas d'erreur : arrêt ou passage au traitement suivant.</param>
        public TraitementExtractionFichiersZIP(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
           : base(definition, notifiable, comportementEnCasErreur, null, NomFichierARemonter, true)
        {
        }

        /// <summary>
        /// Obtient le message à afficher concernant le traitement de décompactage de zip.
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementExtractionFichiersZip");
            }
        }

        /// <summary>
        /// Initialise la liste des répertoires sur lesquels agit le traitement.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            this.AjouterRepertoireMAJ();
            this.AjouterRepertoireMAJBase();
        }

        /// <summary>
        /// Lit la date du fichier ZIP traité
        /// </summary>
        /// <param name="fichier">Le fichier à lire</param>
        /// <returns>La date du fichier, DateTime.MinValue si le fichier ne peut pas être lu</returns>
        protected override DateTime DonnerDateModificationFichier(string fichier)
        {
            return ZipFileHelper.RecupererDateFichier(fichier);
        }

        /// <summary>
        /// Démarre l'action de traitement sur les fichiers concernées.
        /// </summary>
        /// <returns>Résultat d'exécution de l'action.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var executionResult = new BusinessResult();

            // Extraction des fichiers
            ExtraitFichiersZip();

            return executionResult;
        }

        /// <summary>
        /// Extrait les fichiers BELLATRO à partir des fichiers ZIP.
        /// </summary>
        protected void ExtraitFichiersZip()
        {
            if (this.PossedeFichiersATraiter)
            {
                var pathTempo = IO.Path.Combine(IO.Path.GetTempPath(), "ExtraitFichiersZip_" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture));
                IO.Directory.CreateDirectory(pathTempo);

                try
                {
                    var repertoireExe = RepertoireExe;

                    // Extraction de tous les fichiers *.zip du répertoire de MAJ.
                    int fichiersTraites = 0;
                    foreach (var fichierZip in this.DonnerFichiersATraiterOrdonnesParDate())
                    {
                        // le fichier zip doit être déplacé dans un dossier temporaire puis son exécution doit se faire dans ledit dossier sinon
                        // on se retrouve à utiliser la version des actions dans le cas des packs différées alors qu'elle a été mise à jour
                        var nouveauCheminFichier = IO.Path.Combine(pathTempo, IO.Path.GetFileName(fichierZip));
                        IO.File.Copy(fichierZip, nouveauCheminFichier, true);
                        IO.File.Delete(fichierZip);

                        try
                        {
                            // Extraction du zip
                            if (!this.ExtraitFichierZip(nouveauCheminFichier, repertoireExe))
                            {
                                IO.File.Copy(nouveauCheminFichier, fichierZip, true);
                            }

                            IO.File.Delete(nouveauCheminFichier);
                            fichiersTraites++;
                            // On renvoie l'avancement du traitement
                            this.OnProgressTraitementInterne(fichiersTraites + "/" + this.FichiersATraiter.Count);
                        }
                        catch (Exception)
                        {
                            IO.File.Copy(nouveauCheminFichier, fichierZip, true);
                            IO.File.Delete(nouveauCheminFichier);
                            throw;
                        }
                    }
                }
                finally
                {
                    SuppressionProtegeeRepertoireTempo(pathTempo);
                }
            }
        }

        private static void SuppressionProtegeeRepertoireTempo(string pathTempo)
        {
            try
            {
                IO.Directory.Delete(pathTempo, true);
            }
            catch (Exception ex)
            {
                if (!(ex is UnauthorizedAccessException || ex is IO.IOException || ex is IO.PathTooLongException))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Extrait un fichier zip (dans le répertoire désigné dans le zip).
        /// </summary>
        /// <param name="nomFichierZip">Nom du fichier zip.</param>
        /// <param name="repertoireExe">Répertoire de l'exe courant.</param>
        /// <returns><c>true</c> s'il y a un répertoire dans les commentaires du zip et qu'il a pu étre extrait.</returns>
        private bool ExtraitFichierZip(string nomFichierZip, string repertoireExe)
        {
            var result = false;
            using (var zipFile = new ZipFile(nomFichierZip))
            {
                if (!string.IsNullOrWhiteSpace(zipFile.Comment))
                {
                    var repertoireDestination = ZipFileHelper.RecupererRepertoireDestination(zipFile);
                    if (!string.IsNullOrWhiteSpace(repertoireDestination))
                    {
                        // On doit traduire le chemin relatif en chemin exploitable
                        repertoireDestination = TransformerCheminEnCheminExploitable(repertoireDestination, repertoireExe);
                        try
                        {
                            // Events de Zip.
                            zipFile.ExtractProgress += this.Zip_ExtractProgress;

                            zipFile.ExtractAll(repertoireDestination, ExtractExistingFileAction.OverwriteSilently);
                            result = true;
                        }
                        catch (Exception e)
                        {
                            result = false;
                            Trace.Write(e, TraceLevel.Verbose, ExceptionUserImpact.Unknown);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Supprime, avant l'extraction de chaque fichier, l'éventuel fichier <c>.PendingOverwrite</c> qui lui est associé.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Les données contextuelles de l'evènement d'extraction.</param>
        private void Zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                var entryName = e.CurrentEntry.FileName;
                entryName = entryName.Replace("/", "\\");
                if (!entryName.EndsWith("\\"))
                {
                    var currentFileName = System.IO.Path.Combine(e.ExtractLocation, entryName);
                    currentFileName += ".PendingOverwrite";
                    if (System.IO.File.Exists(currentFileName))
                    {
                        System.IO.File.Delete(currentFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Transforme le chemin spécifié en chemin exploitable en lieu et place de l'original.
        /// </summary>
        /// <param name="cheminSource">Le chemin à modifier éventuellement.</param>
        /// <param name="repertoireExe">Répertoire de l'application côté serveur applicatif.</param>
        /// <returns>Chemin vers un fichier ou répertoire.</returns>
        private static string TransformerCheminEnCheminExploitable(string cheminSource, string repertoireExe)
        {
            return TransformerCheminEnCheminExploitable(cheminSource, repertoireExe, false);
        }

        /// <summary>
        /// Transforme le chemin spécifié en chemin exploitable en lieu et place de l'original.
        /// </summary>
        /// <param name="cheminSource">Le chemin à modifier éventuellement.</param>
        /// <param name="repertoireExe">Répertoire de l'application.</param>
        /// <param name="isDebug">Indique si le mode debug est actif.</param>
        /// <returns>Chemin vers un fichier ou répertoire.</returns>
        public static string TransformerCheminEnCheminExploitable(string cheminSource, string repertoireExe, bool isDebug)
        {
            // Ceci est la valeur du cas classique.
            var cheminArrange = IO.Path.Combine("..", cheminSource);

            // Cas du débug : on part du répertoire du programme.
            if (isDebug)
            {
                cheminArrange = IO.Path.Combine(ApplicationHelper.ProgramPath, cheminSource);
            }

            if (cheminSource.Length > 0)
            {
                // Chemin absolu ou chemin commençant par un séparateur : on le conserve tel quel.
                if (Lanlavik.StringHelper.EqualsIgnoreCase(IO.Path.GetFullPath(cheminSource), cheminSource) ||
                    cheminSource.StartsWith(IO.Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    cheminArrange = cheminSource;
                }
                else if (cheminSource.Length > 1)
                {
                    // Chemins avec une lettre de lecteur au début.
                    if (cheminSource[1] == ':')
                    {
                        cheminArrange = cheminSource[0] + ":" + "..\\" + cheminSource.Substring(2, cheminSource.Length - 2);
                    }
                }
            }

            // Extraire le zip en prenant le répertoire courant de l'exe plutot que sa racine, qui ne fonctionne pas
            // si le process est lancé à partir d'un shortcut.
            // Si le repertoire courant n'est pas le repertoire de l'exe alors on calcul le chemin absolu (cela n'affecte donc pas le cas du démarrage de l'exe directement, que l'on ne veut pas)
            cheminArrange = TransformerCheminEnAbsoluSuivantRepertoireExecutionSiDifferent(cheminArrange, repertoireExe);
            return cheminArrange;
        }

        /// <summary>
        /// Remplace le chemin relatif spécifié en chemin absolu suivant le répertoire d'exécution en cours si différent de l'emplacement de l'application dans le chemin d'entrée.
        /// </summary>
        /// <param name="cheminSource">Le chemin à modifier éventuellement.</param>
        /// <param name="repertoireExe">Répertoire de l'application côté serveur applicatif.</param>
        /// <returns>Chemin vers un fichier ou répertoire.</returns>
        private static string TransformerCheminEnAbsoluSuivantRepertoireExecutionSiDifferent(string cheminSource, string repertoireExe)
        {
            if (!string.IsNullOrEmpty(repertoireExe) && !string.Equals(System.Environment.CurrentDirectory, repertoireExe, StringComparison.CurrentCultureIgnoreCase) && cheminSource.StartsWith(".." + IO.Path.DirectorySeparatorChar, StringComparison.CurrentCultureIgnoreCase))
            {
                return IO.Path.Combine(repertoireExe, cheminSource);
            }

            return cheminSource;
        }
    }
}
