/*
 * Requests a temporary code from the platform for a given domain and writes it to a transfer key
 * file, as one step of the on-premise to live migration. ExecuterTraitement sets the gauge status
 * and asks IGestionCodeTempoPIService for the code. On success it stores the code in the shared
 * ResultatExportDonneesVersPFI and writes it to _cheminClefTransfert. The gauge then advances, and
 * the outcome goes to the migration report whether or not the code was obtained.
 */
using System;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    public class ExecuteurExportObtenirCodeTemporairePFI : IExecuteurMigrationOnPremiseVersLive
    {
        private readonly IGestionnaireJaugeAvancement _gestionnaireJauge;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
        private readonly IGestionCodeTempoPIService _gestionCodeTempoPIService;
        /// <summary>
        /// The domain is given at construction, not read from ClientContext as the other export
        /// steps do.
        /// </summary>
        private readonly int _domaineId;
        private readonly string _cheminClefTransfert;

        public ExecuteurExportObtenirCodeTemporairePFI(string cheminClefTransfert, IGestionnaireJaugeAvancement gestionnaireJauge, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport, IGestionCodeTempoPIService gestionnaireCodeTempoPIService, int domaineId)
        {
            Requires.NotNull(cheminClefTransfert, "cheminClefTransfert");
            Requires.NotNull(gestionnaireJauge, "gestionnaireJauge");
            Requires.NotNull(gestionnaireRapport, "gestionnaireRapport");
            Requires.NotNull(gestionnaireCodeTempoPIService, "gestionnaireCodeTempoPIService");

            _gestionnaireJauge = gestionnaireJauge;
            // The path is stored as returned by SecurePath.CheckPath, not as passed in.
            _cheminClefTransfert = SecurePath.CheckPath(cheminClefTransfert);
            _gestionnaireRapport = gestionnaireRapport;
            _gestionCodeTempoPIService = gestionnaireCodeTempoPIService;
            _domaineId = domaineId;
        }

        public int Ordre
        {
            // Fixed position value 4, after preferences (1) and IPA (2).
            get { return 4; }
        }

        public BusinessResult AnnulerTraitement()
        {
            // Nothing is undone on cancellation; an empty result is returned.
            return new BusinessResult();
        }

        public BusinessResult ExecuterTraitement(ResultatExportDonneesVersPFI resultatExportDonneesVersPFI)
        {
            var result = new BusinessResult();
            
            _gestionnaireJauge.ModifierStatutJaugePrincipale(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive.StatutCodeTemporairePFI"));
                        
            var resultCodeTemporairePFI = RecupererCodeTemporairePFI();

            result.Merge(resultCodeTemporairePFI);

            // A successful call with a null Value leaves CodeTemporairePFI unset and writes no
            // file, yet the step still reports success.
            if(resultCodeTemporairePFI.IsSuccess && resultCodeTemporairePFI.Value != null)
            {
                // The code is stored on the object passed in, so the caller holds it after this
                // step.
                resultatExportDonneesVersPFI.CodeTemporairePFI = resultCodeTemporairePFI.Value;
                result.Merge(EcrireFichierEchange(resultatExportDonneesVersPFI.CodeTemporairePFI));
            }
            
            _gestionnaireJauge.PasserEtapeSuivante();
            // The report is built from result, which by now holds both the request errors and any
            // file write error.
            result.Merge(AlimenterRapport(result));

            return result;
        }

        private BusinessResult<CodeTemporaire> RecupererCodeTemporairePFI()
        {
            return _gestionCodeTempoPIService.DemanderCodeTempoChangementPostePI(_domaineId);
        }

        private BusinessResult AlimenterRapport(BusinessResult brTraitement)
        {
            var result = new BusinessResult();

            if (brTraitement.IsSuccess)
            {
                result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportCodeTemporairePFISucces")));
            }
            else
            {
                result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportCodeTemporairePFIErreur")));

                foreach (var error in brTraitement.AllErrors())
                {
                    result.Merge(_gestionnaireRapport.AlimenterRapport(error.Message));
                }
            }

            return result;
        }

        private BusinessResult EcrireFichierEchange(CodeTemporaire codeTemporaire)
        {
            var result = new BusinessResult();
            
            try
            {
                // Creates the parent folder if it is missing; on an existing folder Create does
                // nothing.
                new FileInfo(_cheminClefTransfert).Directory.Create();
                // Overwrites any previous key file with the code followed by one line break.
                File.WriteAllText(_cheminClefTransfert, codeTemporaire.Code + Environment.NewLine);
            }
            catch (Exception e)
            {
                // Any exception, such as access denied or an invalid path, becomes an unexpected
                // error whose message embeds e.Message, so the step reports it instead of
                // throwing.
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportDossierVersPFI.RapportCodeTemporairePFICreationFichierClefTransfertErreur", e.Message));
            }

            return result;
        }
    }
}
