/*
 * Exports the selected parametrable interfaces to a file. When upward transfer is allowed, it
 * first loads the authorised domains from the perimeter service and keeps only the entries flagged
 * EstParamDivers that carry a domain id. If that load fails, no extraction is run. Otherwise it
 * builds an exchange definition with rights settings: the current domain as source, the ownership
 * transfer flag, the authorised domains and the target domain. It creates an extractor through
 * EchangeBasiqueHelper, supplies the remote ExporterIpa method through the AddServiceDistant
 * event, runs the extractor and merges its result.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using Echanges;
    using Echanges.EchangesIpa;
    using Echanges.ExtractionIntegration;
    using Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.ServiceModel;
    using CFGIP.Common;
    using ComptaGenerale.Interfaces.ImportsParametrables;
    using ComptaGenerale.Interfaces.ImportsParametrables.Interop;
    using Lanlavik.Data;
    using Lanlavik;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
    using Lanlavik.Progiciel.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Gestion de l'export fonctionnel de l'interface d'import / export paramètrable.
    /// </summary>
    public partial class LanceurExportFichierParametrable : ILanceurExportFichierParametrable
    {
        /// <summary>
        /// Export du fichier
        /// </summary>
        /// <param name="listeInterfaceExportContainer">Container des informations d'export du fichier.</param>
        /// <returns>résultat d'exécution</returns>
        public BusinessResult ExporterFichierIPA(ListeInterfaceExportInteropContainer listeInterfaceExportContainer)
        {
            // The file name must be neither null nor empty. The container itself is dereferenced
            // here without a null check.
            Requires.NotNullOrEmpty(listeInterfaceExportContainer.NomFichier, "listeInterfaceExportContainer.NomFichier");

            var businessresult = new BusinessResult();
            // The list stays empty when upward transfer is not allowed or when no domain
            // qualifies. It is passed as DomainesAutorises in either case.
            var listeDomaineAutorise = new List<int>();

            if (listeInterfaceExportContainer.EstAutoriseRemontee)
            {
                var domaineAutoriseBusinessResult = RecupererDomaineAutorise();
                businessresult.Merge(domaineAutoriseBusinessResult);
                // A successful result whose Value is null adds nothing, so the export goes on with
                // an empty domain list.
                if (businessresult.IsSuccess && domaineAutoriseBusinessResult.Value != null)
                {
                    listeDomaineAutorise.AddRange(domaineAutoriseBusinessResult.Value);
                }
            }

            // When the domain load fails, extraction is skipped and the returned result carries
            // only that failure.
            if (businessresult.IsSuccess)
            {
                var definitionEchangeIpa = new DefinitionEchangeIpa
                {
                    IdentifiantEchange = EchangesRules.IdentifiantEchangeIpaInterface,
                    CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                    TitreRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesIpa.EchangesIpaMessages.RapportTitreExportInterfaceParametrable", CultureInfo.CurrentUICulture),
                    TypeRapport = EnumTreatmentType.ImportParametrable,
                    InterfacesAExporter = listeInterfaceExportContainer.Items,
                    ParametrageDroits = new ParametrageDroitsEchangeBasique
                    {
                        DomaineSourceEchange = ClientContext.Current.DomainId,
                        EstTransfertPropriete = listeInterfaceExportContainer.EstTransfertPropriete,
                        EstRemonteePourDomainesAutorises = listeInterfaceExportContainer.EstAutoriseRemontee,
                        DomainesAutorises = listeDomaineAutorise,
                        DomaineCibleTransfertPropriete = listeInterfaceExportContainer.DomaineIdDestinataire
                    },
                    CheminFichierEchange = listeInterfaceExportContainer.NomFichier
                };
                var traitementID = Guid.NewGuid();
                var rapportNotificationClientEchangeBasique = new RapportNotificationClientEchangeBasique<NotificationEchangeBasique>(traitementID, definitionEchangeIpa);

                var piloteClientExtractionEchangeIpa = EchangeBasiqueHelper.CreerExtracteur<DefinitionEchangeIpa, NotificationEchangeBasique, ParametreRetourEchangeBasique>(traitementID, rapportNotificationClientEchangeBasique, definitionEchangeIpa);
                // The handler has to be attached before LancerTraitement, because the extractor
                // gets its remote service through this event.
                piloteClientExtractionEchangeIpa.AddServiceDistant += Extracteur_AddServiceDistant;
                piloteClientExtractionEchangeIpa.LancerTraitement();
                businessresult.Merge(piloteClientExtractionEchangeIpa.Notifiable.BusinessResult);
            }

            return businessresult;
        }

        /// <summary>
        /// This loads the authorised-domain settings and keeps the ids of qualifying entries. For
        /// example, the entries (EstParamDivers true, id 5), (true, no id) and (false, id 7) give
        /// the list [5].
        /// </summary>
        private static BusinessResult<List<int>> RecupererDomaineAutorise()
        {
            var businessResult = new BusinessResult<List<int>>();

            var domaineAutorise = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.IPerimetreService>.Instance.ChargementListeDomaineAutorise();
            businessResult.Merge(domaineAutorise);
            // The loop is skipped when the call fails or returns a null or empty list, which
            // leaves the result without any ids.
            if (businessResult.IsSuccess && !domaineAutorise.Value.IsNullOrEmpty())
            {
                foreach (var domaineAutoriseParametrage in domaineAutorise.Value)
                {
                    // An entry needs both the flag and a non-null id. Checking the id first avoids
                    // reading Value on an empty nullable.
                    if (domaineAutoriseParametrage.EstParamDivers && domaineAutoriseParametrage.DomaineAutoriseId is not null)
                    {
                        businessResult.Value.Add(domaineAutoriseParametrage.DomaineAutoriseId.Value);
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Donne le service distant d'export IPA.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Extracteur_AddServiceDistant()
        {
            // This returns the service's export method as a delegate; the extractor calls it with
            // the exchange context and the processing identifier.
            return ServiceProviderHelper<IEchangesIpaService>.Instance.ExporterIpa;
        }
    }
}
