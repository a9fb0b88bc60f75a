/*
 * Collects per-dossier document migration results, drives a progress gauge, and writes per-dossier
 * summaries to the migration report. NotifierDocumentMigreDossier must register a dossier before
 * NotifierDocumentNonMigre or NotifierContenuRapportDossier use its id, because both read
 * _listeResultat through the indexer, which throws KeyNotFoundException for a missing key.
 * Migrated documents are kept in one flat list shared by all dossiers, while non-migrated ones are
 * stored per dossier. The gauge notifications map to Wait Start, ProgressOne and Stop, and several
 * document-level notifications do nothing.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public class GestionnaireVisuelTraitementMigrationDocumentPFD : INotifiableMigrationDocumentEnLigne
    {
        private readonly IGestionnaireRapportMigrationDocument _gestionnaireRapport;
        /// <summary>
        /// Keyed by dossier Id; each entry holds the expected total and the documents that failed
        /// for that dossier.
        /// </summary>
        private readonly Dictionary<Guid, ResultatMigrationDossierPourRapport> _listeResultat = new();
        /// <summary>
        /// Holds migrated documents from every dossier, so it only ever yields a global count.
        /// </summary>
        private readonly List<DocumentMigrationPFD> _listeDocumentMigre = [];
        private readonly Wait _wait = new();
        
        public GestionnaireVisuelTraitementMigrationDocumentPFD(IGestionnaireRapportMigrationDocument gestionnaireRapport)
        {
            Requires.NotNull(gestionnaireRapport, "gestionnaireRapport");
            _gestionnaireRapport = gestionnaireRapport;
        }
        
        public void NotifierDocumentMigre(DocumentMigrationPFD document)
        {
            _listeDocumentMigre.Add(document);
        }
        
        public void NotifierDocumentNonMigre(DocumentMigrationPFD document)
        {
            // Indexes by document.IdDossier; the dossier must already have been registered by
            // NotifierDocumentMigreDossier.
            _listeResultat[document.IdDossier].ListeDocumentNonMigre.Add(document);
        }
        
        public void NotifierDocumentMigreDossier(Dossier dossier, int nbTotalDocumentAMigrer)
        {
            // Dictionary.Add throws ArgumentException if the same dossier Id is registered twice.
            _listeResultat.Add(dossier.Id, new ResultatMigrationDossierPourRapport() {
                        NbTotalDocument = nbTotalDocumentAMigrer,
                        ListeDocumentNonMigre = new List<DocumentMigrationPFD>(),
                        CodeDossier = dossier.Code,
                        DossierId = dossier.Id
                    });
        }
        
        /// <summary>
        /// Builds a new list on each call, concatenating each dossier's failures in the
        /// dictionary's enumeration order.
        /// </summary>
        public List<DocumentMigrationPFD> FournirListeDocumentNonMigre()
        {
            var listeResultat = new List<DocumentMigrationPFD>();
            foreach(var entree in _listeResultat)
            {
                listeResultat.AddRange(entree.Value.ListeDocumentNonMigre);
            }
            return listeResultat;
        }
        
        /// <summary>
        /// The count covers all dossiers, not just the current one.
        /// </summary>
        public int FournirNombreDocumentMigre()
        {
            return _listeDocumentMigre.Count;
        }
        
        public void NotifierLancementJaugePrincipaleDossier(int nbEtape)
        {
            // nbEtape sets the number of gauge steps; PiloteMigrationDocumentPFD passes the number
            // of dossiers, and each NotifierEtapeSuivanteMigrationDossier advances the gauge by
            // one.
            _wait.Start(Lanlavik.WaitDialogMode.Jauge, Lanlavik.WaitOptions.None, nbEtape, ApplicationResources.Instance.GetString("Migration.PFD.NotifiableMigrationDocumentPFD.JaugePrincipaleTitre"));
        }
        
        public void NotifierLancementJaugeSecondaireDocument(int nbEtape)
        {
            //not needed
        }
        
        public void NotifierDossierCourant(Dossier dossier)
        {
            // Only the status text changes; the progress position is left as it is.
            _wait.Status = ApplicationResources.Instance.GetString("Migration.PFD.NotifiableMigrationDocumentPFD.JaugeAvancementDossier", dossier.Code);
        }
        
        public void NotifierDocumentCourant(DocumentMigrationPFD document)
        {
        }
        
        public void NotifierEtapeSuivanteMigrationDossier()
        {
            _wait.ProgressOne();
        }
        
        public void NotifierEtapeSuivanteMigrationDocument(int nbDocument)
        {
        }
        
        public void NotifierArretJaugePrincipaleDossier()
        {
            _wait.Stop();
        }
        
        public BusinessResult NotifierContenuRapportDossier(BusinessResult br, Guid idDossier)
        {
            var idDossierDocument = _listeResultat[idDossier];
            var totalDocument = idDossierDocument.NbTotalDocument;
            // The migrated count is derived rather than counted: with NbTotalDocument 10 and 3
            // documents not migrated, 7 is reported, giving the format arguments (code, 7, 10).
            var totalDocumentMigre = totalDocument - idDossierDocument.ListeDocumentNonMigre.Count;
            // The summary line is followed by a newline and the error block, which may be empty.
            var builder = string.Format(ApplicationResources.Instance.GetString("Migration.PFD.RapportTraitementVisuel.ResumeResultatMigrationDossier"), idDossierDocument.CodeDossier, totalDocumentMigre, totalDocument)
                        + Environment.NewLine + AjouterErreur(br);
            return _gestionnaireRapport.AlimenterRapport(builder);
        }

        private string AjouterErreur(BusinessResult br)
        {
            BusinessViolationCollection collectionErreur = br.AllErrors();
            var stringBuilder = new StringBuilder();
            // With no errors an empty string is returned, so the summary ends with only the
            // newline.
            if (collectionErreur.Count > 0)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine(ApplicationResources.Instance.GetString("Migration.PFD.RapportTraitementVisuel.EnteteMessageErreur"));
                foreach (var erreur in collectionErreur)
                {
                    // Each error sits on its own line, indented with a tab and a dash under the
                    // error header.
                    stringBuilder.AppendLine("\t- " + erreur.Message);
                }
            }
            return stringBuilder.ToString();
        }
        
        public BusinessResult NotifierFinalisationRapport(BusinessResult br)
        {
            return _gestionnaireRapport.FinaliserRapport(br);
        }
        
        public BusinessResult<TreatmentDetailParameters> RecupererRapportTraitement()
        {
            // Value is created up front so that the caller always receives a parameters object,
            // even when fetching the report fails.
            BusinessResult<TreatmentDetailParameters> retour = new BusinessResult<TreatmentDetailParameters>() { Value = new TreatmentDetailParameters() };
            BusinessResult<TreatmentReport> brRapport = _gestionnaireRapport.ObtenirRapport();
            retour.Merge(brRapport);
            // TreatmentReport is set only when the report was obtained and is not null; otherwise
            // it keeps its default.
            if (brRapport.IsSuccessAndNotNull)
            {
                retour.Value.TreatmentReport = brRapport.Value;
            }
            return retour;
        }
    }
}
