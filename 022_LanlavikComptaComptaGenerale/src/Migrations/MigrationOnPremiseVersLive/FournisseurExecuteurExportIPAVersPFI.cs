/*
 * Supplies the IPA export executor with its collaborators: the list of parametrable interfaces for
 * the current domain, a launcher for parametrable-file export, and a pilot that sends the IPA file
 * to the platform. Both domain-dependent members read the domain id from the current client
 * context at call time.
 */
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public class FournisseurExecuteurExportIPAVersPFI : IFournisseurExecuteurExportIPAVersPFI
    {
        public BusinessResult<List<InterfaceParametrage>> FournirInterfaceParametrable()
        {
            // The service is resolved on each call rather than cached.
            IInterfaceParametrageService ImportFichierParametrableService = ServiceProviderHelper<IInterfaceParametrageService>.Instance;
            // Loads the interfaces of the client context's domain, not of a domain passed in by
            // the caller.
            return ImportFichierParametrableService.ChargerListeInterfaceParDomaine(ClientContext.Current.DomainId);
        }

        public ILanceurExportFichierParametrable FournirLanceurExportFichierParametrable()
        {
            return new LanceurExportFichierParametrable();
        }

        public IPiloteEnvoiIPAPlateforme FournirPiloteEnvoiIPAPlateforme(string emplacementFichierIPA)
        {
            // The sending pilot and its data provider point to the file path supplied by the
            // caller, which should match the path used elsewhere in the export.
            return new PiloteEnvoiIPAPlateforme(new FournisseurDonneesIPAPlateforme(emplacementFichierIPA),ClientContext.Current.DomainId );
        }
    }
}
