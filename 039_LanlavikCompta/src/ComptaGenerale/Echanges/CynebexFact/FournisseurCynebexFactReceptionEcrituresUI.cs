using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Fournisseur de saisie par UI des données nécessaires au transfert des écritures de la plateforme vers CynebexFact.
    /// </summary>
    public class FournisseurCynebexFactReceptionEcrituresUI : FournisseurCynebexFactRecuperationIdEntrepriseUI, IFournisseurCynebexFactReceptionEcritures
    {
        /// <summary>
        /// Obtention des parametres export
        /// </summary>
        /// <returns>Un résultat métier contenant les paramètres d'export.</returns>
        public BusinessResult<ParametresExportCynebexFact> ObtenirParametresExportCynebexFact()
        {
            // Opens the input window for export parameters; cancelling or invalid input comes back
            // in the returned business result.
            return UIFormProxy<SaisieParametresExportCynebexFactFormProxy>.Instance.OuvrirFenetre();
        }

        /// <summary>
        /// Obtention d'une description de la liste des exports dont l'identifiant peut être utilisé pour importer les écritures dans le dossier de la plateforme en local.
        /// </summary>
        /// <param name="idDossierCompta">identifiant du dossier comptable en local</param>
        /// <param name="parametresExport">paramètres permettant de connaître quels exports doivent être obtenues</param>
        /// <returns>Un résultat métier contenant les identifiants de l'entreprise CynebexFact et du dossier comptable en local lie a lui, l'identifiant de l'export dans CynebexFact ainsi que ses caracteristiques.</returns>
        public BusinessResult<DescriptionExportCynebexFact> ObtenirDescriptionExportDisponibleCynebexFact(Guid idDossierCompta, ParametresExportCynebexFact parametresExport)
        {
            // The wait status is shown first because the service call that lists the available
            // exports may be slow.
            Wait.ShowWaitStatus();
            return ServiceProviderHelper<ICynebexFactService>.Instance.ObtenirDescriptionExportDisponibleEntrepriseCynebexFact(idDossierCompta, parametresExport);
        }
        
        /// <summary>
        /// Confirmation de l'intégration de l'export
        /// </summary>
        /// <param name="descriptionExportCynebexFact">Description de l'export disponible dans CynebexFact pour l'intégration dans la plateforme.</param>
        /// <returns>Un résultat métier spécifiant si l'action s'est faite avec succès (non annulée par l'utilisateur) ou non. En cas d'insuccès (annulé par l'utilisateur ou non), une violation est ajoutée pour stopper le traitement.</returns>
        public BusinessResult ConfirmerIntegrationExportCynebexFact(DescriptionExportCynebexFact descriptionExportCynebexFact)
        {
            // The user's refusal comes back as a violation in the result, and that violation is
            // what stops the import.
            Wait.ShowWaitStatus();
            return UIFormProxy<CynebexFactConfirmationReceptionExportFormProxy>.Instance.ConfirmerIntegrationExport(descriptionExportCynebexFact);
        }

        /// <summary>
        /// Obtention de L'Identifiant du rapport de traitement de l'intégration de l'export CynebexFact
        /// </summary>
        /// <param name="idDossierCompta">identifiant du dossier comptable en local.</param>
        /// <param name="idExportCynebexFact">Identifiant de l'export dans CynebexFact à importer dans la plateforme.</param>
        /// <returns>Un résultat métier contenant l'identifiant du rapport de traitement.</returns>
        public BusinessResult<Guid> IntegrerExportCynebexFact(Guid idDossierCompta, string idExportCynebexFact)
        {
            // The current collaborator code is passed along with the file and export ids; the
            // returned Guid identifies the processing report that AfficherRapportTraitement later
            // loads.
            Wait.ShowWaitStatus();
            return ServiceProviderHelper<ICynebexFactService>.Instance
                .IntegrerExportEntrepriseCynebexFact(idDossierCompta, idExportCynebexFact, EntreeComptaUIContext.DefaultContext.CodeCollaborateur);
        }

        /// <summary>
        /// Affiche le rapport de traitement de l'import des écritures CynebexFact
        /// </summary>
        public BusinessResult AfficherRapportTraitement(Guid idRapport)
        {
            // Gathers the load's violations so the caller can show them even when no report is
            // displayed.
            BusinessResult avertabilites = new BusinessResult();

            BusinessResult<TreatmentReport> getDetailsRapport = ChargerRapportTraitementIntegrationECR(idRapport);
            avertabilites.Merge(getDetailsRapport);

            // The dialog opens only when the load had no violations; a successful load that found
            // no report still opens it, with a null report.
            if (avertabilites.IsSuccess)
            {
                TreatmentDetailParameters formParameters = new TreatmentDetailParameters();
                formParameters.TreatmentReport = getDetailsRapport.Value;
                TreatmentDetailForm.ShowDialog(formParameters);

            }

            return avertabilites;
        }

        /// <summary>
        /// chargement de rapports de traitement concernant les traitements #26 (Intégration dans la comptabilité des écritures provenant d'un partenaire externe)
        /// </summary>
        /// <returns>Un résultat métier contenant le rapport de traitement.</returns>
        private static BusinessResult<TreatmentReport> ChargerRapportTraitementIntegrationECR(Guid idRapport)
        {
            // Value stays null when the service returns no report, even though the result counts
            // as a success.
            BusinessResult<TreatmentReport> avertabilites = new BusinessResult<TreatmentReport>();

            TreatmentReportParameters parameters = new TreatmentReportParameters
            {
                TreatmentReports = new System.Collections.Generic.List<TreatmentReport>
                {
                    new TreatmentReport
                    {
                        // The report is asked for by domain, id and treatment type together, so an
                        // id from another treatment type does not match.
                        DomainId = ClientContext.Current.DomainId,
                        Id = idRapport,
                        TreatmentType = new TreatmentType
                        {
                            Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.CynebexFactReception)
                        },
                    }
                }
            };

            // The using block disposes the response stream even when deserialization throws.
            using (StreamResponse rapportsTraitement = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
            {
                avertabilites.Merge(rapportsTraitement.Br);
                // The stream is read only after a successful status, because a failed response
                // carries nothing to deserialize.
                if (rapportsTraitement.Br.IsSuccess)
                {
                    var serialiser = new DataContractSerializer(typeof(TreatmentReportResponse));
                    var chargement = serialiser.ReadObject(rapportsTraitement.Stream) as TreatmentReportResponse;

                    if (chargement != null && !chargement.TreatmentReports.IsNullOrEmpty())
                    {
                        // The request names a single report, so only the first returned report is
                        // kept.
                        avertabilites.Value = chargement.TreatmentReports[0];
                    }
                }
            }

            return avertabilites;
        }
    }
}
