/*
 * Supplies the folder export with its list of folders and with the Tortalia Live send pilot on the
 * client side. The folder ids are fixed when the object is built. FournirListeDossier loads them
 * in list order and stops at the first failure or missing folder.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    internal class FournisseurExecuteurExportDossierVersPFIClient : IFournisseurExecuteurExportDossierVersPFI
    {
        private readonly List<Guid> _listeIdDossier;

        public FournisseurExecuteurExportDossierVersPFIClient(List<Guid> listeIdDossier)
        {
            Requires.NotNull(listeIdDossier, nameof(listeIdDossier));

            _listeIdDossier = listeIdDossier;
        }

        public BusinessResult<List<Dossier>> FournirListeDossier()
        {
            var businessResult = new BusinessResult<List<Dossier>>() { Value = new List<Dossier>() };

            // A new ObjectContext gives the data provider used to load each folder.
            DossierDataProvider dossierDataProvider = new Lanlavik.ComponentModel.ObjectContext().InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
            foreach (var idDossier in _listeIdDossier)
            {
                var dossierBr = dossierDataProvider.ChargerDossierCourant(idDossier);
                businessResult.Merge(dossierBr);
                // Folders loaded before the stop stay in Value. For example, with ids [A, B, C]
                // where B comes back null, the list holds only A, and IsSuccess stays true unless
                // B's result held an error.
                if (!businessResult.IsSuccess || dossierBr.Value == null)
                {
                    break;
                }

                businessResult.Value.Add(dossierBr.Value);
            }
            
            return businessResult;
        }

        public BusinessResult<IPiloteEnvoiTortaliaLive> FournirPiloteEnvoiTortaliaLive()
        {
            // The user id string is turned into a Guid, and a string that is not in Guid format
            // makes the Guid constructor throw.
            return FabriquePiloteEchangePlateformeTortaliaLiveClient.FabriquerPiloteEnvoi(ClientContext.Current.DomainId, new Guid(ClientContext.Current.UserId));
        }

    }
}
