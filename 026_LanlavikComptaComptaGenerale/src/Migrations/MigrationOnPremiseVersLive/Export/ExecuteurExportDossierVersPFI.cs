/*
 * Exports every dossier to the online platform, one by one, and can later undo that export.
 * ExecuterTraitement records the start time, then ExporterListeDossier loads the dossiers and a
 * send pilot; for each dossier, ExporterDossier migrates one GEF document type and sends the
 * dossier. Each send token is stored in the shared ResultatExportDonneesVersPFI, and a summary is
 * written to the report. AnnulerTraitement relies on the start time kept in _dateDebutTraitement:
 * it marks as Obsolete the files deposited on the platform since then. ExecuterTraitement must
 * therefore run before AnnulerTraitement.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// One migration step. Its export result is merged into a single BusinessResult, which also
    /// carries every per-dossier error.
    /// </summary>
    public class ExecuteurExportDossierVersPFI : IExecuteurMigrationOnPremiseVersLive
    {
        private readonly IFournisseurExecuteurExportDossierVersPFI _fournisseurDonneesExecuteur;
        private readonly IGestionnaireJaugeAvancement _gestionnaireJauge;
        private readonly IMigrationGEFService _migrateurDocumentGef;
        private readonly IFournisseurDonneesEchangePlateformeReception _fournisseurDonneesEchangePlateformeReception;
        private readonly IFournisseurDonneesPublicationFichiers _fournisseurDonneesPublicationFichiers;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        /// <summary>
        /// Set at the start of ExecuterTraitement and read by AnnulerTraitement to select the files
        /// deposited by this run. Before any run it holds default(DateTime).
        /// </summary>
        private DateTime _dateDebutTraitement;

        /// <inheritdoc/>
        public int Ordre => 3;

        /// <summary>
        /// Le constructeur.
        /// </summary>
        /// <param name="fournisseurExecuteur"> Le fournisseur des données de l'exécuteur.</param>
        /// <param name="gestionnaireJauge"> Le gestionnaire de jauge d'avancement.</param>
        /// <param name="migrateurDocumentGef"> Le migrateur de la GEF.</param>
        /// <param name="fournisseurDonneesEchangePlateformeReception"> Le fournisseur des données d'échange sur la plate-forme.</param>
        /// <param name="fournisseurDonneesPublicationFichiers"> Le fournisseur des données de publication des fichiers.</param>
        /// <param name="gestionnaireRapport"> Le gestionnaire du rapport.</param>
        public ExecuteurExportDossierVersPFI(IFournisseurExecuteurExportDossierVersPFI fournisseurExecuteur, IGestionnaireJaugeAvancement gestionnaireJauge,
            IMigrationGEFService migrateurDocumentGef, IFournisseurDonneesEchangePlateformeReception fournisseurDonneesEchangePlateformeReception,
            IFournisseurDonneesPublicationFichiers fournisseurDonneesPublicationFichiers, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport)
        {
            Requires.NotNull(fournisseurExecuteur, "fournisseurExecuteur");
            Requires.NotNull(gestionnaireJauge, "gestionnaireJauge");
            Requires.NotNull(migrateurDocumentGef, "migrateurDocumentGef");
            Requires.NotNull(fournisseurDonneesEchangePlateformeReception, "fournisseurDonneesEchangePlateformeReception");
            Requires.NotNull(fournisseurDonneesPublicationFichiers, "fournisseurDonneesPublicationFichiers");
            Requires.NotNull(gestionnaireRapport, "gestionnaireRapport");
            _fournisseurDonneesExecuteur = fournisseurExecuteur;
            _gestionnaireJauge = gestionnaireJauge;
            _migrateurDocumentGef = migrateurDocumentGef;
            _fournisseurDonneesEchangePlateformeReception = fournisseurDonneesEchangePlateformeReception;
            _fournisseurDonneesPublicationFichiers = fournisseurDonneesPublicationFichiers;
            _gestionnaireRapport = gestionnaireRapport;
        }

        /// <inheritdoc/>
        public BusinessResult ExecuterTraitement(ResultatExportDonneesVersPFI resultatExportDonneesVersPFI)
        {
            // This is captured before any dossier is sent, so every file deposited by this run has
            // a deposit date at or after this value.
            _dateDebutTraitement = DateTime.Now;
            var result = ExporterListeDossier(resultatExportDonneesVersPFI);

            // The gauge moves one step for the whole executor, whatever the result, after the
            // per-dossier status messages.
            _gestionnaireJauge.PasserEtapeSuivante();
            return result;
        }

        private void ModifierStatutJaugeAvancement(Dossier dossier)
        {
            _gestionnaireJauge.ModifierStatutJaugePrincipale(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive.StatutExportDossier", dossier.Code));
        }

        /// <summary>
        /// Gets the dossier list, then the pilot, and stops early if either fails or is missing. It
        /// sends each dossier and records its token, and it always writes a report line based on
        /// the merged result.
        /// </summary>
        private BusinessResult ExporterListeDossier(ResultatExportDonneesVersPFI resultatExportDonneesVersPFI)
        {
            var result = new BusinessResult();
            var nbDossierAMigrer = 0;

            // An empty or failed list leads to the "no dossier" error in the else branch, so a
            // successful run always has at least one dossier.
            var brDossiers = _fournisseurDonneesExecuteur.FournirListeDossier();
            result.Merge(brDossiers);

            if (result.IsSuccess && brDossiers.Value.IsNotNullOrEmpty())
            {
                // This count goes to the report, which uses it to choose between the singular and
                // plural message.
                nbDossierAMigrer = brDossiers.Value.Count;

                var brPiloteEnvoyer = _fournisseurDonneesExecuteur.FournirPiloteEnvoiTortaliaLive();
                result.Merge(brPiloteEnvoyer);

                if (result.IsSuccess && brPiloteEnvoyer.Value != null)
                {
                    foreach (var dossier in brDossiers.Value)
                    {
                        var brPublicationDossier = ExporterDossier(brPiloteEnvoyer.Value, dossier);
                        result.Merge(brPublicationDossier);

                        // The token is added only while the accumulated result is still successful
                        // and the send returned a publication.
                        if (result.IsSuccess && brPublicationDossier.Value != null)
                        {
                            resultatExportDonneesVersPFI.DictionnaireTokensDossiers.Add(dossier.Code, brPublicationDossier.Value.Token);
                        }
                    }

                    // All errors gathered so far are joined with newlines and added to any
                    // existing MessagesErreurs text.
                    if (!result.IsSuccess)
                    {
                        resultatExportDonneesVersPFI.MessagesErreurs += string.Join(Environment.NewLine, result.AllErrors().Select(v => v.Message));
                    }
                }
            }
            else
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.ErreurAucunDossier"));
            }

            // The report is fed even on failure, and its own errors are merged into the returned
            // result.
            result.Merge(AlimenterRapport(result, nbDossierAMigrer));
            return result;
        }
        /// <summary>
        /// On success it writes one line, worded by count. For example, 1 dossier gives the
        /// single-dossier message, and 4 gives the plural message formatted with 4. On failure it
        /// writes a generic error line, then one line per error message.
        /// </summary>
        private BusinessResult AlimenterRapport(BusinessResult brTraitement, int nbDossierAMigrer)
        {
            var result = new BusinessResult();
            if (brTraitement.IsSuccess)
            {
                if(nbDossierAMigrer == 1)
                {
                    result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportExportUnDossierSucces")));
                }
                else
                {
                    result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportExportPlusieursDossiersSucces", nbDossierAMigrer)));
                }
            }
            else
            {
                // Each report write returns its own BusinessResult. These are merged so that a
                // failing report shows up in the caller's result.
                result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportExportDossierErreur")));
                foreach (var erreur in brTraitement.AllErrors())
                {
                    result.Merge(_gestionnaireRapport.AlimenterRapport(erreur.Message));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the publication result, which holds the token, only when both the GEF migration
        /// and the send succeed. Otherwise the Value stays null.
        /// </summary>
        private BusinessResult<ResultatPublicationTortaliaLive> ExporterDossier(IPiloteEnvoiTortaliaLive pilote, Dossier dossier)
        {
            var result = new BusinessResult<ResultatPublicationTortaliaLive>();

            // The gauge status shows the code of the dossier being processed before the slower
            // work starts.
            ModifierStatutJaugeAvancement(dossier);

            // The GEF migration of the 3310 CA VAT declaration must succeed before the dossier is
            // sent. If it fails, nothing is sent for this dossier.
            result.Merge(_migrateurDocumentGef.LancerMigrationDossier(dossier.Id, TypeDocumentMigrationGEF.DeclarationTVANormale3310Cand));
            if (result.IsSuccess)
            {
                var brPublicationDossier = pilote.Envoyer(dossier.DomaineId, dossier.Id, dossier.Code);
                result.Merge(brPublicationDossier);

                // A successful send with a null value is treated as a failure, just like an error.
                if (brPublicationDossier.IsSuccessAndNotNull)
                {
                    result.Value = brPublicationDossier.Value;
                }
                else
                {
                    // The pilot's own errors are already merged. This adds a dossier-specific
                    // error that names the code.
                    result.AddError(COBusinessErrorKinds.DonneNonExportable, ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.ErreurEnvoiDossier", dossier.Code));
                }
            }

            return result;
        }

        /// <inheritdoc/>
        public BusinessResult AnnulerTraitement()
        {
            // Loads the dossier list again instead of using the exported list, then tags each
            // dossier's recent files on the platform. Every failure is merged, and the loop keeps
            // going.
            var brResult = new BusinessResult();

            var brDossiers = _fournisseurDonneesExecuteur.FournirListeDossier();
            brResult.Merge(brDossiers);

            if (brDossiers.IsSuccessAndNotNull)
            {
                // One filter object is shared by all dossiers. These fields are the same for each
                // dossier: deposited since the run start, in the deposited state, emitted, of the
                // migration flow and of the Etude dossier type. TaguerDossierObsoleteSurPFI
                // overwrites the dossier-specific fields on each call.
                var paramListeFichierDossier = new ParamListeFichierDossier() { DateDepotMini = _dateDebutTraitement };
                paramListeFichierDossier.EtatsFichier = new List<EtatFichier>() { EtatFichier.DepotSurPlateforme };
                paramListeFichierDossier.OrigineFichier = new List<OrigineFichier>() { OrigineFichier.Emission };
                paramListeFichierDossier.TypesFluxFichier = new List<TypeFluxFichier>() { TypeFluxFichier.MigrationCompta };
                paramListeFichierDossier.TypeDossier = TypeDossier.Etude;
                foreach (var dossier in brDossiers.Value)
                {
                    brResult.Merge(TaguerDossierObsoleteSurPFI(dossier, paramListeFichierDossier));
                }
            }
            return brResult;
        }

        /// <summary>
        /// Sets every file deposited since the run started to Obsolete, using the
        /// trust key stored on the platform for that file.
        /// </summary>
        private BusinessResult TaguerDossierObsoleteSurPFI(Dossier dossier, ParamListeFichierDossier paramListeFichierDossier)
        {
            var brResult = new BusinessResult();
            // The platform record supplies the trust key, which both the file listing and the
            // state change need.
            var brDonneesDossier = _fournisseurDonneesEchangePlateformeReception.DonnerDossierPlateforme(dossier.DomaineId, dossier.Id);
            brResult.Merge(brDonneesDossier);

            if (brDonneesDossier.IsSuccessAndNotNull)
            {
                paramListeFichierDossier.CodeDossier = dossier.Code;
                paramListeFichierDossier.CleConfiance = brDonneesDossier.Value.CleConfiance;
                paramListeFichierDossier.DomaineAppelantId = dossier.DomaineId;
                paramListeFichierDossier.DomaineId = dossier.DomaineId;

                // The second argument is passed as null.
                var brListeFichier = _fournisseurDonneesEchangePlateformeReception.ObtenirListeFichierAReceptionner(paramListeFichierDossier, null);
                brResult.Merge(brListeFichier);
                if (brListeFichier.IsSuccessAndNotNull)
                {
                    var paramModifierEtat = new ParamModifierEtat();
                    paramModifierEtat.CodeDossier = dossier.Code;
                    paramModifierEtat.CleConfiance = brDonneesDossier.Value.CleConfiance;
                    paramModifierEtat.DomaineId = dossier.DomaineId;
                    paramModifierEtat.DomaineAppelantId = dossier.DomaineId;
                    paramModifierEtat.EtatFichier = EtatFichier.Obsolete;

                    // On top of the DateDepotMini filter, only files for which
                    // DateHelper.IsGreaterThan reports a deposit date after the run start are
                    // kept.
                    foreach (var fichier in brListeFichier.Value.Where(f => DateHelper.IsGreaterThan(f.Description.DateDepot, _dateDebutTraitement)))
                    {
                        // One ParamModifierEtat is reused for all files. Only the per-file fields
                        // change here, and the dossier, key and Obsolete state set above stay the
                        // same.
                        paramModifierEtat.FichierId = fichier.Id;
                        paramModifierEtat.NomFichier = fichier.Description.Nom;
                        paramModifierEtat.CodeUtilisateur = fichier.Description.CodeUtilisateur;
                        paramModifierEtat.NomUtilisateur = fichier.Description.NomUtilisateur;
                        brResult.Merge(_fournisseurDonneesPublicationFichiers.ModifierEtatFichier(paramModifierEtat));
                    }
                }
            }
            return brResult;
        }
    }
}
