/*
 * Runs a backup or a restore of the current company file in the Bramerio exchange format. Two
 * nested providers give the rules classes their context: values read from
 * EntreeComptaUIContext.DefaultContext, the executing assembly version, the COPROFI schema version
 * and a working directory. The restore provider also carries the new company identifier.
 * SauvegardeDonneeBramerio deletes any earlier archive and working subfolder, builds a backup
 * context and runs the extraction pilot. RemonteeDonneeBramerio, if the archive exists, picks an
 * integration pilot by whether a given entry is in it, and merges that pilot's result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;

using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ApplicationParametree.Exploiter.Echange;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Classe helper de sauvegarde/remontée BrameRio
    /// </summary>
    public static class SauvegardeRemonteeBramerioHelper
    {

        #region "Fournisseur de données"

        /// <summary>
        /// Classe embarquée dans l'application
        /// </summary>
        private class FournisseurDonneesContexteSauvegarde : IFournisseurDonneesContexteSauvegarde, IFournisseurDonneesContexteSauvegardeRemontee
        {
            /// <summary>
            /// Read on every access rather than captured, so the rules see the default context as
            /// it is when they query it.
            /// </summary>
            public int DomaineId
            {
                get { return EntreeComptaUIContext.DefaultContext.IdDomaine; }
            }

            public DirectoryInfo RepertoireTravail { get; private set; }

            public Guid EntrepriseId
            {
                get { return EntreeComptaUIContext.DefaultContext.IdEntreprise; }
            }

            public Guid DossierId
            {
                get { return EntreeComptaUIContext.DefaultContext.DossierId; }
            }

            public string CodeDossier
            {
                get { return EntreeComptaUIContext.DefaultContext.CodeDossier; }
            }

            public string CodeCollaborateur
            {
                get { return EntreeComptaUIContext.DefaultContext.CodeCollaborateur; }
            }

            public Guid? IdCollaborateur
            {
                get { return EntreeComptaUIContext.DefaultContext.IdCollaborateur; }
            }

            /// <summary>
            /// Version of the assembly that contains this class, read on each access.
            /// </summary>
            public Version VersionApplication
            {
                get { return Assembly.GetExecutingAssembly().GetName().Version; }
            }

            public Version VersionSchemaCOPROFI
            {
                get { return GeneralesRules.ObtenirVersionSchemaCOPROFI(); }
            }

            /// <summary>
            /// A null directory is rejected here, so RepertoireTravail is never null after
            /// construction.
            /// </summary>
            public FournisseurDonneesContexteSauvegarde(DirectoryInfo repertoireTravail)
            {
                if (repertoireTravail == null)
                {
                    throw new System.ArgumentNullException("repertoireTravail");
                }

                RepertoireTravail = repertoireTravail;
            }
        }

        /// <summary>
        /// Same context values as the backup provider plus the target company id.
        /// RemonteeDonneeBramerio gives it the archive's folder, not a subfolder, as its working
        /// directory.
        /// </summary>
        private class FournisseurDonneesContexteRemontee : FournisseurDonneesContexteSauvegarde, IFournisseurDonneesContexteRemontee
        {
            public Guid NouveauSocieteId { get; private set; }

            public FournisseurDonneesContexteRemontee(DirectoryInfo repertoireTravail, Guid nouveauSocieteId)
                : base(repertoireTravail)
            {
                NouveauSocieteId = nouveauSocieteId;
            }
        }
        #endregion

        /// <summary>
        /// Crée le sauvegarde des données en format Bramerio.
        /// </summary>
        public static BusinessResult SauvegardeDonneeBramerio(string repertoireTravail)
        {
            // Stockage de la sauvegarde ( fichier BRAMERIO à la racine )
            var nomFichier = System.IO.Path.Combine(repertoireTravail, CstBramerioEchange.ArchiveSauvegardeNom);

            // Fichier d'échange en cours, suppression pour partir propre.
            var archiveSauvegarde = new FileInfo(nomFichier);

            // Dossier d'échange en cours, suppression pour partir propre.
            var repertoireTravailBramerio = new DirectoryInfo(System.IO.Path.Combine(repertoireTravail, System.IO.Path.GetFileNameWithoutExtension(CstBramerioEchange.ArchiveSauvegardeNom)));

            // The subfolder is named after the archive without its extension; an archive named
            // A.ext beside it gives a folder A.
            if (repertoireTravailBramerio.Exists)
            {
                // Recursive delete, so a folder still holding files from an earlier run is removed
                // too.
                repertoireTravailBramerio.Delete(true);
            }

            if (archiveSauvegarde.Exists)
            {
                archiveSauvegarde.Delete();
            }

            // The provider gets the subfolder as working directory. The archive path computed
            // above is used here only to delete an old archive.
            var context = new ContexteSauvegardeRules(new FournisseurDonneesContexteSauvegarde(repertoireTravailBramerio)).ObtenirContexteSauvegarde();
            var piloteClientExtractionSauvegardeBramerio = new PiloteClientExtractionSauvegardeBramerio(context);
            piloteClientExtractionSauvegardeBramerio.Execute();

            // The pilot's ParametreRetour is returned as is, whereas the restore merges into a
            // fresh BusinessResult.
            return piloteClientExtractionSauvegardeBramerio.ParametreRetour;
        }

        /// <summary>
        /// Remonte les données d'une sauvegarde au format Bramerio.
        /// </summary>
        public static BusinessResult RemonteeDonneeBramerio(string repertoireTravail, Guid nouveauSocieteId)
        {
            // Stays empty when no archive exists. A missing file therefore yields a result with
            // nothing merged, not an exception.
            var businessResult = new BusinessResult();

            // Stockage de la sauvegarde ( fichier BRAMERIO à la racine )
            var nomFichier = System.IO.Path.Combine(repertoireTravail, CstBramerioEchange.ArchiveSauvegardeNom);
            // Fichier d'échange en cours, suppression pour partir propre.
            var archiveSauvegarde = new FileInfo(nomFichier);
            // Remontée (Integration)

            var contexteRemonteeRules = new ContexteRemonteeRules(new FournisseurDonneesContexteRemontee(archiveSauvegarde.Directory, nouveauSocieteId));

            // The rules object is built before this check, but neither pilot runs when the archive
            // is absent.
            if (archiveSauvegarde.Exists)
            {

                // ZipArchive built on a stream is opened in read mode, so here it is only
                // inspected for entries.
                var zipArchive = new ZipArchive( Lanlavik.Compta.Common.ApplicationParametree.Commun.StreamHelperBrameRio.FileToStream(archiveSauvegarde.FullName));
                // An archive containing the info entry goes to the current integration pilot.
                // Without it, the archive is handled by the V13-format pilot with its own context.
                if (zipArchive.GetEntry(CstBramerioEchange.FichierInfoEchangeNom) != null)
                {
                    var context = contexteRemonteeRules.ObtenirContexteRemontee();
                    var piloteClientIntegrationSauvegardeBramerio = new PiloteClientIntegrationSauvegardeBramerio(context);
                    piloteClientIntegrationSauvegardeBramerio.Execute();
                    businessResult.Merge(piloteClientIntegrationSauvegardeBramerio.ParametreRetour);
                }
                else
                {
                    var contexteRemonteeV13 = contexteRemonteeRules.ObtenirContexteRemonteeV13();
                    var PiloteClientFormatV13IntegrationEchangeDossier = new PiloteClientFormatV13IntegrationEchangeDossier(contexteRemonteeV13);
                    PiloteClientFormatV13IntegrationEchangeDossier.Execute();
                    businessResult.Merge(PiloteClientFormatV13IntegrationEchangeDossier.ParametreRetour);
                }
            }
            // Holds the merged result of whichever pilot ran, or nothing if none did.
            return businessResult;
        }
    }
}
