/*
 * Exports the parameterised interfaces (IPA) of the on-premise installation and sends them to the
 * platform as one step of the on-premise to live migration. ExecuterTraitement sets the gauge
 * status. ExporterListeFichierIPA then fetches the interface list, converts it into an interop
 * container and writes it to _emplacementFichierIPA; only if that write succeeded does it send
 * from that same path. The outcome is then written to the migration report, and the local file is
 * deleted. AnnulerTraitement instead marks the IPA file of the current domain as a generic error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive;
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    public class ExecuteurExportIPAVersPFI : IExecuteurMigrationOnPremiseVersLive
    {
           /// <summary>
           /// Supplies the interface list, the export launcher and the send pilot used by the
           /// private helpers.
           /// </summary>
           private readonly IFournisseurExecuteurExportIPAVersPFI _fournisseurExecuteurExportIPA;
           private readonly IGestionnaireJaugeAvancement _gestionnaireJauge;
           private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
           private readonly IFournisseurDonneesMigrationLiveEnvoi _fournisseurDonneesMigrationLiveEnvoi;
           /// <summary>
           /// One path is shared by creation, sending and deletion: the container's NomFichier and
           /// the send pilot both receive it.
           /// </summary>
           private readonly string _emplacementFichierIPA;

           /// <summary>
           /// Fixed position value 2; the preferences executor reports 1 and the temporary code
           /// executor reports 4.
           /// </summary>
           public int Ordre
        {
            get { return 2; }
        }

        public ExecuteurExportIPAVersPFI(IFournisseurExecuteurExportIPAVersPFI fournisseurExecuteurExportIPA,
                                         IGestionnaireJaugeAvancement gestionnaireJauge,
                                         IGestionnaireRapportDonneesMigrationLive gestionnaireRapport,
                                         IFournisseurDonneesMigrationLiveEnvoi fournisseurDonneesMigrationLiveEnvoi,
                                         String emplacementFichier)
           {
            Requires.NotNull(fournisseurExecuteurExportIPA, "fournisseurExecuteurExportIPA");
            Requires.NotNull(gestionnaireJauge, "gestionnaireJauge");
            Requires.NotNull(gestionnaireRapport, "gestionnaireRapport");
            
            _fournisseurExecuteurExportIPA = fournisseurExecuteurExportIPA;
            _gestionnaireJauge = gestionnaireJauge;
            _gestionnaireRapport = gestionnaireRapport;
            _fournisseurDonneesMigrationLiveEnvoi = fournisseurDonneesMigrationLiveEnvoi;
            _emplacementFichierIPA = emplacementFichier;
        }
              
        public BusinessResult AnnulerTraitement()
        {
            // Cancellation does not touch the local file; it records ErreurGenerique for the IPA
            // file type under the domain read from ClientContext.Current at call time.
            return _fournisseurDonneesMigrationLiveEnvoi.ModifierEtatFichier(ClientContext.Current.DomainId, Echanges.Plateforme.EchangesFichiers.EtatFichier.ErreurGenerique, Echanges.TypeFichierMigrationLive.IPA);
        }

        public BusinessResult ExecuterTraitement(ResultatExportDonneesVersPFI resultatExportDonneesVersPFI)
        {
            var result = new BusinessResult();
            
            _gestionnaireJauge.ModifierStatutJaugePrincipale(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive.StatutExportIPA"));
            
            // Failures of the export or the send are merged here rather than thrown, so the gauge
            // still advances and the report is still written below.
            result.Merge(ExporterListeFichierIPA());

            _gestionnaireJauge.PasserEtapeSuivante();
            // The report is built from the result so far, so a failed export yields the error
            // heading plus one line per error; any failure writing the report is merged into the
            // same result.
            result.Merge(AlimenterRapport(result));

            // Runs whatever the outcome, so the local IPA file is removed after both success and
            // failure.
            FinTraitement();
            
            return result;
        }

        private BusinessResult AlimenterRapport(BusinessResult brTraitement)
        {
            var result = new BusinessResult();

            if (brTraitement.IsSuccess)
            {
                result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportExportIPASucces")));
            }
            else
            {
                result.Merge(_gestionnaireRapport.AlimenterRapport(
                    ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportExportIPAErreur")));

                foreach (var error in brTraitement.AllErrors())
                {
                    result.Merge(_gestionnaireRapport.AlimenterRapport(error.Message));
                }
            }
            
            return result;
        }

        private void FinTraitement()
        {
            // The check avoids calling Delete when nothing was written, for example when no
            // interfaces came back and CreerFichierIPA never ran.
            if (File.Exists(_emplacementFichierIPA))
            {
                File.Delete(_emplacementFichierIPA);    
            }            
        }

        #region Outils privés

        private BusinessResult ExporterListeFichierIPA()
        {
            var result = new BusinessResult();

            var result1 = _fournisseurExecuteurExportIPA.FournirInterfaceParametrable();

            result.Merge(result1);

            // Only a successful fetch whose list passes IsNotNullOrEmpty leads to file creation.
            // Otherwise the step ends with the fetch result, which with no interfaces can be a
            // success with nothing sent.
            if (result.IsSuccess && result1.Value.IsNotNullOrEmpty())
            {
                result.Merge(CreerFichierIPA(result1.Value));

                // Sending depends on the file having been written, so a failed creation stops here
                // and its errors stay in result.
                if (result.IsSuccess)
                {
                    result.Merge(EnvoyerIPASurPFI());
                }    
            }
            
            return result;
        }

        private BusinessResult EnvoyerIPASurPFI()
        {
            var piloteEnvoiIpa = _fournisseurExecuteurExportIPA.FournirPiloteEnvoiIPAPlateforme(_emplacementFichierIPA);
            return piloteEnvoiIpa.EnvoyerIPA();
        }

        private BusinessResult CreerFichierIPA(List<InterfaceParametrage> listeIpa)
        {
            var listeExport = ConvertirInterfaceParametrageEnListeInterfaceExportInteropContainer(listeIpa);
            var result1 = _fournisseurExecuteurExportIPA.FournirLanceurExportFichierParametrable().ExporterFichierIPA(listeExport);
            return result1;
        }

        private ListeInterfaceExportInteropContainer ConvertirInterfaceParametrageEnListeInterfaceExportInteropContainer(List<InterfaceParametrage> listeIPA)
        {
            var listIpaInterop = new List<InterfaceExportInterop>();
            
            // One interop item is made per interface, in list order; for example, Id 7 and
            // PerimetreId 3 become the strings "7" and "3", while DomaineId is copied unchanged.
            foreach (InterfaceParametrage interfaceParametrage in listeIPA)
            {
                listIpaInterop.Add(new InterfaceExportInterop()
                                       {
                                               DomaineId = interfaceParametrage.DomaineId,
                                               InterfaceId = interfaceParametrage.Id.ToString(),
                                               PerimetreId = interfaceParametrage.PerimetreId.ToString()
                                       });
            }

            // DomaineIdDestinataire is 0 and EstAutoriseRemontee and EstTransfertPropriete are
            // false for every export built here.
            var listeExport = new ListeInterfaceExportInteropContainer
                                  {
                                      DomaineIdDestinataire = 0,
                                      EstAutoriseRemontee = false,
                                      EstTransfertPropriete = false,
                                      NomFichier = _emplacementFichierIPA,
                                      Items = listIpaInterop
                                  };
            return listeExport;
        }
        #endregion
    }    
}
