namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Data;
    using Lanlavik.GI.External.GestionInterne.Parametres;
    using Lanlavik.ServiceModel;
    using Lanlavik.IO;
    using IO = System.IO;

    /// <summary>
    /// Définit le traitement de repartition des fichiers depuis les répertoires MAJ
    /// </summary>
    public class TraitementRepartitionFichierDepuisMAJ : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TraitementRepartitionFichierDepuisMAJ" />.
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable associé.</param>
        /// <param name="comportementEnCasErreur">Le comportement à avoir en cas d'erreur : arrêt ou passage au traitement suivant.</param>
        public TraitementRepartitionFichierDepuisMAJ(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Obtient le message à afficher concernant le traitement de répartition des fichiers.
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementRepartitionFichierDepuisMAJ");
            }
        }

        /// <summary>
        /// Indique si le traitement doit être execute
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                return base.NeedExecute && !ApplicationHelper.EstModeFAH;
            }
        }

        /// <summary>
        /// Démarre l'action de traitement de répartition des fichiers depuis le répertoire de MAJ
        /// </summary>
        /// <returns>Exécution de traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var executionResult = new BusinessResult();
            RepartirFichierDepuisMaj();

            return executionResult;
        }

        /// <summary>
        /// Repartit les fichiers contenus dans le répertoire de maj
        /// </summary>
        protected static void RepartirFichierDepuisMaj()
        {
            // C'est au serveur de faire la copie des fichiers
            if (!ApplicationHelper.EstModeFAH)
            {
                bool doitCopierFichiers = DoitCopierFichiersMaj();

                string repertoireMaj = ApplicationHelper.CheminRepertoireMaj;
                string repertoireMajSvg = ApplicationHelper.ProgramPath + "\\Maj_SVG\\";

                if (!IO.Directory.Exists(repertoireMajSvg))
                {
                    IO.Directory.CreateDirectory(repertoireMajSvg);
                }

                TraiterRepertoireMAJBase(repertoireMajSvg);

                List<string> listeRepertoiresBase = IO.Directory.GetDirectories(ApplicationHelper.ProgramPath, "maj_*").ToList();

                TraitementFichierBellatro(repertoireMaj, listeRepertoiresBase, doitCopierFichiers);
                TraitementFichierUti(repertoireMaj, listeRepertoiresBase, doitCopierFichiers);
            }
        }

        /// <summary>
        /// Traite le repertoire de base Maj_SVG du programme
        /// </summary>
        /// <param name="repertoireMajSvg">represente le repertoire Maj_SVG du programme</param>
        private static void TraiterRepertoireMAJBase(string repertoireMajSvg)
        {
            string repertoireMajBase = ApplicationHelper.CheminRepertoireMajBase;

            if (!IO.Directory.Exists(repertoireMajBase))
            {
                IO.Directory.CreateDirectory(repertoireMajBase);

                var listeFichiers = IO.Directory.GetFiles(repertoireMajSvg, "*.*", IO.SearchOption.TopDirectoryOnly).ToList();

                if (!listeFichiers.IsNullOrEmpty())
                {
                    foreach (var fichier in listeFichiers)
                    {
                        IO.File.Copy(fichier, IO.Path.Combine(repertoireMajBase, IO.Path.GetFileName(fichier)), true);
                    }
                }
            }
        }

        /// <summary>
        /// Répartit les fichiers qui sont contenus dans le fichier BELLATRO
        /// </summary>
        /// <param name="repertoireMaj">Le répertoire de mise à jour</param>
        /// <param name="listeRepBase">La liste des repertoire de base dans lesquels on va copier les fichiers</param>
        /// <param name="doitCopierFichier">Indicateur si on doit copier le fichier ( utilisé dans les cas où on veut juste supprimer le fichier)</param>
        private static void TraitementFichierBellatro(string repertoireMaj, List<string> listeRepBase, bool doitCopierFichier)
        {
            string fichierBellatro = IO.Path.Combine(ApplicationHelper.ProgramPath, "COMajSVG_Bellatro.txt");
            if (IO.File.Exists(fichierBellatro))
            {
                List<string> listeMotifsFichierBellatro = IO.File.ReadAllLines(fichierBellatro).ToList();
                foreach (string motifBellatro in listeMotifsFichierBellatro)
                {
                    if (!string.IsNullOrEmpty(motifBellatro) && motifBellatro.IndexOf(';') < 0)
                    {
                        CopierFichiersDansRepertoiresBase(repertoireMaj, motifBellatro, listeRepBase, doitCopierFichier);
                    }
                }
            }
        }

        /// <summary>
        /// Répartit les fichiers qui sont contenus dans le fichier UTI
        /// </summary>
        /// <param name="repertoireMaj">Le répertoire de mise à jour</param>
        /// <param name="listeRepBase">La liste des repertoire de base dans lesquels on va copier les fichiers</param>
        /// <param name="doitCopierFichier">Indicateur si on doit copier le fichier ( utilisé dans les cas où on veut juste supprimer le fichier)</param>
        private static void TraitementFichierUti(string repertoireMaj, List<string> listeRepBase, bool doitCopierFichier)
        {
            // On fait la copie de maj suivant le fichier Uti
            string fichierUti = IO.Path.Combine(ApplicationHelper.ProgramPath, "COMajSVG_Uti.txt");
            if (IO.File.Exists(fichierUti))
            {
                var listeMotifsFichierUti = IO.File.ReadAllLines(fichierUti).ToList();
                foreach (string motifUti in listeMotifsFichierUti)
                {
                    if (!string.IsNullOrEmpty(motifUti) && motifUti.IndexOf(';') < 0)
                    {
                        CopierFichiersDansRepertoiresBase(repertoireMaj, motifUti, listeRepBase, doitCopierFichier);
                    }
                }
            }
        }

        /// <summary>
        /// Indique si on copie les fichiers issu de la MAJ suivant le domaine et la règle des serveurs d'integration
        /// </summary>
        /// <returns>Booléen d'autorisation pour copie des fichiers maj.</returns>
        private static bool DoitCopierFichiersMaj()
        {
            bool copierFihier = true;
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Standard)
            {
                // Garantit que l'on n'exécute pas deux fois le même fichier dans le cas où le paramètre "Serveur(s) d'intégration" est renseigné.
                SimpleBusinessResultV2<string> execution = ServiceProvider.Instance.GetService<IParametresServiceV1>().LireServeurIntegration(ExternalServicesHelper.ExternalContextV1);
                if (execution.IsSuccess && !string.IsNullOrEmpty(execution.Value))
                {
                    copierFihier = Lanlavik.StringHelper.EqualsIgnoreCase(System.Environment.MachineName, execution.Value);
                }
            }

            return copierFihier;
        }

        /// <summary>
        /// Copie les fichiers dans les differents repertoires de base
        /// </summary>
        /// <param name="repSource">Le répertoire source</param>
        /// <param name="masqueRecherche">Le filtre sur les fichiers</param>
        /// <param name="listeRepertoiresCibles">Les répertoires cibles</param>
        /// <param name="doitCopierFichiers">Indique si on veut copier les fichiers</param>
        private static void CopierFichiersDansRepertoiresBase(string repSource, string masqueRecherche, List<string> listeRepertoiresCibles, bool doitCopierFichiers)
        {
            var listeFichiers = IO.Directory.GetFiles(repSource, masqueRecherche, IO.SearchOption.TopDirectoryOnly).ToList();
            if (!listeFichiers.IsNullOrEmpty())
            {
                foreach (var fichier in listeFichiers)
                {
                    if (doitCopierFichiers)
                    {
                        foreach (string repertoireBase in listeRepertoiresCibles)
                        {
                            IO.File.Copy(fichier, IO.Path.Combine(repertoireBase, IO.Path.GetFileName(fichier)), true);
                        }
                    }

                    IO.File.Delete(fichier);
                }
            }
        }
    }
}
