/*
 * Receives IPA data for one domain through the reception pilot, then imports the file at the path
 * given at construction, and reports the outcome. ImporterIPA chains the two calls so that the
 * file import runs only after a successful receipt. ExecuterTraitement passes the combined result
 * to AlimenterRapport, which writes a success, warning or error section, and merges the report
 * result back into it. Its Ordre of 2 equals that of the dossier executor, so their relative order
 * in PiloteImportDepuisPFI is the order of its list.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Data;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    public class ExecuteurMigrationIpaPfiVersLive : IExecuteurMigrationPFIversLIVE
    {
        private readonly IImportFichierIPA _importFichierIPA;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        private readonly IPiloteReceptionIPAPlateforme _piloteReceptionIPA;
        /// <summary>
        /// Path handed to ImporterFichier once the receipt has succeeded.
        /// </summary>
        private readonly string _cheminFichierImport;
        private readonly int _domaineId;

        /// <summary>
        /// Récupère l'ordre du traitement
        /// </summary>
        public int Ordre { get { return 2; } }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="importFichierIPA"></param>
        /// <param name="gestionnaireRapport"></param>
        /// <param name="piloteReception"></param>
        public ExecuteurMigrationIpaPfiVersLive(IImportFichierIPA importFichierIPA, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport, IPiloteReceptionIPAPlateforme piloteReception, string cheminFichierImport, int domaineId)
        {
            Requires.NotNull(importFichierIPA, nameof(importFichierIPA));
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
            Requires.NotNull(piloteReception, nameof(piloteReception));
            _importFichierIPA = importFichierIPA;
            _gestionnaireRapport = gestionnaireRapport;
            _piloteReceptionIPA = piloteReception;
            _cheminFichierImport = cheminFichierImport;
            _domaineId = domaineId;
        }

        public BusinessResult ExecuterTraitement()
        {
            // Runs the receipt and the file import before any reporting, so the report reflects
            // violations from both calls.
            BusinessResult brTraitement = ImporterIPA();
            brTraitement.Merge(AlimenterRapport(brTraitement));
            return brTraitement;
        }

        private BusinessResult ImporterIPA()
        {
            // The receipt result serves as the accumulator for the whole import.
            BusinessResult retour = _piloteReceptionIPA.RecevoirIPA(_domaineId);
            // If the receipt fails, the file import is skipped and only the receipt errors reach
            // the report.
            if (retour.IsSuccess)
            {
                // Merging the import result means its warnings turn a clean receipt into the
                // warning case, and its errors turn it into the error case.
                retour.Merge(_importFichierIPA.ImporterFichier(_cheminFichierImport));
            }
            return retour;
        }

        private BusinessResult AlimenterRapport(BusinessResult brTraitement)
        {
            var brRapport = new BusinessResult();

            if (brTraitement.IsSuccess)
            {
                // A successful result with warnings from either call gets the warning header
                // instead of the success message.
                if (brTraitement.HasViolations(BusinessViolationLevel.Warning))
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            ApplicationResources.Instance.GetString(
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportIpaDepuisPFI.RapportImportIPAAvertissement"
                            )
                        )
                    );

                    // Each warning is written on its own report line prefixed by " - ", beneath
                    // the header.
                    foreach (var br in brTraitement.AllWarnings())
                    {
                        brRapport.Merge(
                            _gestionnaireRapport.AlimenterRapport(
                                " - " + br.Message
                            )
                        );
                    }
                }
                else
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            ApplicationResources.Instance.GetString(
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportIpaDepuisPFI.RapportImportIPASucces"
                            )
                        )
                    );
                }
            }
            else
            {
                brRapport.Merge(
                    _gestionnaireRapport.AlimenterRapport(
                        ApplicationResources.Instance.GetString(
                            "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportIpaDepuisPFI.RapportImportIPAErreur"
                        )
                    )
                );

                // In the error case only errors are listed, without a prefix; warnings from the
                // same run are left out.
                foreach (var br in brTraitement.AllErrors())
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            br.Message
                        )
                    );
                }
            }
            // The report result is merged by ExecuterTraitement, so a failing report call also
            // makes the step fail.
            return brRapport;
        }
    }

}
