/*
 * Receives the dossiers of one domain from the TortaliaLive exchange service and reports how many
 * were migrated. Its Ordre of 2 is shared with the IPA executor; because Enumerable.OrderBy is
 * stable, PiloteImportDepuisPFI runs those two in the order they appear in its list.
 * ExecuterTraitement counts the returned initialisation results and passes the count to
 * AlimenterRapport, which chooses a singular, plural or error message. The report result is merged
 * into the reception result, which is then returned.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    public class ExecuteurMigrationDossierPFIversLIVE : IExecuteurMigrationPFIversLIVE
    {
        private readonly IEchangeurFichierPlateformeTortaliaLiveService _serviceEchangeTortaliaLive;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        /// <summary>
        /// Domain passed to RecevoirDossiersPourUnDomaine; it is fixed for the life of the
        /// instance.
        /// </summary>
        private readonly int _domaineId;

        /// <summary>
        /// Récupère l'ordre du traitement
        /// </summary>
        public int Ordre { get { return 2; } }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceEchangeTortaliaLive"></param>
        /// <param name="gestionnaireRapport"></param>
        public ExecuteurMigrationDossierPFIversLIVE(IEchangeurFichierPlateformeTortaliaLiveService serviceEchangeTortaliaLive, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport, int domaineId)
        {
            Requires.NotNull(serviceEchangeTortaliaLive, nameof(serviceEchangeTortaliaLive));
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
            _serviceEchangeTortaliaLive = serviceEchangeTortaliaLive;
            _gestionnaireRapport = gestionnaireRapport;
            _domaineId = domaineId;
        }

        /// <summary>
        /// Execute le traitement
        /// </summary>
        /// <returns></returns>
        public BusinessResult ExecuterTraitement()
        {
            BusinessResult<List<ResultatInitialisationDossier>> brTraitement = _serviceEchangeTortaliaLive.RecevoirDossiersPourUnDomaine(_domaineId);
            // Value can be null, for example after a failed reception, so the count falls back to
            // 0; a successful reception of 3 dossiers passes 3.
            brTraitement.Merge(AlimenterRapport(brTraitement, brTraitement.Value?.Count ?? 0));
            return brTraitement;
        }

        /// <summary>
        /// Writes report lines into a new result; the count is used only in the success branch.
        /// </summary>
        private BusinessResult AlimenterRapport(BusinessResult brTraitement, int nbDossierAMigrer)
        {
            var brRapport = new BusinessResult();

            if (brTraitement.IsSuccess)
            {
                // Only an exact count of 1 takes the singular message. Any other count, including
                // 0 after a successful but empty reception, is formatted into the plural message.
                if (nbDossierAMigrer == 1)
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            ApplicationResources.Instance.GetString(
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportDossierDepuisPFI.RapportImportUnDossierSucces"
                            )
                        )
                    );
                }
                else
                {
                    // The count is passed as the format argument of the resource string, so 4
                    // dossiers yield the plural text filled with 4.
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            ApplicationResources.Instance.GetString(
                                "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportDossierDepuisPFI.RapportImportDossierSucces",
                                nbDossierAMigrer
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
                            "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurImportDossierDepuisPFI.RapportImportDossierErreur"
                        )
                    )
                );

                // Error messages are listed after the error header, one report line each, without
                // a prefix.
                foreach (var br in brTraitement.AllErrors())
                {
                    brRapport.Merge(
                        _gestionnaireRapport.AlimenterRapport(
                            br.Message
                        )
                    );
                }
            }
            return brRapport;
        }
    }

}
