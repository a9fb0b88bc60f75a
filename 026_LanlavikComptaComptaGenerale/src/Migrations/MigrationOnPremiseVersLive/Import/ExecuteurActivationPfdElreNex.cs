/*
 * Calls the domain service's ActiverPfdDomaine with true and writes the outcome to the migration
 * report; its Ordre of 3 makes PiloteImportDepuisPFI run it after the steps ordered 1 and 2. There
 * are three outcomes: success without violations reports one OK resource message, success with
 * violations reports each violation message instead, and failure reports a KO resource message
 * followed by each violation message. Each report call's result is merged back into the service
 * result, which is then returned.
 */
using Lanlavik.Data;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    public class ExecuteurActivationPfdElreNex : IExecuteurMigrationPFIversLIVE
    {
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        private readonly IDomaineService _domaineService;

        /// <summary>
        /// Récupère l'ordre du traitement
        /// </summary>
        public int Ordre { get { return 3; } }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="domaineService"></param>
        /// <param name="gestionnaireRapport"></param>
        public ExecuteurActivationPfdElreNex(IDomaineService domaineService, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport)
        {
            // Both dependencies are required; a null argument is rejected here rather than failing
            // later inside ExecuterTraitement.
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
            Requires.NotNull(domaineService, nameof(domaineService));
            _gestionnaireRapport = gestionnaireRapport;
            _domaineService = domaineService;
        }

        /// <summary>
        /// Execute le traitement
        /// </summary>
        /// <returns></returns>
        public BusinessResult ExecuterTraitement()
        {
            var result = _domaineService.ActiverPfdDomaine(true);
            if (result.IsSuccess)
            {
                // A successful result can still carry violations; their messages take the place of
                // the OK message, so the report never shows both.
                if (result.HasViolations())
                {
                    foreach (var violation in result.Violations)
                    {
                        result.Merge(
                        _gestionnaireRapport.AlimenterRapport(violation.Message)
                    );
                    }
                }
                else
                {
                    result.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            ApplicationResources.Instance.GetString(
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurActivationPfdElreNex.ActivationPfdElreNexOK"
                            )
                        )
                    );
                }
            }
            else
            {
                // The KO header is written first so that the violation messages added by the loop
                // below appear under it in the report.
                result.Merge(
                    _gestionnaireRapport.AlimenterRapport(
                        ApplicationResources.Instance.GetString(
                            "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurActivationPfdElreNex.ActivationPfdElreNexKO"
                        )
                    )
                );
                foreach (var br in result.Violations)
                {
                    result.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            br.Message
                        )
                    );
                }
            }

            // The caller gets the service result enriched with any report failures, so a report
            // error can turn an otherwise successful activation into a failed step.
            return result;
        }
    }
}
