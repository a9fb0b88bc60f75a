/*
 * Imports user preferences for one domain and reports the outcome. Its Ordre of 1 makes it the
 * first executor PiloteImportDepuisPFI runs. ExecuterTraitement calls the reception pilot with the
 * domain id stored at construction, then AlimenterRapport writes report lines from that result and
 * returns their combined result, which is merged into the import result. The report has three
 * cases: plain success, success with warnings, and failure.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Data;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    public class ExecuteurImportPrefUtilVersLIVE : IExecuteurMigrationPFIversLIVE
    {
        private readonly IPiloteReceptionPreferencesUtilisateur _piloteReceptionPrefUtil;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        /// <summary>
        /// Domain whose preferences are imported; it is passed unchanged to
        /// ImporterPreferencesUtilisateur on every run.
        /// </summary>
        private readonly int _domaineId;

        /// <summary>
        /// Récupère l'ordre du traitement
        /// </summary>
        public int Ordre { get { return 1; } }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="piloteReceptionPrefUtil"></param>
        /// <param name="gestionnaireRapport"></param>
        public ExecuteurImportPrefUtilVersLIVE(IPiloteReceptionPreferencesUtilisateur piloteReceptionPrefUtil, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport, int domaineId)
        {
            Requires.NotNull(piloteReceptionPrefUtil, nameof(piloteReceptionPrefUtil));
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
            _piloteReceptionPrefUtil = piloteReceptionPrefUtil;
            _gestionnaireRapport = gestionnaireRapport;
            _domaineId = domaineId;
        }

        /// <summary>
        /// Execute le traitement
        /// </summary>
        /// <returns></returns>
        public BusinessResult ExecuterTraitement()
        {
            BusinessResult brTraitement = _piloteReceptionPrefUtil.ImporterPreferencesUtilisateur(_domaineId);
            // The report is built from the import result before the merge, so report errors are
            // added afterwards and do not change which branch AlimenterRapport takes.
            brTraitement.Merge(AlimenterRapport(brTraitement));
            return brTraitement;
        }

        /// <summary>
        /// Builds report lines in a fresh result so that the caller decides how to combine report
        /// failures with the import result.
        /// </summary>
        private BusinessResult AlimenterRapport(BusinessResult brTraitement)
        {
            var brRapport = new BusinessResult();

            if (brTraitement.IsSuccess)
            {
                // Only warnings are checked here; a successful result with warnings gets the
                // warning header instead of the success message.
                if (brTraitement.HasViolations(BusinessViolationLevel.Warning))
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            ApplicationResources.Instance.GetString(
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportPrefUtilVerPFI.RapportImportAvertissement"
                            )
                        )
                    );

                    // Each warning follows the header as its own line prefixed by " - ", for
                    // example " - message" for a warning whose text is "message".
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
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportPrefUtilVerPFI.RapportImportSucces"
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
                            "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportPrefUtilVerPFI.RapportImportErreur"
                        )
                    )
                );

                // On failure only errors are listed, with no prefix; any warnings in the same
                // result are not written.
                foreach (var br in brTraitement.AllErrors())
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            br.Message
                        )
                    );
                }
            }
            // An empty result means every report call succeeded.
            return brRapport;
        }
    }

}
