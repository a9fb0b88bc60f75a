/*
 * Runs the PFI-to-Live migration executors in ascending Ordre, inside a wait dialog and a report
 * session. ExecuterTraitement first shows the dialog and initialises the report. Before each
 * executor it checks the internet connection, and it runs the executor only while the accumulated
 * result is still a success. After the loop it stops the dialog and finalises the report with the
 * accumulated result. Once one step fails, every later executor is skipped, but the loop still
 * visits each of them.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Net;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    public class PiloteImportDepuisPFI : IPiloteMigrationPFIVersLive
    {
        /// <summary>
        /// Executors are sorted by Ordre at run time, so the list may be supplied in any order;
        /// ties keep the list order.
        /// </summary>
        private readonly List<IExecuteurMigrationPFIversLIVE> _executeurs;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        /// <summary>
        /// Wait dialog started in TraitementAvantImport and stopped in TraitementApresImport.
        /// </summary>
        private readonly Wait _wait;
        private readonly int _domaineId;

        /// <summary>
        /// Constructeur pour le pilote de migration PFI
        /// </summary>
        /// <param name="executeurs"></param>
        /// <param name="gestionnaireRapport"></param>
        public PiloteImportDepuisPFI(List<IExecuteurMigrationPFIversLIVE> executeurs, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport, int domaineId)
        {
            Requires.NotNull(executeurs, nameof(executeurs));
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
            _executeurs = executeurs;
            _gestionnaireRapport = gestionnaireRapport;
            _wait = new Wait();
            _domaineId = domaineId;
        }

        /// <summary>
        /// Execute le traitment de la migration des données PFI vers Live
        /// </summary>
        /// <returns>Le result du traitement</returns>
        public BusinessResult ExecuterTraitement()
        {
            BusinessResult brTraitement = new BusinessResult();
            // The result of initialising the report is merged first; if it fails, the IsSuccess
            // check skips every executor.
            brTraitement.Merge(TraitementAvantImport());

            // Recupération des traitements classé par leur numero d'ordre.
            foreach (IExecuteurMigrationPFIversLIVE executeur in _executeurs.OrderBy(x => x.Ordre))
            {
                // The connection is checked again before each executor. The HasViolations guard
                // adds the error only once: if the connection is lost before the second of three
                // executors, the first executor runs, one error is added, and the second and third
                // are skipped.
                if (!InternetConnection.CheckInternetConnection(true) && !brTraitement.HasViolations(COBusinessErrorKinds.ErreurInattendue))
                {
                    brTraitement.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ConnexionInternetInexistante");
                }
                if (brTraitement.IsSuccess)
                {
                    BusinessResult br = executeur.ExecuterTraitement();
                    brTraitement.Merge(br);
                }
            }
            // Runs whatever the outcome, so the dialog is stopped and the report is finalised with
            // all errors collected so far.
            brTraitement.Merge(TraitementApresImport(brTraitement));
            return brTraitement;
        }

        /// <summary>
        /// Traitement avant import.
        /// </summary>
        /// <returns>Le result</returns>
        private BusinessResult TraitementAvantImport()
        {
            string statut = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm.ImportDossierEnCours");
            // Message mode with a single step; the same status text fills both text arguments of
            // Start.
            _wait.Start(WaitDialogMode.Message, WaitOptions.None, 1, statut, statut);
            return _gestionnaireRapport.InitialiserRapport();
        }

        /// <summary>
        /// Traitement après import.
        /// </summary>
        /// <param name="br">Le result passé pour le traitement</param>
        /// <returns>Le result</returns>
        private BusinessResult TraitementApresImport(BusinessResult br)
        {
            // The dialog is stopped before the report is finalised.
            _wait.Stop();
            return _gestionnaireRapport.FinaliserRapport(br);
        }
    }

}
