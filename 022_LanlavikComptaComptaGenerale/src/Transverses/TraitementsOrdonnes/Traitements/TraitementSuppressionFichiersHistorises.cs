/*
 * Deletes, from the update folders, files that the update report service returns or that are empty
 * and carry certain extensions. The search patterns in SchemasRecherche go to the base
 * constructor, and the target folders come from AjouterRepertoireMAJ and AjouterRepertoireMAJBase.
 * InitialiserListeFichierASupprimer wraps each found file with its date and size. ExecuteInterne
 * reduces the paths to bare names, asks the service which ones to remove, adds the empty
 * candidates, then deletes each name from every target folder.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Définit le traitement de suppression des fichiers historiqués 
    /// </summary>
    public class TraitementSuppressionFichiersHistorises : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe TraitementSuppressionFichiersHistorises.
        /// </summary>
        /// <param name="definition">Définition du traitement concerné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur.</param>
        public TraitementSuppressionFichiersHistorises(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur, null, SchemasRecherche)
        {
        }

        /// <summary>
        /// Obtient le message associé à la suppression des fichiers
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementSuppressionFichiersHistorises"); }
        }

        /// <summary>
        /// Initialise la liste des répertoires sur lesquels agit le traitement.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            AjouterRepertoireMAJ();
            AjouterRepertoireMAJBase();
        }

        /// <summary>
        /// Exécuteur de traitement interne.
        /// </summary>
        /// <returns>Exécution de traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var executionResult = new BusinessResult();

            // With no target folder there is nowhere to delete from, so the service is not even
            // called.
            if (EnumerableHelper.IsNullOrEmpty(this.ListeRepertoiresCibles))
            {
                return executionResult;
            }

            List<FichierTraitementMaj> fichiersHistorises = this.InitialiserListeFichierASupprimer();

            // Only the bare name is kept, so the service matches by name and each name is later
            // combined with every target folder. A file found in one folder is therefore also
            // deleted from the other folders holding the same name.
            fichiersHistorises.ForEach(fichier => fichier.NomFichier = Path.GetFileName(fichier.NomFichier));

            List<FichierTraitementMaj> fichiersVidesASupp = new List<FichierTraitementMaj>();
            BusinessResult<List<FichierTraitementMaj>> rsltMAJVide = ServiceProviderHelper<IRapportTraitementsMAJService>.Instance.ChargerListeFichiersTraitementMAJParFichiers(fichiersHistorises);
            // Service errors are merged into the result but do not stop the run: the empty-file
            // rule below still applies.
            executionResult.Merge(rsltMAJVide);
            if (rsltMAJVide.IsSuccess && rsltMAJVide.Value != null)
            {
                fichiersVidesASupp.AddRange(rsltMAJVide.Value);
            }

            // Compared after ToUpperInvariant, so the case of the extension on disk does not
            // matter.
            List<string> extensionsAGererVides = new List<string> { ".WWZ", ".ECR", ".RIB", ".OFX", ".CFONB", ".BAN", ".IPA", ".ITB" };

            foreach (FichierTraitementMaj fichierHist in fichiersHistorises)
            {
                // Example: "releve.ofx" with size 0 gives ".OFX", which is in the list, so it is
                // added; the same file with 12 bytes is kept.
                if (fichierHist.TailleFichier == 0 && extensionsAGererVides.Contains(Path.GetExtension(fichierHist.NomFichier).ToUpperInvariant()))
                {
                    fichiersVidesASupp.Add(fichierHist);
                }
            }

            // A file may appear twice, once from the service and once as empty; the File.Exists
            // check makes the second deletion a no-op.
            foreach (FichierTraitementMaj fichierMaj in fichiersVidesASupp)
            {
                foreach (string repCible in this.ListeRepertoiresCibles)
                {
                    var crtFichier = Path.Combine(repCible, fichierMaj.NomFichier);
                    if (File.Exists(crtFichier))
                    {
                        File.Delete(crtFichier);
                    }
                }
            }

            return executionResult;
        }

        /// <summary>
        /// Builds one entry per file found by the base class, keeping its full path, last write
        /// time and length; returns an empty list when there is nothing to process.
        /// </summary>
        private List<FichierTraitementMaj> InitialiserListeFichierASupprimer()
        {
            var retVal = new List<FichierTraitementMaj>();
            if (this.PossedeFichiersATraiter)
            {
                foreach (var fichier in this.FichiersATraiter)
                {
                    FileInfo info = new FileInfo(fichier);
                    var fichierTraitement = new FichierTraitementMaj()
                    {
                        DateFichier = info.LastWriteTime,
                        NomFichier = fichier,
                        TailleFichier = (int)info.Length
                    };
                    retVal.Add(fichierTraitement);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Obtient les schemas de recherche pour les fichiers a supprimer
        /// </summary>
        public static List<string> SchemasRecherche { get; } = new List<string> { "*.SGE", "*.GEZ", "*.WEZ", "*.TDB", "*.IPA", "*.GPZ", "BSTD*.SVG", "*.REV", "*.IXM", "*.IEF" };
    }
}
