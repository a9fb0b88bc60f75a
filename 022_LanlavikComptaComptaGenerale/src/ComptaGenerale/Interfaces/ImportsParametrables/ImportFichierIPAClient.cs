/*
 * Imports a parametrable interface file. It runs only when the file exists: it builds an exchange
 * definition for the current user, wraps it in a notification report, and creates an integrator
 * through EchangeIPAHelper. It then hooks the remote copy-and-import service, runs the integrator
 * and merges its result. The source file is deleted only after a successful integration.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using Echanges;
    using Echanges.EchangesIpa;
    using Echanges.ExtractionIntegration;
    using Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using CFGIP.Common;
    using Lanlavik;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Classe d'importation du fichier IPA.
    /// </summary>
    public partial class ImportFichierIPAClient : IImportFichierIPA
    {
        /// <summary>
        /// Méthode d'importation du fichier IPA.
        /// </summary>
        /// <param name="nomFichier">Nom du fichier IPA à importer.</param>
        /// <returns>Résultat d'exécution</returns>
        public BusinessResult ImporterFichier(string nomFichier)
        {
            BusinessResult retour = new BusinessResult();
            // When the file is missing, nothing runs and the result is returned exactly as it was
            // created, with no message merged into it.
            if (File.Exists(nomFichier))
            {
                // The same identifier goes to both the report and the integrator, so their
                // notifications belong to one processing run.
                var traitementId = Guid.NewGuid();

                var definitionEchangeIpa = new DefinitionEchangeIpa
                {
                    IdentifiantEchange = EchangesRules.IdentifiantEchangeIpaInterface,
                    CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                    TitreRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesIpa.EchangesIpaMessages.RapportTitreImportInterfaceParametrable", CultureInfo.CurrentUICulture),
                    TypeRapport = EnumTreatmentType.ImportParametrable,
                    CheminFichierEchange = nomFichier
                };
                var rapportNotificationClientEchangeBasique = new RapportNotificationClientEchangeBasique<NotificationEchangeBasique>(traitementId, definitionEchangeIpa);

                var piloteClientIntegrationEchangeIpa = EchangeIPAHelper.CreerIntegrateurIPA<NotificationEchangeBasique, ParametreRetourEchangeBasique>(traitementId, rapportNotificationClientEchangeBasique, definitionEchangeIpa);
                // The subscription has to come before LancerTraitement, because the integrator
                // gets its remote method through this event.
                piloteClientIntegrationEchangeIpa.AddServiceDistant += Integrateur_AddServiceDistant;

                piloteClientIntegrationEchangeIpa.LancerTraitement();
                retour.Merge(piloteClientIntegrationEchangeIpa.Notifiable.BusinessResult);
                // On failure the file stays on disk, and the caller receives the merged failure
                // result.
                if (piloteClientIntegrationEchangeIpa.Notifiable.BusinessResult.IsSuccess)
                {
                    File.Delete(nomFichier);
                }
            }

            return retour;
        }

        /// <summary>
        /// Donne le service distant de copie et d'import du fichier IPA.
        /// </summary>
        private static Func<IPADataTransfert, IPADataTransfertResponse> Integrateur_AddServiceDistant()
        {
            // This returns the service method as a delegate without calling it; the integrator
            // makes the call.
            return Lanlavik.ServiceModel.ServiceProviderHelper<IEchangesIpaService>.Instance.CopierEtImporterIPA;
        }
    }
}
